// Part of the stand-in for the DevExpress WinForms controls (commercial, not served): appearances, shortcuts, tool tips.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Which of an appearance's settings are in force.</summary>
    public class AppearanceOptions
    {
        bool useBackColor, useForeColor, useFont;
        internal event EventHandler Changed;

        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; OnChanged(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; OnChanged(); } }
        public bool UseFont { get { return useFont; } set { useFont = value; OnChanged(); } }

        /// <summary>Turns every setting off, so the control's defaults show again.</summary>
        public void Reset()
        {
            useBackColor = useForeColor = useFont = false;
            OnChanged();
        }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Colours and font of a control or of a part of it; setting a value puts it in force.</summary>
    public class AppearanceObject
    {
        Color backColor = Color.Empty, foreColor = Color.Empty;
        Font font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            Options.Changed += (s, e) => OnChanged();
        }

        internal event EventHandler Changed;

        public AppearanceOptions Options { get; }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; } }
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; } }

        /// <summary>Clears the values and their options.</summary>
        public void Reset()
        {
            backColor = foreColor = Color.Empty;
            font = null;
            Options.Reset();
        }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Puts the settings in force on a control (the rest back to the control's defaults).</summary>
        internal void ApplyTo(Control c, bool colors = true, bool foreAndFont = true)
        {
            if (colors)
            {
                if (Options.UseBackColor && !backColor.IsEmpty) TrySet(() => c.BackColor = backColor); else c.ResetBackColor();
            }
            if (foreAndFont)
            {
                if (Options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor; else c.ResetForeColor();
                if (Options.UseFont && font != null) c.Font = font; else c.ResetFont();
            }
        }

        static void TrySet(Action set)
        {
            try { set(); }
            catch (ArgumentException) { } // a transparent colour on a control that cannot show one
        }
    }

    /// <summary>An appearance as the designer stores it.</summary>
    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>A key combination bound to a command.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    /// <summary>A rich tool tip (the program passes none).</summary>
    public class SuperToolTip { }
}

namespace DevExpress.Skins
{
    /// <summary>Skin switch for forms.</summary>
    public static class SkinManager
    {
        public static bool AllowFormSkins { get; private set; }

        /// <summary>Lets forms take the skin (System.Windows.Forms draws its own frames here).</summary>
        public static void EnableFormSkins() { AllowFormSkins = true; }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>The extra skin set.</summary>
    public static class BonusSkins
    {
        public static bool Registered { get; private set; }

        /// <summary>Makes the bonus skins selectable.</summary>
        public static void Register() { Registered = true; }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>The application's look and feel.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; private set; } = "DevExpress Style";

        /// <summary>Names the skin in use.</summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}

namespace DevExpress.XtraBars
{
    /// <summary>A large toolbar button.</summary>
    public class BarLargeButtonItem : System.ComponentModel.Component
    {
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>How cell values are written when a view is exported (the namespace's smallest member).</summary>
    public enum TextExportMode { Value, Text }
}
