// Stand-in for the commercial DevExpress WinForms reports (DevExpress.XtraReports.UI).
// API for a report class: derive from XtraReport and, in the constructor, add the controls to
// Controls, each with Name, Location and Size in hundredths of an inch from the page's top-left
// corner (as PrintDocument draws), Text and Font (XRLabel: Text, TextAlignment; XRBarCode: Text,
// drawn as Code 128 with the text under it; XRPictureBox: Image, zoomed into its box).
// ReportPrintTool(report).ShowPreviewDialog() shows a print preview of one page with them all.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        public List<XRControl> Controls { get; } = new List<XRControl>();
    }

    public abstract class XRControl
    {
        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; } = new Size(100, 25);
        public virtual string Text { get; set; }
        public Font Font { get; set; } = new Font("宋体", 10f);
        protected RectangleF Bounds => new RectangleF(Location, Size);
        internal abstract void Draw(Graphics g);
    }

    public class XRLabel : XRControl
    {
        public TextAlignment TextAlignment { get; set; } = TextAlignment.MiddleLeft;
        internal override void Draw(Graphics g)
        {
            var f = new StringFormat { LineAlignment = TextAlignment == TextAlignment.TopLeft ? StringAlignment.Near : StringAlignment.Center };
            f.Alignment = TextAlignment == TextAlignment.MiddleCenter ? StringAlignment.Center : TextAlignment == TextAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near;
            g.DrawString(Text ?? "", Font, Brushes.Black, Bounds, f);
        }
    }

    public class XRBarCode : XRControl
    {
        internal override void Draw(Graphics g) => Bars.Draw(g, Bounds, Text, false, Text, Font, 100, Brushes.Black);
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        internal override void Draw(Graphics g)
        {
            if (Image == null) return;
            float k = System.Math.Min(Size.Width / (float)Image.Width, Size.Height / (float)Image.Height);
            g.DrawImage(Image, Location.X + (Size.Width - Image.Width * k) / 2, Location.Y + (Size.Height - Image.Height * k) / 2, Image.Width * k, Image.Height * k);
        }
    }

    public class ReportPrintTool
    {
        readonly XtraReport report;
        public ReportPrintTool(XtraReport report) { this.report = report; }
        public void ShowPreviewDialog()
        {
            var doc = new PrintDocument();
            doc.PrintPage += (s, e) => { foreach (XRControl c in report.Controls) c.Draw(e.Graphics); };
            using (var d = new PrintPreviewDialog { Document = doc, WindowState = FormWindowState.Maximized })
                d.ShowDialog();
        }
    }
}
