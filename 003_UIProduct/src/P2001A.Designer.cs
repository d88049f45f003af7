using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UIProduct
{
    partial class P2001A
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.dno = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.cus = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.sModel = new TextEdit();
            this.labelControl4 = new LabelControl();
            this.norms = new TextEdit();
            this.labelControl5 = new LabelControl();
            this.qty = new TextEdit();
            this.labelControl6 = new LabelControl();
            this.O_date = new TextEdit();
            this.labelControl7 = new LabelControl();
            this.spinEdit1 = new SpinEdit();
            this.labelControl8 = new LabelControl();
            this.rRemark = new MemoEdit();
            this.barcodeControl1 = new Cobainsoft.Windows.Forms.BarcodeControl();
            this.but_print = new SimpleButton();
            this.but_cancel = new SimpleButton();
            this.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Text = "订单号";
            this.dno.Location = new Point(90, 12);
            this.dno.ReadOnly = true;
            this.dno.Name = "dno";
            this.labelControl2.Location = new Point(12, 43);
            this.labelControl2.Text = "客户";
            this.cus.Location = new Point(90, 40);
            this.cus.ReadOnly = true;
            this.cus.Name = "cus";
            this.labelControl3.Location = new Point(12, 71);
            this.labelControl3.Text = "产品型号";
            this.sModel.Location = new Point(90, 68);
            this.sModel.ReadOnly = true;
            this.sModel.Name = "sModel";
            this.labelControl4.Location = new Point(12, 99);
            this.labelControl4.Text = "规格";
            this.norms.Location = new Point(90, 96);
            this.norms.ReadOnly = true;
            this.norms.Name = "norms";
            this.labelControl5.Location = new Point(12, 127);
            this.labelControl5.Text = "数量";
            this.qty.Location = new Point(90, 124);
            this.qty.ReadOnly = true;
            this.qty.Name = "qty";
            this.labelControl6.Location = new Point(12, 155);
            this.labelControl6.Text = "交货日期";
            this.O_date.Location = new Point(90, 152);
            this.O_date.ReadOnly = true;
            this.O_date.Name = "O_date";
            this.labelControl7.Location = new Point(12, 183);
            this.labelControl7.Text = "每框数量";
            this.spinEdit1.Location = new Point(90, 180);
            this.spinEdit1.Name = "spinEdit1";
            this.labelControl8.Location = new Point(12, 211);
            this.labelControl8.Text = "备注";
            this.rRemark.Location = new Point(90, 208);
            this.rRemark.Size = new Size(200, 60);
            this.rRemark.ReadOnly = true;
            this.rRemark.Name = "rRemark";
            this.barcodeControl1.BarcodeType = Cobainsoft.Windows.Forms.BarcodeType.QR;
            this.barcodeControl1.Visible = false;
            this.barcodeControl1.Name = "barcodeControl1";
            this.but_print.Location = new Point(125, 280);
            this.but_print.Text = "打印";
            this.but_print.Click += new System.EventHandler(this.but_print_Click);
            this.but_print.Name = "but_print";
            this.but_cancel.Location = new Point(215, 280);
            this.but_cancel.Text = "退出";
            this.but_cancel.DialogResult = DialogResult.Cancel;
            this.but_cancel.Name = "but_cancel";
            this.ClientSize = new Size(300, 315);
            this.Controls.Add(this.but_cancel);
            this.Controls.Add(this.but_print);
            this.Controls.Add(this.barcodeControl1);
            this.Controls.Add(this.rRemark);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.spinEdit1);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.O_date);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.qty);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.norms);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.sModel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cus);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dno);
            this.Controls.Add(this.labelControl1);
            this.StartPosition = FormStartPosition.CenterParent;
            this.CancelButton = this.but_cancel;
            this.Name = "P2001A";
            this.Text = "打印条码标签";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private LabelControl labelControl1;
        public TextEdit dno;
        private LabelControl labelControl2;
        public TextEdit cus;
        private LabelControl labelControl3;
        public TextEdit sModel;
        private LabelControl labelControl4;
        public TextEdit norms;
        private LabelControl labelControl5;
        public TextEdit qty;
        private LabelControl labelControl6;
        public TextEdit O_date;
        private LabelControl labelControl7;
        public SpinEdit spinEdit1;
        private LabelControl labelControl8;
        public MemoEdit rRemark;
        private Cobainsoft.Windows.Forms.BarcodeControl barcodeControl1;
        private SimpleButton but_print;
        private SimpleButton but_cancel;
    }
}
