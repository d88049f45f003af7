// Stand-in for the commercial Cobainsoft barcode control (Cobainsoft.Windows.Forms.BarcodeControl):
// draws the barcode of Data (QR, or Code 128 for the type the designers cast from 24) with
// Caption under it; ZXing.Net does the encoding.
using System.Drawing;
using System.Windows.Forms;

namespace Cobainsoft.Windows.Forms
{
    public enum BarcodeType { QR = 0, Code128 = 24 }
    public enum InvalidDataAction { Ignore, UseAlternateRenderer }
    [System.Flags] public enum BarcodeDrawFlags { None = 0 }

    public class BarcodeControl : Control
    {
        string data, caption;
        public string Data { get => data; set { data = value; Invalidate(); } }
        public string Caption { get => caption; set { caption = value; Invalidate(); } }
        public BarcodeType BarcodeType { get; set; }
        public InvalidDataAction InvalidDataAction { get; set; }
        public string AddOnCaption { get; set; }
        public string AddOnData { get; set; }
        public string CopyRight { get; set; }
        public float LowerTopTextBy { get; set; }
        public float RaiseBottomTextBy { get; set; }
        public bool PixelAligned { get; set; }

        /// <summary>Draws into rect, whose numbers are in unit times scale (Inch and 0.01 give hundredths of an inch).</summary>
        public void Draw(Graphics g, Rectangle rect, GraphicsUnit unit, float scale, BarcodeDrawFlags flags, object reserved)
        {
            // A world transform, not PageUnit/PageScale, which Mono's libgdiplus does not draw with.
            float k = scale / PerInch(g, unit) / (g.PageScale / PerInch(g, g.PageUnit));
            var m = g.Transform;
            g.ScaleTransform(k, k);
            using (var b = new SolidBrush(ForeColor))
                Bars.Draw(g, rect, Data, BarcodeType == BarcodeType.QR, Caption, Font, PerInch(g, unit) / scale, b);
            g.Transform = m;
        }
        static float PerInch(Graphics g, GraphicsUnit u) =>
            u == GraphicsUnit.Inch ? 1 : u == GraphicsUnit.Point ? 72 : u == GraphicsUnit.Millimeter ? 25.4f : u == GraphicsUnit.Document ? 300 : u == GraphicsUnit.Pixel ? g.DpiX : 100;

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle, e.Graphics.PageUnit, e.Graphics.PageScale, BarcodeDrawFlags.None, null);
        }
    }
}
