// Stand-in for the commercial DevExpress WinForms editors (DevExpress.XtraEditors): plain WinForms
// controls. Text editors are a TextBox (plus a drop-down button for DateEdit and SearchLookUpEdit).
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        internal readonly TextBox Box = new TextBox { Dock = DockStyle.Fill };
        Button btn;
        public RepositoryItem Properties { get; } = new RepositoryItem();
        public event EventHandler EditValueChanged;
        public BaseEdit()
        {
            Size = new Size(100, 20);
            Controls.Add(Box);
            Properties.Changed = Apply;
            Box.TextChanged += (s, e) => { OnTextChanged(e); EditValueChanged?.Invoke(this, e); };
            Box.KeyDown += (s, e) => { OnKeyDown(e); Properties.OnKeyDown(this, e); };
            Box.Leave += (s, e) => Properties.OnLeave(this, e);
            Box.DoubleClick += (s, e) => OnDoubleClick(e);
        }
        void Apply()
        {
            Box.ReadOnly = ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            Box.ScrollBars = Properties.ScrollBars;
            if (btn != null) btn.Enabled = !ReadOnly;
        }
        public override string Text { get => Box.Text; set => SetText(value); }
        protected virtual void SetText(string v) => Box.Text = v ?? "";
        /// <summary>
        /// EditValue is always the box's text here, so setting 5 and reading it back gives "5";
        /// DevExpress's editors keep the assigned object and its type.
        /// </summary>
        public virtual object EditValue { get => Box.Text; set => Box.Text = Convert.ToString(value); }
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public new bool Focus() => Box.Focus();

        protected void AddButton(Action click)
        {
            btn = new Button { Text = "▼", Dock = DockStyle.Right, Width = 20 };
            btn.Click += (s, e) => click();
            Controls.Add(btn);
        }
        /// <summary>Shows c in a small modal window under the editor; c closes it with FindForm().Close().</summary>
        protected void Popup(Control c, Size size)
        {
            using (var f = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false, ClientSize = size, Location = PointToScreen(new Point(0, Height)) })
            {
                c.Dock = DockStyle.Fill;
                f.Controls.Add(c);
                // The drop-down is a modal window that blocks the form until c closes it; a
                // DevExpress popup is not modal and closes when the user clicks outside it.
                f.ShowDialog(FindForm());
            }
        }
        internal static Image Img(byte[] b)
        {
            try { return b.Length == 0 ? null : Image.FromStream(new MemoryStream(b)); }
            catch (Exception) { return null; }
        }
    }

    public class TextEdit : BaseEdit { }
    public class SearchControl : BaseEdit { }
    public class MemoEdit : BaseEdit
    {
        public MemoEdit() { Box.Multiline = true; Box.AcceptsReturn = true; Box.ScrollBars = ScrollBars.Vertical; }
    }
    public class SpinEdit : BaseEdit
    {
        public decimal Value { get => decimal.TryParse(Text, out var d) ? d : 0; set => Text = value.ToString(); }
        public override object EditValue { get => Value; set => Text = Convert.ToString(value); }
    }

    /// <summary>Text in Properties.DisplayFormat.FormatString (yyyy-MM-dd when unset); EditValue a DateTime or null.</summary>
    public class DateEdit : BaseEdit
    {
        public DateEdit() { AddButton(Pick); }
        string Fmt => string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? "yyyy-MM-dd" : Properties.DisplayFormat.FormatString;
        public override object EditValue
        {
            get => DateTime.TryParse(Box.Text, out var d) ? d : (object)null;
            set => Box.Text = value is DateTime d || DateTime.TryParse(Convert.ToString(value), out d) ? d.ToString(Fmt) : "";
        }
        protected override void SetText(string v) => EditValue = v;
        public DateTime DateTime { get => EditValue as DateTime? ?? DateTime.MinValue; set => EditValue = value; }
        void Pick()
        {
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d) cal.SetDate(d);
            cal.DateSelected += (s, e) => { EditValue = e.Start; cal.FindForm().Close(); };
            Popup(cal, cal.Size);
        }
    }

    /// <summary>Shows DisplayMember of the DataSource row whose ValueMember is EditValue; the button opens
    /// a searchable list (Properties.View's columns); a double-click or Enter picks a row.</summary>
    public class SearchLookUpEdit : BaseEdit
    {
        object val;
        public SearchLookUpEdit() { Properties.TextEditStyle = TextEditStyles.DisableTextEditor; AddButton(Pick); }
        DataTable Table => Properties.DataSource as DataTable ?? (Properties.DataSource as DataView)?.Table;
        DataRow Find(string member, object v) =>
            Table == null || member == null || !Table.Columns.Contains(member) ? null
            : Table.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToString(r[member]) == Convert.ToString(v));
        public override object EditValue
        {
            get => val;
            set { val = value; DataRow r = Find(Properties.ValueMember, value); Box.Text = Convert.ToString(r != null ? r[Properties.DisplayMember] : value); }
        }
        protected override void SetText(string v)
        {
            DataRow r = Find(Properties.DisplayMember, v);
            EditValue = r != null ? r[Properties.ValueMember] : string.IsNullOrEmpty(v) ? null : v;
        }
        void Pick()
        {
            if (Table == null) return;
            var dv = new DataView(Table);
            var find = new TextBox { Dock = DockStyle.Top };
            var grid = new GridControl { Dock = DockStyle.Fill, MainView = Properties.View ?? new GridView() };
            grid.DataSource = dv;
            var p = new Panel();
            p.Controls.Add(grid); p.Controls.Add(find);
            Action take = () =>
            {
                int[] rows = ((GridView)grid.MainView).GetSelectedRows();
                if (rows.Length > 0) { EditValue = ((GridView)grid.MainView).GetRowCellValue(rows[0], Properties.ValueMember); p.FindForm().Close(); }
            };
            find.TextChanged += (s, e) =>
            {
                string t = Regex.Replace(find.Text, @"[\[\]%*]", "[$0]").Replace("'", "''");
                dv.RowFilter = string.Join(" OR ", Table.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(byte[]))
                    .Select(c => "Convert([" + c.ColumnName + "], 'System.String') LIKE '%" + t + "%'"));
                grid.DataSource = dv;
            };
            find.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) take(); };
            grid.Grid.DoubleClick += (s, e) => take();
            grid.Grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) take(); };
            Popup(p, new Size(Math.Max(Width, 500), 300));
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties.Changed = () => { Text = Properties.Caption ?? Text; AutoCheck = !Properties.ReadOnly; }; }
        public RepositoryItem Properties { get; } = new RepositoryItem();
        /// <summary>
        /// Any value other than the bool true unchecks the box, and reading gives a bool;
        /// DevExpress's CheckEdit instead matches EditValue against Properties.ValueChecked and
        /// ValueUnchecked.
        /// </summary>
        public object EditValue { get => Checked; set => Checked = value is bool b && b; }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Properties.Changed = () => SizeMode = Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal
                : Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
            ContextMenuStrip = new ContextMenuStrip();
            // This menu offers only loading a file; DevExpress's PictureEdit menu also has cut,
            // copy, paste, delete and save.
            ContextMenuStrip.Items.Add("加载...", null, (s, e) =>
            {
                using (var d = new OpenFileDialog()) if (d.ShowDialog(FindForm()) == DialogResult.OK) Image = BaseEdit.Img(File.ReadAllBytes(d.FileName));
            });
        }
        public RepositoryItem Properties { get; } = new RepositoryItem();
        /// <summary>An Image, or the bytes of one (as a database picture column holds them); anything else clears it.</summary>
        public object EditValue { get => Image; set => Image = value as Image ?? (value is byte[] b ? BaseEdit.Img(b) : null); }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class SimpleButton : Button { public AppearanceObject Appearance { get; } = new AppearanceObject(); }
    public class GroupControl : GroupBox, ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { BorderStyle = BorderStyle.FixedSingle; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FormatConditionRuleExpression
    {
        public string Expression { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
