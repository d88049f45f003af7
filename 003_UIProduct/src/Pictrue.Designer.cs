using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UIProduct
{
    partial class Pictrue
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pictureEdit1 = new PictureEdit();
            this.SuspendLayout();
            this.pictureEdit1.Dock = DockStyle.Fill;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Name = "pictureEdit1";
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.pictureEdit1);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Pictrue";
            this.Text = "图片";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public PictureEdit pictureEdit1;
    }
}
