using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UIProduct
{
    partial class P1003A
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.textEdit1 = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.textEdit2 = new TextEdit();
            this.dataGridView1 = new DataGridView();
            this.小工序 = new DataGridViewTextBoxColumn();
            this.排序 = new DataGridViewTextBoxColumn();
            this.是否需审核 = new DataGridViewCheckBoxColumn();
            this.是否需工序控制 = new DataGridViewCheckBoxColumn();
            this.but_ok = new SimpleButton();
            this.but_cancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Text = "大工序";
            this.textEdit1.Location = new Point(90, 12);
            this.textEdit1.Name = "textEdit1";
            this.labelControl2.Location = new Point(12, 43);
            this.labelControl2.Text = "排序";
            this.textEdit2.Location = new Point(90, 40);
            this.textEdit2.Name = "textEdit2";
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Location = new Point(12, 68);
            this.dataGridView1.Size = new Size(460, 260);
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {this.小工序, this.排序, this.是否需审核, this.是否需工序控制});
            this.dataGridView1.Name = "dataGridView1";
            this.小工序.HeaderText = "小工序";
            this.小工序.Name = "小工序";
            this.排序.HeaderText = "排序";
            this.排序.Name = "排序";
            this.是否需审核.HeaderText = "是否需审核";
            this.是否需审核.Name = "是否需审核";
            this.是否需工序控制.HeaderText = "是否需工序控制";
            this.是否需工序控制.Name = "是否需工序控制";
            this.but_ok.Location = new Point(307, 340);
            this.but_ok.Text = "确定";
            this.but_ok.Click += new System.EventHandler(this.but_ok_Click);
            this.but_ok.Name = "but_ok";
            this.but_cancel.Location = new Point(397, 340);
            this.but_cancel.Text = "取消";
            this.but_cancel.DialogResult = DialogResult.Cancel;
            this.but_cancel.Name = "but_cancel";
            this.ClientSize = new Size(484, 375);
            this.Controls.Add(this.but_cancel);
            this.Controls.Add(this.but_ok);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.StartPosition = FormStartPosition.CenterParent;
            this.CancelButton = this.but_cancel;
            this.Name = "P1003A";
            this.Text = "工序信息";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private LabelControl labelControl1;
        public TextEdit textEdit1;
        private LabelControl labelControl2;
        public TextEdit textEdit2;
        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn 小工序;
        private DataGridViewTextBoxColumn 排序;
        private DataGridViewCheckBoxColumn 是否需审核;
        private DataGridViewCheckBoxColumn 是否需工序控制;
        private SimpleButton but_ok;
        private SimpleButton but_cancel;
    }
}
