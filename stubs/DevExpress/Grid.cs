// Stand-in for the commercial DevExpress WinForms grid (DevExpress.XtraGrid): a GridControl is a
// DataGridView showing its MainView's columns of a DataTable/DataView, a second DataGridView under it
// with the focused row's child rows when the bound table has the relation that LevelTree names,
// and a footer line with the columns' SummaryItem (Count/Sum) when OptionsView.ShowFooter.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class GridFormatRule
    {
        public string Name { get; set; }
        public FormatConditionRuleExpression Rule { get; set; }
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        internal HashSet<DataRow> Hits = new HashSet<DataRow>();
    }

    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid = NewGrid(), Detail = NewGrid();
        internal readonly Label Footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false };
        readonly Splitter split = new Splitter { Dock = DockStyle.Bottom, Visible = false };
        object ds;
        public GridControl()
        {
            Size = new Size(400, 300);
            Grid.Dock = DockStyle.Fill;
            Detail.Dock = DockStyle.Bottom; Detail.Visible = false; Detail.AutoGenerateColumns = true;
            Controls.AddRange(new Control[] { Grid, Footer, split, Detail });
            Grid.CellFormatting += (s, e) => View?.Format(e);
            Grid.CurrentCellChanged += (s, e) => ShowDetail();
            Grid.Click += (s, e) => View?.OnClick(e);
            Grid.DoubleClick += (s, e) => View?.OnDoubleClick(e);
            Detail.CellFormatting += (s, e) => Pic(Detail, e);
        }
        /// <summary>Picture cells: the bytes drawn as an image, nothing for NULL or bytes that are no image.</summary>
        static readonly Image Blank = new Bitmap(1, 1);
        internal static void Pic(DataGridView g, DataGridViewCellFormattingEventArgs e)
        {
            if (g.Columns[e.ColumnIndex] is DataGridViewImageColumn) { e.Value = (e.Value is byte[] b ? BaseEdit.Img(b) : null) ?? Blank; e.FormattingApplied = true; }
        }
        static DataGridView NewGrid() => new DataGridView
        {
            BindingContext = new BindingContext(), ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window
        };
        GridView View => MainView as GridView;
        public BaseView MainView { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        /// <summary>A DataTable or DataView; setting it builds the MainView's columns at once.</summary>
        public object DataSource
        {
            get => ds;
            set
            {
                ds = value;
                // Only a DataView or a DataTable gets bound; any other object leaves the grid
                // without rows, whereas the DevExpress grid also takes other lists such as an
                // IList or an IListSource.
                View?.Bind(this, value as DataView ?? (value as DataTable)?.DefaultView);
                var table = (value as DataView)?.Table ?? value as DataTable;
                bool lv = Relation != null && table != null && table.ChildRelations.Contains(Relation);
                Detail.Visible = split.Visible = lv;
                if (lv && Detail.Height < Height / 3) Detail.Height = Height / 3;
                ShowDetail();
            }
        }
        /// <summary>
        /// Only the first LevelTree node's relation is used and its LevelTemplate is ignored; the
        /// child rows appear in a second grid below, not nested under expandable master rows as in
        /// DevExpress.
        /// </summary>
        string Relation => LevelTree.Nodes.Count > 0 ? LevelTree.Nodes[0].RelationName : null;
        void ShowDetail()
        {
            var row = Grid.CurrentRow?.DataBoundItem as DataRowView;
            Detail.DataSource = Relation != null && row != null && row.Row.Table.ChildRelations.Contains(Relation) ? row.CreateChildView(Relation) : null;
        }
        /// <summary>
        /// Empty here; in DevExpress the pair defers the grid's setup until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }
    public class GridOptionsBehavior { public bool ReadOnly { get; set; } public bool Editable { get; set; } = true; }
    public class GridOptionsSelection { public bool MultiSelect { get; set; } public bool EnableAppearanceFocusedRow { get; set; } = true; public bool EnableAppearanceFocusedCell { get; set; } = true; }
    /// <summary>
    /// Only ShowFooter has an effect here; in DevExpress ShowGroupPanel shows the grouping panel
    /// above the columns and RowAutoHeight sizes rows to their content.
    /// </summary>
    public class GridOptionsView { public bool ShowGroupPanel { get; set; } = true; public bool RowAutoHeight { get; set; } public bool ShowFooter { get; set; } }
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    /// <summary>Row handles are row indexes of the grid as shown (after the user sorts, too).</summary>
    public class GridView : BaseView
    {
        DataGridView g; DataView dv;
        public GridView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        public List<GridFormatRule> FormatRules { get; } = new List<GridFormatRule>();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int RowHeight { get; set; }
        public event RowStyleEventHandler RowStyle;
        public event EventHandler Click, DoubleClick;
        internal void OnClick(EventArgs e) => Click?.Invoke(this, e);
        internal void OnDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        Label footer;

        internal void Bind(GridControl gc, DataView v)
        {
            g = gc.Grid; dv = v; footer = gc.Footer;
            g.DataSource = null;
            g.Columns.Clear();
            g.AutoGenerateColumns = false;
            g.ReadOnly = OptionsBehavior.ReadOnly || !OptionsBehavior.Editable;
            g.MultiSelect = OptionsSelection.MultiSelect;
            if (v == null) { Footer(); return; }
            DataColumnCollection tc = v.Table.Columns;
            if (Columns.Count == 0)
                foreach (DataColumn c in tc) Columns.Add(new GridColumn { FieldName = c.ColumnName, Caption = c.ColumnName });
            bool pics = false;
            foreach (GridColumn c in Columns)
            {
                bool pic = tc.Contains(c.FieldName) && tc[c.FieldName].DataType == typeof(byte[]);
                pics |= pic;
                DataGridViewColumn col = pic ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                if (pic) col.DefaultCellStyle.NullValue = null;
                col.DataPropertyName = col.Name = c.FieldName;
                c.Col = col;
                c.Caption = c.Caption ?? c.FieldName; c.Visible = c.Visible; if (c.Width > 0) c.Width = c.Width;
                g.Columns.Add(col);
            }
            g.RowTemplate.Height = RowHeight > 0 ? RowHeight : pics ? 60 : g.RowTemplate.Height;
            foreach (GridFormatRule r in FormatRules)
            {
                // Each rule is matched once, at binding, with DataTable.Select syntax, so later
                // data changes keep the old matches; DevExpress evaluates its own criteria
                // language as rows are drawn.
                try { r.Hits = new HashSet<DataRow>(v.Table.Select(r.Rule.Expression)); }
                catch (Exception) { r.Hits.Clear(); } // a rule naming a column the table lacks is skipped
            }
            g.DataSource = v;
            g.ClearSelection();
            if (g.Rows.Count > 0) g.Rows[0].Selected = true;
            Footer();
        }

        internal void Format(DataGridViewCellFormattingEventArgs e)
        {
            GridControl.Pic(g, e);
            if (e.RowIndex < 0) return;
            DataRow row = (g.Rows[e.RowIndex].DataBoundItem as DataRowView)?.Row;
            var a = new AppearanceObject();
            foreach (GridFormatRule r in FormatRules)
                if (r.Hits.Contains(row) && (r.ApplyToRow || r.Column?.Col == g.Columns[e.ColumnIndex]))
                    a.BackColor = r.Rule.Appearance.BackColor;
            // Raised for every formatted cell rather than once per row, and HighPriority has no
            // effect here.
            RowStyle?.Invoke(this, new RowStyleEventArgs(e.RowIndex, a));
            if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
        }

        /// <summary>Writes each column's summary (caption: value) into the grid's footer line.</summary>
        internal void Footer()
        {
            if (footer == null) return;
            footer.Visible = OptionsView.ShowFooter;
            // Only Count and Sum items are computed, joined into one line of text; Min, Max,
            // Average and Custom items show nothing, while DevExpress computes them in per-column
            // footer cells.
            footer.Text = dv == null ? "" : string.Join("    ", Columns.Where(c => c.SummaryItem.SummaryType == SummaryItemType.Count || c.SummaryItem.SummaryType == SummaryItemType.Sum)
                .Select(c => c.Caption + ": " + string.Format(string.IsNullOrEmpty(c.SummaryItem.DisplayFormat) ? "{0}" : c.SummaryItem.DisplayFormat,
                    c.SummaryItem.SummaryType == SummaryItemType.Count ? (object)dv.Count
                    : dv.Cast<DataRowView>().Where(r => r[c.FieldName] != DBNull.Value).Sum(r => Convert.ToDecimal(r[c.FieldName])))));
        }

        public int RowCount => g?.Rows.Count ?? 0;
        public int[] GetSelectedRows()
        {
            if (g == null) return new int[0];
            int[] rows = g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return rows.Length > 0 || g.CurrentRow == null ? rows : new[] { g.CurrentRow.Index };
        }
        public int FocusedRowHandle
        {
            get => g?.CurrentRow?.Index ?? GetSelectedRows().DefaultIfEmpty(-1).First();
            set
            {
                g.ClearSelection();
                g.CurrentCell = g.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                g.Rows[value].Selected = true;
            }
        }
        public void SelectRow(int rowHandle) => g.Rows[rowHandle].Selected = true;
        /// <summary>The cell's value; null for an unknown row or field.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRowView r = g != null && rowHandle >= 0 && rowHandle < g.Rows.Count ? g.Rows[rowHandle].DataBoundItem as DataRowView : null;
            return r != null && r.Row.Table.Columns.Contains(fieldName) ? r[fieldName] : null;
        }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => Convert.ToString(GetRowCellValue(rowHandle, fieldName));
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn { public bool AllowFocus { get; set; } = true; public bool AllowEdit { get; set; } = true; }
    public class GridSummaryItem
    {
        internal Action Changed;
        SummaryItemType t = SummaryItemType.None; string f;
        public SummaryItemType SummaryType { get => t; set { t = value; Changed?.Invoke(); } }
        public string DisplayFormat { get => f; set { f = value; Changed?.Invoke(); } }
    }
    public class GridColumn
    {
        internal DataGridViewColumn Col;
        string cap; bool vis = true; int w;
        public GridColumn() { SummaryItem.Changed = () => View?.Footer(); }
        internal GridView View;
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get => cap; set { cap = value; if (Col != null) Col.HeaderText = value; } }
        public bool Visible { get => vis; set { vis = value; if (Col != null) Col.Visible = value; } }
        public int Width { get => w; set { w = value; if (Col != null) Col.Width = value; } }
        /// <summary>
        /// Stored only; in DevExpress it sets the column's display position, and a negative value
        /// hides the column.
        /// </summary>
        public int VisibleIndex { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridSummaryItem SummaryItem { get; } = new GridSummaryItem();
    }
    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView v) { view = v; }
        /// <summary>The column bound to fieldName, or null.</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); }
    }
}
