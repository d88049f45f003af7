// Stand-in for the commercial DevExpress WinForms library: the small shared types
// (DevExpress.Utils, DevExpress.Data, DevExpress.XtraEditors.Mask/Controls/Repository, DevExpress.XtraPrinting).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum DefaultBoolean { True, False, Default }
    public class AppearanceOptions { public bool UseFont { get; set; } public bool UseBackColor { get; set; } public bool UseForeColor { get; set; } }
    public class AppearanceObject
    {
        /// <summary>
        /// Setting a color or font leaves Options unchanged here; in DevExpress it also turns on
        /// the matching Use option.
        /// </summary>
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
    public class FormatInfo { public FormatType FormatType { get; set; } public string FormatString { get; set; } }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Only four values here; the DevExpress enum also has TopCenter, TopRight, the bottom
    /// alignments and justified ones.
    /// </summary>
    public enum TextAlignment { TopLeft, MiddleLeft, MiddleCenter, MiddleRight }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, Numeric, RegEx }
    public class MaskProperties { public MaskType MaskType { get; set; } public string EditMask { get; set; } }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView { Default, Classic, Vista }
    public class ClearButton : EditorButton { }
    public class SearchButton : EditorButton { }

    /// <summary>An editor's Properties: one class holding what every editor's designer sets.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        internal Action Changed; // the owner applies ReadOnly, Caption, SizeMode, ScrollBars, TextEditStyle
        bool ro; string cap; PictureSizeMode sm; ScrollBars sb = ScrollBars.Vertical; TextEditStyles tes; RepositoryItem ctp;
        public bool ReadOnly { get => ro; set { ro = value; Changed?.Invoke(); } }
        public string Caption { get => cap; set { cap = value; Changed?.Invoke(); } }
        public PictureSizeMode SizeMode { get => sm; set { sm = value; Changed?.Invoke(); } }
        public ScrollBars ScrollBars { get => sb; set { sb = value; Changed?.Invoke(); } }
        public TextEditStyles TextEditStyle { get => tes; set { tes = value; Changed?.Invoke(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public RepositoryItem CalendarTimeProperties => ctp ?? (ctp = new RepositoryItem());
        public CalendarView CalendarView { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public string NullText { get; set; }
        public string NullValuePrompt { get; set; }
        public object DataSource { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public GridView View { get; set; }
        public event KeyEventHandler KeyDown;
        public event EventHandler Leave;
        internal void OnKeyDown(object s, KeyEventArgs e) => KeyDown?.Invoke(s, e);
        internal void OnLeave(object s, EventArgs e) => Leave?.Invoke(s, e);
        /// <summary>
        /// Empty here; in DevExpress the pair holds back property change handling until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
