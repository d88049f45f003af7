using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UIProduct
{
    partial class P1002B
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.textEdit1 = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.textEdit3 = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.textEdit9 = new TextEdit();
            this.labelControl4 = new LabelControl();
            this.textEdit8 = new TextEdit();
            this.labelControl5 = new LabelControl();
            this.pictureEdit1 = new PictureEdit();
            this.but_ok = new SimpleButton();
            this.but_cancel = new SimpleButton();
            this.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Text = "原料编码";
            this.textEdit1.Location = new Point(90, 12);
            this.textEdit1.Name = "textEdit1";
            this.labelControl2.Location = new Point(12, 43);
            this.labelControl2.Text = "原料规格";
            this.textEdit3.Location = new Point(90, 40);
            this.textEdit3.Name = "textEdit3";
            this.labelControl3.Location = new Point(12, 71);
            this.labelControl3.Text = "原料长度";
            this.textEdit9.Location = new Point(90, 68);
            this.textEdit9.Name = "textEdit9";
            this.labelControl4.Location = new Point(12, 99);
            this.labelControl4.Text = "备注";
            this.textEdit8.Location = new Point(90, 96);
            this.textEdit8.Name = "textEdit8";
            this.labelControl5.Location = new Point(12, 127);
            this.labelControl5.Text = "图片";
            this.pictureEdit1.Location = new Point(90, 124);
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new Size(200, 120);
            this.pictureEdit1.Name = "pictureEdit1";
            this.but_ok.Location = new Point(125, 260);
            this.but_ok.Text = "确定";
            this.but_ok.Click += new System.EventHandler(this.but_ok_Click);
            this.but_ok.Name = "but_ok";
            this.but_cancel.Location = new Point(215, 260);
            this.but_cancel.Text = "取消";
            this.but_cancel.DialogResult = DialogResult.Cancel;
            this.but_cancel.Name = "but_cancel";
            this.ClientSize = new Size(300, 295);
            this.Controls.Add(this.but_cancel);
            this.Controls.Add(this.but_ok);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.textEdit8);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.textEdit9);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textEdit3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.StartPosition = FormStartPosition.CenterParent;
            this.CancelButton = this.but_cancel;
            this.Name = "P1002B";
            this.Text = "原材料信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private LabelControl labelControl1;
        public TextEdit textEdit1;
        private LabelControl labelControl2;
        public TextEdit textEdit3;
        private LabelControl labelControl3;
        public TextEdit textEdit9;
        private LabelControl labelControl4;
        public TextEdit textEdit8;
        private LabelControl labelControl5;
        public PictureEdit pictureEdit1;
        private SimpleButton but_ok;
        private SimpleButton but_cancel;
    }
}
