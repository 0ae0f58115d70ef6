// Part of the stand-in for the DevExpress WinForms controls (commercial, not served): forms, panels, labels, buttons and editors.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A skinnable form.</summary>
    public class XtraForm : Form { }

    /// <summary>A bordered panel.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this, true, false);
        }

        /// <summary>Only the back colour is drawn on a panel's body.</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// BeginInit and EndInit are empty in this stub, so nothing is deferred between them,
        /// unlike DevExpress, where changes made between the two calls wait for EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with a caption.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this, true, false);
        }

        /// <summary>Only the back colour is drawn on a group's body.</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A label sized to its text; Text may be set from any thread.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (IsHandleCreated && InvokeRequired) BeginInvoke((Action)(() => base.Text = value));
                else base.Text = value;
            }
        }
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton() { UseVisualStyleBackColor = true; }
    }

    /// <summary>A one-line text editor.</summary>
    public class TextEdit : TextBox
    {
        readonly RepositoryItem properties;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        protected virtual RepositoryItem CreateProperties() { return new RepositoryItem(); }

        public RepositoryItem Properties { get { return properties; } }

        /// <summary>The edited value; here the text.</summary>
        public virtual object EditValue
        {
            // Reading this gives back a string even when a number or date was set, whereas
            // DevExpress keeps and returns the object that was set.
            get { return Text; }
            set { Text = value == null || value is DBNull ? "" : value.ToString(); }
        }

        void ApplyProperties()
        {
            ReadOnly = properties.ReadOnly;
            properties.Appearance.ApplyTo(this);
        }
    }

    /// <summary>A multi-line text editor with a vertical scroll bar.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>A text editor with buttons at its side; a button click raises the editor's Click.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly List<Button> shown = new List<Button>();
        readonly ToolTip toolTip = new ToolTip();

        public ButtonEdit()
        {
            Properties.Buttons.Changed += (s, e) => BuildButtons();
        }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemButtonEdit(); }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        void BuildButtons()
        {
            foreach (Button b in shown) { Controls.Remove(b); b.Dispose(); }
            shown.Clear();
            foreach (EditorButton eb in Properties.Buttons)
            {
                if (!eb.Visible) continue;
                var b = new Button
                {
                    Text = eb.Image == null ? eb.Caption : "",
                    Image = eb.Image,
                    Enabled = eb.Enabled,
                    Tag = eb.Tag,
                    Cursor = Cursors.Default,
                    Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right,
                    Width = eb.Width > 0 ? eb.Width : TextRenderer.MeasureText(eb.Caption ?? "", Font).Width + 12,
                };
                if (!string.IsNullOrEmpty(eb.ToolTip)) toolTip.SetToolTip(b, eb.ToolTip);
                // A button click raises only the editor's Click here, without saying which button
                // was pressed; DevExpress raises ButtonClick with the pressed EditorButton.
                b.Click += (s, e) => OnClick(e);
                shown.Add(b);
                Controls.Add(b);
            }
        }
    }

    /// <summary>A progress bar driven by Position.</summary>
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties.PropertiesChanged += (s, e) =>
            {
                Maximum = Properties.Maximum;
                Minimum = Properties.Minimum;
            };
        }

        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();

        /// <summary>The current value, kept between Minimum and Maximum.</summary>
        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }

    /// <summary>A date picker that may be left empty.</summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
            // Emptiness is shown here as an unchecked check box, while an empty DevExpress
            // DateEdit shows blank or null text and has no check box.
            ShowCheckBox = true;
            Checked = false;
        }

        /// <summary>The picked date (midnight), or null when empty.</summary>
        public object EditValue
        {
            get { return Checked ? (object)Value.Date : null; }
            set
            {
                if (value == null || value is DBNull || value.ToString() == "") { Checked = false; return; }
                Value = Convert.ToDateTime(value);
                Checked = true;
            }
        }
    }

    /// <summary>Where a button's image sits.</summary>
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, BottomCenter }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The predefined button kinds.</summary>
    public enum ButtonPredefines { Glyph }

    /// <summary>One button of a ButtonEdit.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            // Every argument is stored, but BuildButtons uses only Caption, Width, Enabled,
            // Visible, IsLeft, Image, ToolTip and Tag. Kind, ImageLocation, Shortcut, Appearance,
            // SuperTip and EnableImageTransparency change nothing in this stub, whereas DevExpress
            // draws and handles them, for example firing a button from its Shortcut keys.
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageLocation = imageLocation; Image = image; Shortcut = shortcut; Appearance = appearance;
            ToolTip = toolTip; Tag = tag; SuperTip = superTip; EnableImageTransparency = enableImageTransparency;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        /// <summary>Width in pixels; -1 fits the caption.</summary>
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool IsLeft { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool EnableImageTransparency { get; set; }
    }

    /// <summary>The buttons of a ButtonEdit, in order.</summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal event EventHandler Changed;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons) Items.Add(b);
            OnChanged();
        }

        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, EditorButton item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings; also the in-place editor of a grid column, whose Click fires on a click in one of its cells.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        internal event EventHandler PropertiesChanged;
        public event EventHandler Click;

        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginInit() { }
        public void EndInit() { }

        internal void RaiseClick(object sender) { Click?.Invoke(sender, EventArgs.Empty); }
        protected void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Settings of a ButtonEdit.</summary>
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    /// <summary>Settings of a ProgressBarControl.</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100;
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
    }

    /// <summary>A grid cell shown as a link.</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItem { }
}
