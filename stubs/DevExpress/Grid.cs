// Part of the stand-in for the DevExpress WinForms controls (commercial, not served): the data grid, on a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>One button of the record navigator.</summary>
    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>The record navigator's buttons (kept as settings).</summary>
    public class NavigatorButtons
    {
        public int AutoRepeatDelay { get; set; } = 300;
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
    }

    /// <summary>The strip under the grid that shows the focused record's place: TextStringFormat with {0} = record, {1} = count.</summary>
    public class GridControlNavigator
    {
        readonly GridControl owner;
        string textStringFormat = "Record {0} of {1}";
        internal GridControlNavigator(GridControl owner) { this.owner = owner; }

        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public string TextStringFormat { get { return textStringFormat; } set { textStringFormat = value; owner.UpdateNavigator(); } }
    }

    /// <summary>The views of a GridControl.</summary>
    public class BaseViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
    }

    /// <summary>A grid bound to DataSource (a DataTable), shown through its MainView.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>
        /// The embedded DataGridView does all the drawing and editing in this stub. DevExpress
        /// draws its own grid, so DevExpress features with no DataGridView counterpart, such as
        /// grouping and group rows, do not exist here.
        /// </summary>
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AutoGenerateColumns = false,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            BackgroundColor = SystemColors.Window,
        };
        /// <summary>
        /// The embedded navigator is only a text label showing TextStringFormat. DevExpress also
        /// draws navigation buttons; their settings in NavigatorButtons are stored here and never
        /// used.
        /// </summary>
        readonly Label navigator = new Label { Dock = DockStyle.Bottom, Height = 20, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
        object dataSource;
        BaseView mainView;
        bool useEmbeddedNavigator;

        public GridControl()
        {
            EmbeddedNavigator = new GridControlNavigator(this);
            Grid.DataError += (s, e) => e.ThrowException = false;
            Grid.CurrentCellChanged += (s, e) => UpdateNavigator();
            Grid.DataBindingComplete += (s, e) => UpdateNavigator();
            Controls.Add(Grid);
            Controls.Add(navigator);
        }

        public GridControlNavigator EmbeddedNavigator { get; }
        public BaseViewCollection ViewCollection { get; } = new BaseViewCollection();

        public bool UseEmbeddedNavigator
        {
            get { return useEmbeddedNavigator; }
            set { useEmbeddedNavigator = value; navigator.Visible = value; UpdateNavigator(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); }
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; (mainView as GridView)?.Bind(); UpdateNavigator(); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The rows: the list behind DataSource (a DataTable's DefaultView).</summary>
        internal IList Rows { get { return dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList; } }

        internal void UpdateNavigator()
        {
            if (!useEmbeddedNavigator) return;
            var view = mainView as GridView;
            int count = view == null ? 0 : view.RowCount;
            int pos = count == 0 ? 0 : view.FocusedRowHandle + 1;
            navigator.Text = string.Format(EmbeddedNavigator.TextStringFormat, pos, count);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>When a scroll bar is shown.</summary>
    public enum ScrollVisibility { Auto, Always, Never }

    /// <summary>A way of showing a GridControl's data.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;

        public string Name { get; set; }

        /// <summary>The grid the view shows; setting it attaches the view.</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null) OnAttached(value);
            }
        }

        protected abstract void OnAttached(GridControl grid);
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Scrolling settings (kept only).</summary>
    [Flags]
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    /// <summary>A click on a data row; X and Y are in the grid's coordinates.</summary>
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseButtons button, int clicks, int x, int y, int delta, int rowHandle)
            : base(button, clicks, x, y, delta) { RowHandle = rowHandle; }

        public int RowHandle { get; }
    }

    /// <summary>What a row indicator cell shows.</summary>
    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; set; }
        public string DisplayText { get; set; }
    }

    /// <summary>Drawing of a row indicator cell.</summary>
    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
    }

    /// <summary>The appearances of a GridView's parts.</summary>
    public class GridViewAppearances
    {
        /// <summary>The focused cell.</summary>
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Rows and columns: shows exactly its Columns (by FieldName) of the GridControl's DataSource. Row handles are
    /// row positions in the data source's list. A click in a cell raises RowClick, then its column's ColumnEdit.Click.
    /// </summary>
    public class GridView : BaseView
    {
        public const int InvalidRowHandle = int.MinValue;

        readonly Dictionary<GridColumn, DataGridViewColumn> shown = new Dictionary<GridColumn, DataGridViewColumn>();
        ScrollVisibility horzScrollVisibility = ScrollVisibility.Auto;
        int updateLevel;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            Appearance.FocusedCell.Changed += (s, e) => Grid?.Invalidate();
        }

        public event RowClickEventHandler RowClick;

        public GridColumnCollection Columns { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// ScrollStyle is only stored in this stub and has no effect on scrolling, whereas
        /// DevExpress uses its flags to turn on live scrolling.
        /// </summary>
        public ScrollStyleFlags ScrollStyle { get; set; }

        public ScrollVisibility HorzScrollVisibility
        {
            get { return horzScrollVisibility; }
            // Both Always and Auto map to ScrollBars.Both, which the DataGridView shows only when
            // needed. In DevExpress, Always keeps the horizontal bar shown.
            set { horzScrollVisibility = value; if (Grid != null) Grid.ScrollBars = value == ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.Both; }
        }

        DataGridView Grid { get { return GridControl?.Grid; } }
        IList Rows { get { return GridControl?.Rows; } }

        public int RowCount { get { return Rows?.Count ?? 0; } }
        /// <summary>
        /// Equal to RowCount in this stub, which has no group rows. In DevExpress, RowCount also
        /// counts group rows while DataRowCount counts only data rows.
        /// </summary>
        public int DataRowCount { get { return RowCount; } }

        /// <summary>The row of the current cell; 0 before any is made current; InvalidRowHandle with no rows.</summary>
        public int FocusedRowHandle
        {
            get
            {
                if (RowCount == 0) return InvalidRowHandle;
                DataGridViewCell cell = Grid?.CurrentCell;
                return cell != null && cell.RowIndex < RowCount ? cell.RowIndex : 0;
            }
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            IList rows = Rows;
            return rows != null && rowHandle >= 0 && rowHandle < rows.Count ? XtraTreeList.TreeList.ReadField(rows[rowHandle], fieldName) : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            IList rows = Rows;
            if (rows == null || rowHandle < 0 || rowHandle >= rows.Count) return null;
            object item = rows[rowHandle];
            return item is DataRowView v ? v.Row : item as DataRow;
        }

        public void BeginDataUpdate() { updateLevel++; Grid?.SuspendLayout(); }

        public void EndDataUpdate()
        {
            if (updateLevel == 0) return;
            updateLevel--;
            Grid?.ResumeLayout();
            SyncColumns();
        }

        /// <summary>Reads the data source again.</summary>
        public void RefreshData()
        {
            if (Grid == null) return;
            if (Grid.DataSource != null && Grid.BindingContext != null) (Grid.BindingContext[Grid.DataSource] as CurrencyManager)?.Refresh();
            Grid.Invalidate();
            GridControl.UpdateNavigator();
        }

        public void ClearSelection() { Grid?.ClearSelection(); }

        protected override void OnAttached(GridControl grid)
        {
            DataGridView g = grid.Grid;
            g.ScrollBars = horzScrollVisibility == ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.Both;
            g.CellMouseClick += OnCellMouseClick;
            g.CellFormatting += OnCellFormatting;
            g.CurrentCellChanged += (s, e) => g.Invalidate();
            Bind();
        }

        /// <summary>Shows the GridControl's DataSource in the grid.</summary>
        internal void Bind()
        {
            if (Grid == null) return;
            Grid.DataSource = null;
            SyncColumns();
            Grid.DataSource = Rows;
        }

        void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= RowCount) return;
            Point at = e.Location;
            if (e.ColumnIndex >= 0) at.Offset(Grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location);
            RowClick?.Invoke(this, new RowClickEventArgs(e.Button, e.Clicks, at.X, at.Y, e.Delta, e.RowIndex));
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
            GridColumn column = shown.FirstOrDefault(p => p.Value.Index == e.ColumnIndex).Key;
            if (column == null) return;
            if (column.OptionsColumn.AllowEdit && Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) Toggle(e.RowIndex, column.FieldName);
            column.ColumnEdit?.RaiseClick(this);
        }

        /// <summary>One click flips a yes/no cell and writes it to the row.</summary>
        void Toggle(int rowHandle, string fieldName)
        {
            object item = Rows[rowHandle];
            PropertyDescriptor pd = ListBindingHelper.GetListItemProperties(Rows).Find(fieldName, true);
            if (pd == null) return;
            pd.SetValue(item, !(pd.GetValue(item) is bool b && b));
            (item as IEditableObject)?.EndEdit();
            Grid.InvalidateRow(rowHandle);
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cur = Grid.CurrentCell;
            if (cur == null || cur.RowIndex != e.RowIndex || cur.ColumnIndex != e.ColumnIndex) return;
            // Only the focused cell's BackColor and ForeColor are applied here; any other
            // appearance settings are ignored, unlike DevExpress.
            AppearanceObject a = Appearance.FocusedCell;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) e.CellStyle.SelectionBackColor = e.CellStyle.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor = a.ForeColor;
        }

        /// <summary>Makes the grid's columns match Columns: one per GridColumn, fixed ones first, then by VisibleIndex.</summary>
        internal void SyncColumns()
        {
            DataGridView g = Grid;
            if (g == null || updateLevel > 0) return;
            PropertyDescriptorCollection fields = Rows == null ? null : ListBindingHelper.GetListItemProperties(Rows);
            List<GridColumn> order = Columns
                .OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : c.Fixed == FixedStyle.None ? 1 : 2)
                .ThenBy(c => c.Visible ? c.VisibleIndex : int.MaxValue).ToList();
            // In this stub a RepositoryItem only picks the grid column type (a hyperlink edit
            // gives a link column) and receives Click. DevExpress uses it as the cell's in-place
            // editor, which does not happen here.
            List<Type> kinds = order.Select(c => c.ColumnEdit is RepositoryItemHyperLinkEdit ? typeof(DataGridViewLinkColumn)
                : fields?.Find(c.FieldName, true)?.PropertyType == typeof(bool) ? typeof(DataGridViewCheckBoxColumn)
                : typeof(DataGridViewTextBoxColumn)).ToList();
            bool same = g.Columns.Count == order.Count
                && order.Select((c, i) => shown.TryGetValue(c, out DataGridViewColumn d) && d.Index == i && d.GetType() == kinds[i] && d.DataPropertyName == c.FieldName).All(ok => ok);
            if (!same)
            {
                // New grid columns in display order: Mono's DataGridView mishandles DisplayIndex on moved columns.
                g.Columns.Clear();
                shown.Clear();
                for (int i = 0; i < order.Count; i++)
                {
                    var d = (DataGridViewColumn)Activator.CreateInstance(kinds[i]);
                    shown[order[i]] = d;
                    g.Columns.Add(d);
                }
            }
            for (int i = 0; i < order.Count; i++)
            {
                GridColumn c = order[i];
                DataGridViewColumn d = shown[c];
                d.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                d.DataPropertyName = c.FieldName;
                d.HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
                d.Width = c.Width;
                d.ReadOnly = !c.OptionsColumn.AllowEdit || kinds[i] == typeof(DataGridViewCheckBoxColumn); // check cells are toggled here
                d.Visible = c.Visible;
                // A column fixed Right is placed last but is not pinned, because only Left columns
                // are frozen. DevExpress keeps right-fixed columns at the right edge while
                // scrolling.
                d.Frozen = c.Fixed == FixedStyle.Left;
            }
            if (!same && g.DataSource != null)
            {
                // Rebound so that the new columns fill (Mono leaves columns added to a bound grid empty).
                int row = g.CurrentCell?.RowIndex ?? -1;
                object ds = g.DataSource;
                g.DataSource = null;
                g.DataSource = ds;
                DataGridViewColumn first = g.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (row > 0 && row < g.Rows.Count && first != null) g.CurrentCell = g.Rows[row].Cells[first.Index];
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>Which side a column is fixed to while scrolling.</summary>
    public enum FixedStyle { None, Left, Right }

    /// <summary>Column options.</summary>
    public class OptionsColumn
    {
        readonly GridColumn owner;
        bool allowEdit = true;
        internal OptionsColumn(GridColumn owner) { this.owner = owner; }
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; owner.Changed(); } }
    }

    /// <summary>A column of a GridView showing one field; hidden until Visible is set or VisibleIndex is 0 or more.</summary>
    public class GridColumn
    {
        string fieldName = "", caption, name;
        int visibleIndex = -1, width = 75;
        FixedStyle fixedStyle;
        RepositoryItem columnEdit;
        internal GridView View;

        public GridColumn() { OptionsColumn = new OptionsColumn(this); }

        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string Name { get { return name; } set { name = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public FixedStyle Fixed { get { return fixedStyle; } set { fixedStyle = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public OptionsColumn OptionsColumn { get; }

        /// <summary>Place among the visible columns; -1 when hidden.</summary>
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; Changed(); } }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (View == null ? 0 : View.Columns.Count(c => c.Visible)) : -1;
                Changed();
            }
        }

        internal void Changed() { View?.SyncColumns(); }
    }

    /// <summary>The columns of a GridView; this[fieldName] finds one by its field.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        public GridColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }

        /// <summary>Adds a new, hidden column.</summary>
        public GridColumn Add()
        {
            var c = new GridColumn();
            Add(c);
            return c;
        }

        /// <summary>Adds a new, hidden column for a field.</summary>
        public GridColumn AddField(string fieldName)
        {
            GridColumn c = Add();
            c.FieldName = fieldName;
            return c;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.SyncColumns();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.SyncColumns();
        }
    }
}
