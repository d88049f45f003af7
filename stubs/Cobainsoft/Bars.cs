// Stand-in helper shared by the Cobainsoft and DevExpress stand-ins (compiled into both):
// draws a barcode that ZXing.Net encodes, with its caption under it, by filling rectangles and a
// text path (Mono's libgdiplus misplaces DrawString text on printer pages).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZXing;

internal static class Bars
{
    /// <summary>perInch: how many of r's units make an inch (sizes the caption's font).</summary>
    public static void Draw(Graphics g, RectangleF r, string data, bool qr, string caption, Font font, float perInch, Brush b)
    {
        if (!string.IsNullOrEmpty(caption))
            using (var p = new GraphicsPath())
            {
                p.AddString(caption, font.FontFamily, (int)font.Style, font.SizeInPoints / 72 * perInch, PointF.Empty, StringFormat.GenericTypographic);
                RectangleF bb = p.GetBounds();
                float s = Math.Min(1, r.Width / bb.Width);
                var m = new Matrix();
                m.Translate(r.X + (r.Width - bb.Width * s) / 2 - bb.X * s, r.Bottom - (bb.Bottom + bb.Height * 0.15f) * s);
                m.Scale(s, s);
                p.Transform(m);
                g.FillPath(b, p);
                r.Height -= bb.Height * s * 1.4f;
            }
        ZXing.Common.BitMatrix mx;
        try { mx = new MultiFormatWriter().encode(data ?? "", qr ? BarcodeFormat.QR_CODE : BarcodeFormat.CODE_128, 0, 0, new Dictionary<EncodeHintType, object> { { EncodeHintType.CHARACTER_SET, "UTF-8" } }); }
        catch (Exception) { return; } // data the code can't carry: only the caption is drawn
        float w = r.Width / mx.Width, h = r.Height / mx.Height;
        if (qr)
        {
            w = h = Math.Min(r.Width, r.Height) / mx.Width;
            r.X += (r.Width - w * mx.Width) / 2; r.Y += (r.Height - w * mx.Height) / 2;
        }
        for (int y = 0; y < mx.Height; y++)
            for (int x = 0; x < mx.Width; x++)
                if (mx[x, y]) g.FillRectangle(b, r.X + x * w, r.Y + y * h, w, h);
    }
}
