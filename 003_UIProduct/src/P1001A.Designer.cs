using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UIProduct
{
    partial class P1001A
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dgv2 = new DataGridView();
            this.but_ok = new SimpleButton();
            this.but_cancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.SuspendLayout();
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.Location = new Point(12, 12);
            this.dgv2.Size = new Size(660, 380);
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv2.ReadOnly = true;
            this.dgv2.Name = "dgv2";
            this.but_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.but_ok.DialogResult = DialogResult.OK;
            this.but_ok.Location = new Point(507, 405);
            this.but_ok.Text = "确定导入";
            this.but_ok.Name = "but_ok";
            this.but_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.but_cancel.DialogResult = DialogResult.Cancel;
            this.but_cancel.Location = new Point(597, 405);
            this.but_cancel.Text = "取消";
            this.but_cancel.Name = "but_cancel";
            this.ClientSize = new Size(684, 440);
            this.Controls.Add(this.but_cancel);
            this.Controls.Add(this.but_ok);
            this.Controls.Add(this.dgv2);
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = this.but_ok;
            this.CancelButton = this.but_cancel;
            this.Name = "P1001A";
            this.Text = "导入数据预览";
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public DataGridView dgv2;
        private SimpleButton but_ok;
        private SimpleButton but_cancel;
    }
}
