using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace UIProduct.report
{
    partial class 生产订单
    {
        #region Designer generated code

        private void InitializeComponent()
        {
            this.xrBarCode1 = new XRBarCode();
            this.xrLabel19 = new XRLabel();
            this.xrLabel20 = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.xrLabel6 = new XRLabel();
            this.xrLabel15 = new XRLabel();
            this.xrLabel13 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.xrLabel18 = new XRLabel();
            this.xrLabel23 = new XRLabel();
            this.xrLabel25 = new XRLabel();
            this.xrLabel30 = new XRLabel();
            this.xrLabel28 = new XRLabel();
            this.xrLabel21 = new XRLabel();
            this.xrPictureBox1 = new XRPictureBox();
            this.xrBarCode1.Location = new Point(560, 20);
            this.xrBarCode1.Name = "xrBarCode1";
            this.xrBarCode1.Size = new Size(240, 70);
            this.xrLabel19.Location = new Point(120, 110);
            this.xrLabel19.Name = "xrLabel19";
            this.xrLabel19.Size = new Size(270, 25);
            this.xrLabel20.Location = new Point(490, 110);
            this.xrLabel20.Name = "xrLabel20";
            this.xrLabel20.Size = new Size(270, 25);
            this.xrLabel5.Location = new Point(120, 145);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Size = new Size(270, 25);
            this.xrLabel6.Location = new Point(490, 145);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Size = new Size(270, 25);
            this.xrLabel15.Location = new Point(120, 180);
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Size = new Size(270, 25);
            this.xrLabel13.Location = new Point(490, 180);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Size = new Size(270, 25);
            this.xrLabel3.Location = new Point(120, 215);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Size = new Size(270, 25);
            this.xrLabel8.Location = new Point(490, 215);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Size = new Size(270, 25);
            this.xrLabel18.Location = new Point(120, 250);
            this.xrLabel18.Name = "xrLabel18";
            this.xrLabel18.Size = new Size(270, 25);
            this.xrLabel23.Location = new Point(490, 250);
            this.xrLabel23.Name = "xrLabel23";
            this.xrLabel23.Size = new Size(270, 25);
            this.xrLabel25.Location = new Point(120, 285);
            this.xrLabel25.Name = "xrLabel25";
            this.xrLabel25.Size = new Size(270, 25);
            this.xrLabel30.Location = new Point(490, 285);
            this.xrLabel30.Name = "xrLabel30";
            this.xrLabel30.Size = new Size(270, 25);
            this.xrLabel28.Location = new Point(120, 320);
            this.xrLabel28.Name = "xrLabel28";
            this.xrLabel28.Size = new Size(680, 50);
            this.xrLabel28.TextAlignment = TextAlignment.TopLeft;
            this.xrLabel21.Location = new Point(120, 380);
            this.xrLabel21.Name = "xrLabel21";
            this.xrLabel21.Size = new Size(680, 50);
            this.xrLabel21.TextAlignment = TextAlignment.TopLeft;
            this.xrPictureBox1.Location = new Point(30, 440);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.Size = new Size(770, 400);
            // 标题和各字段左侧的标签
            this.Controls.AddRange(new XRControl[] {
            new XRLabel { Text = "生产订单", Location = new Point(250, 20), Size = new Size(300, 40), Font = new Font("宋体", 18F, FontStyle.Bold), TextAlignment = TextAlignment.MiddleCenter },
            new XRLabel { Text = "订单号：", Location = new Point(30, 110), Size = new Size(90, 25) },
            new XRLabel { Text = "客户名称：", Location = new Point(400, 110), Size = new Size(90, 25) },
            new XRLabel { Text = "产品型号：", Location = new Point(30, 145), Size = new Size(90, 25) },
            new XRLabel { Text = "规格：", Location = new Point(400, 145), Size = new Size(90, 25) },
            new XRLabel { Text = "订单数量：", Location = new Point(30, 180), Size = new Size(90, 25) },
            new XRLabel { Text = "库存：", Location = new Point(400, 180), Size = new Size(90, 25) },
            new XRLabel { Text = "生产数量：", Location = new Point(30, 215), Size = new Size(90, 25) },
            new XRLabel { Text = "交货日期：", Location = new Point(400, 215), Size = new Size(90, 25) },
            new XRLabel { Text = "下单日期：", Location = new Point(30, 250), Size = new Size(90, 25) },
            new XRLabel { Text = "原料编号：", Location = new Point(400, 250), Size = new Size(90, 25) },
            new XRLabel { Text = "领料限量：", Location = new Point(30, 285), Size = new Size(90, 25) },
            new XRLabel { Text = "原料长度：", Location = new Point(400, 285), Size = new Size(90, 25) },
            new XRLabel { Text = "品质要求：", Location = new Point(30, 320), Size = new Size(90, 25) },
            new XRLabel { Text = "备注：", Location = new Point(30, 380), Size = new Size(90, 25) },
            this.xrBarCode1,
            this.xrLabel19,
            this.xrLabel20,
            this.xrLabel5,
            this.xrLabel6,
            this.xrLabel15,
            this.xrLabel13,
            this.xrLabel3,
            this.xrLabel8,
            this.xrLabel18,
            this.xrLabel23,
            this.xrLabel25,
            this.xrLabel30,
            this.xrLabel28,
            this.xrLabel21,
            this.xrPictureBox1});
        }

        #endregion

        public XRBarCode xrBarCode1;
        public XRLabel xrLabel19;
        public XRLabel xrLabel20;
        public XRLabel xrLabel5;
        public XRLabel xrLabel6;
        public XRLabel xrLabel15;
        public XRLabel xrLabel13;
        public XRLabel xrLabel3;
        public XRLabel xrLabel8;
        public XRLabel xrLabel18;
        public XRLabel xrLabel23;
        public XRLabel xrLabel25;
        public XRLabel xrLabel30;
        public XRLabel xrLabel28;
        public XRLabel xrLabel21;
        public XRPictureBox xrPictureBox1;
    }
}
