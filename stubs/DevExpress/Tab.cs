// Part of the stand-in for the DevExpress WinForms controls (commercial, not served): tab pages, on a TabControl; the navigation bar.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>The page that was selected before (null if none) and the page selected now.</summary>
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    /// <summary>A tab page that can be hidden from the tab strip and shown again at its place.</summary>
    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl Owner;

        public bool PageVisible
        {
            get { return pageVisible; }
            set { if (pageVisible == value) return; pageVisible = value; Owner?.ShowOrHide(this); }
        }
    }

    /// <summary>All pages of an XtraTabControl, hidden ones included, in order.</summary>
    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) Add(p); }

        protected override void InsertItem(int index, XtraTabPage item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.ShowOrHide(item);
        }

        protected override void RemoveItem(int index)
        {
            XtraTabPage p = this[index];
            base.RemoveItem(index);
            p.Owner = null;
            owner.Detach(p);
        }
    }

    /// <summary>
    /// Tab pages: TabPages holds every page, the tab strip the visible ones. SelectedPageChanged is raised when the
    /// user or the code selects another page; hiding the selected page moves the selection without raising it.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage current, pending;
        bool quiet;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public new XtraTabPageCollection TabPages { get; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (value != null && !TabPages.Contains(value)) { pending = value; return; } // the designer selects before adding
                if (value != null && !value.PageVisible) return;
                SelectedTab = value;
                Notify();
            }
        }

        /// <summary>The selected page's index in TabPages (hidden pages counted).</summary>
        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!quiet) Notify();
        }

        void Notify()
        {
            XtraTabPage now = SelectedTabPage;
            if (now == current) return;
            XtraTabPage prev = current;
            current = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
        }

        /// <summary>Puts a page on the strip after the visible pages before it in TabPages, or takes it off.</summary>
        internal void ShowOrHide(XtraTabPage page)
        {
            XtraTabPage selected = SelectedTabPage;
            quiet = true;
            try
            {
                bool onStrip = base.TabPages.Contains(page);
                if (page.PageVisible && !onStrip)
                {
                    int at = 0;
                    foreach (XtraTabPage p in TabPages) { if (p == page) break; if (p.PageVisible) at++; }
                    base.TabPages.Insert(at, page);
                }
                else if (!page.PageVisible && onStrip)
                {
                    base.TabPages.Remove(page);
                    // Mono leaves the page that takes a removed selected page's place selected but not shown: select it anew.
                    int at = SelectedIndex;
                    if (page == selected && at >= 0) { SelectedIndex = -1; SelectedIndex = at; }
                }
                if (selected != null && selected != SelectedTab && base.TabPages.Contains(selected)) SelectedTab = selected;
            }
            finally { quiet = false; }
            current = SelectedTabPage;
            if (page == pending && page.PageVisible) { pending = null; SelectedTabPage = page; }
        }

        internal void Detach(XtraTabPage page)
        {
            quiet = true;
            try { base.TabPages.Remove(page); } finally { quiet = false; }
            current = SelectedTabPage;
        }
    }
}

namespace DevExpress.XtraNavBar
{
    /// <summary>A group of a navigation bar.</summary>
    public class NavBarGroup : Component
    {
        public string Caption { get; set; }
    }

    /// <summary>Navigation pane settings.</summary>
    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
    }

    /// <summary>A navigation bar; the program only lays it out (it has no groups), so it is an empty area.</summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        public NavBarGroup ActiveGroup { get; set; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
