namespace UIProduct
{
    partial class P1001
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P1001));
this.dgv2 = new DevExpress.XtraGrid.Views.Grid.GridView();
this.gridControl1 = new DevExpress.XtraGrid.GridControl();
this.dgv1 = new DevExpress.XtraGrid.Views.Grid.GridView();
this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
this.but_add = new System.Windows.Forms.ToolStripButton();
this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
this.but_Edit = new System.Windows.Forms.ToolStripButton();
this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
this.but_copy = new System.Windows.Forms.ToolStripButton();
this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
this.but_del = new System.Windows.Forms.ToolStripButton();
this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
this.but_exit = new System.Windows.Forms.ToolStripButton();
this.searchControl1 = new DevExpress.XtraEditors.SearchControl();
this.barcodeControl1 = new Cobainsoft.Windows.Forms.BarcodeControl();
this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
this.bindingNavigator1.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.searchControl1.Properties)).BeginInit();
this.SuspendLayout();
// 
// dgv2
// 
this.dgv2.GridControl = this.gridControl1;
this.dgv2.Name = "dgv2";
this.dgv2.OptionsBehavior.ReadOnly = true;
this.dgv2.OptionsView.ShowGroupPanel = false;
// 
// gridControl1
// 
this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
gridLevelNode1.LevelTemplate = this.dgv2;
gridLevelNode1.RelationName = "工序单价";
this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
this.gridControl1.Location = new System.Drawing.Point(0, 25);
this.gridControl1.MainView = this.dgv1;
this.gridControl1.Name = "gridControl1";
this.gridControl1.Size = new System.Drawing.Size(759, 446);
this.gridControl1.TabIndex = 5;
this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv1,
            this.dgv2});
// 
// dgv1
// 
this.dgv1.GridControl = this.gridControl1;
this.dgv1.Name = "dgv1";
this.dgv1.OptionsBehavior.ReadOnly = true;
this.dgv1.OptionsSelection.MultiSelect = true;
this.dgv1.OptionsView.RowAutoHeight = true;
this.dgv1.OptionsView.ShowGroupPanel = false;
// 
// bindingNavigator1
// 
this.bindingNavigator1.AddNewItem = null;
this.bindingNavigator1.CountItem = null;
this.bindingNavigator1.DeleteItem = null;
this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.but_add,
            this.toolStripSeparator1,
            this.but_Edit,
            this.toolStripSeparator4,
            this.but_copy,
            this.toolStripSeparator2,
            this.but_del,
            this.toolStripSeparator5,
            this.toolStripButton1,
            this.toolStripSeparator8,
            this.toolStripButton3,
            this.toolStripSeparator6,
            this.toolStripButton2,
            this.toolStripSeparator11,
            this.toolStripButton4,
            this.toolStripSeparator7,
            this.but_exit});
this.bindingNavigator1.Location = new System.Drawing.Point(0, 0);
this.bindingNavigator1.MoveFirstItem = null;
this.bindingNavigator1.MoveLastItem = null;
this.bindingNavigator1.MoveNextItem = null;
this.bindingNavigator1.MovePreviousItem = null;
this.bindingNavigator1.Name = "bindingNavigator1";
this.bindingNavigator1.PositionItem = null;
this.bindingNavigator1.Size = new System.Drawing.Size(759, 25);
this.bindingNavigator1.TabIndex = 4;
this.bindingNavigator1.Text = "bindingNavigator1";
// 
// toolStripSeparator3
// 
this.toolStripSeparator3.Name = "toolStripSeparator3";
this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
// 
// but_add
// 
this.but_add.BackColor = System.Drawing.Color.Transparent;
this.but_add.Image = ((System.Drawing.Image)(resources.GetObject("but_add.Image")));
this.but_add.Name = "but_add";
this.but_add.RightToLeftAutoMirrorImage = true;
this.but_add.Size = new System.Drawing.Size(52, 22);
this.but_add.Text = "新增";
this.but_add.Click += new System.EventHandler(this.but_add_Click);
// 
// toolStripSeparator1
// 
this.toolStripSeparator1.Name = "toolStripSeparator1";
this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
// 
// but_Edit
// 
this.but_Edit.Image = ((System.Drawing.Image)(resources.GetObject("but_Edit.Image")));
this.but_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
this.but_Edit.Name = "but_Edit";
this.but_Edit.Size = new System.Drawing.Size(52, 22);
this.but_Edit.Text = "修改";
this.but_Edit.Click += new System.EventHandler(this.but_Edit_Click);
// 
// toolStripSeparator4
// 
this.toolStripSeparator4.Name = "toolStripSeparator4";
this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
// 
// but_copy
// 
this.but_copy.Image = ((System.Drawing.Image)(resources.GetObject("but_copy.Image")));
this.but_copy.ImageTransparentColor = System.Drawing.Color.Magenta;
this.but_copy.Name = "but_copy";
this.but_copy.Size = new System.Drawing.Size(52, 22);
this.but_copy.Text = "复制";
this.but_copy.Click += new System.EventHandler(this.but_copy_Click);
// 
// toolStripSeparator2
// 
this.toolStripSeparator2.Name = "toolStripSeparator2";
this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
// 
// but_del
// 
this.but_del.Image = ((System.Drawing.Image)(resources.GetObject("but_del.Image")));
this.but_del.Name = "but_del";
this.but_del.RightToLeftAutoMirrorImage = true;
this.but_del.Size = new System.Drawing.Size(52, 22);
this.but_del.Text = "删除";
this.but_del.Click += new System.EventHandler(this.but_del_Click);
// 
// toolStripSeparator5
// 
this.toolStripSeparator5.Name = "toolStripSeparator5";
this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
// 
// toolStripButton1
// 
this.toolStripButton1.Image = global::UIProduct.Properties.Resources.Excel2;
this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
this.toolStripButton1.Name = "toolStripButton1";
this.toolStripButton1.Size = new System.Drawing.Size(76, 22);
this.toolStripButton1.Text = "导入数据";
this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
// 
// toolStripSeparator8
// 
this.toolStripSeparator8.Name = "toolStripSeparator8";
this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
// 
// toolStripButton3
// 
this.toolStripButton3.Image = global::UIProduct.Properties.Resources.refresh1;
this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
this.toolStripButton3.Name = "toolStripButton3";
this.toolStripButton3.Size = new System.Drawing.Size(52, 22);
this.toolStripButton3.Text = "刷新";
this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
// 
// toolStripSeparator6
// 
this.toolStripSeparator6.Name = "toolStripSeparator6";
this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
// 
// toolStripButton2
// 
this.toolStripButton2.Image = global::UIProduct.Properties.Resources.print2;
this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
this.toolStripButton2.Name = "toolStripButton2";
this.toolStripButton2.Size = new System.Drawing.Size(100, 22);
this.toolStripButton2.Text = "打印选中条码";
this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
// 
// toolStripSeparator11
// 
this.toolStripSeparator11.Name = "toolStripSeparator11";
this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
// 
// toolStripButton4
// 
this.toolStripButton4.Image = global::UIProduct.Properties.Resources.Find2;
this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
this.toolStripButton4.Name = "toolStripButton4";
this.toolStripButton4.Size = new System.Drawing.Size(124, 22);
this.toolStripButton4.Text = "查看没有图片信息";
this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
// 
// toolStripSeparator7
// 
this.toolStripSeparator7.Name = "toolStripSeparator7";
this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
// 
// but_exit
// 
this.but_exit.Image = ((System.Drawing.Image)(resources.GetObject("but_exit.Image")));
this.but_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
this.but_exit.Name = "but_exit";
this.but_exit.Size = new System.Drawing.Size(52, 22);
this.but_exit.Text = "退出";
this.but_exit.Click += new System.EventHandler(this.but_exit_Click);
// 
// searchControl1
// 
this.searchControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.searchControl1.Location = new System.Drawing.Point(533, 3);
this.searchControl1.Name = "searchControl1";
this.searchControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
this.searchControl1.Properties.NullValuePrompt = "请输入产品编码、客户、规格";
this.searchControl1.Properties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchControl1_Properties_KeyDown);
this.searchControl1.Properties.Leave += new System.EventHandler(this.searchControl1_Properties_Leave);
this.searchControl1.Size = new System.Drawing.Size(224, 20);
this.searchControl1.TabIndex = 6;
// 
// barcodeControl1
// 
this.barcodeControl1.AddOnCaption = null;
this.barcodeControl1.AddOnData = null;
this.barcodeControl1.BackColor = System.Drawing.Color.White;
this.barcodeControl1.BarcodeType = Cobainsoft.Windows.Forms.BarcodeType.QR;
this.barcodeControl1.Caption = "123456789fdfd";
this.barcodeControl1.CopyRight = "";
this.barcodeControl1.Data = "123456789";
this.barcodeControl1.Font = new System.Drawing.Font("Arial", 40F);
this.barcodeControl1.ForeColor = System.Drawing.Color.Black;
this.barcodeControl1.InvalidDataAction = Cobainsoft.Windows.Forms.InvalidDataAction.UseAlternateRenderer;
this.barcodeControl1.Location = new System.Drawing.Point(381, 49);
this.barcodeControl1.LowerTopTextBy = 0F;
this.barcodeControl1.Name = "barcodeControl1";
this.barcodeControl1.PixelAligned = false;
this.barcodeControl1.RaiseBottomTextBy = 0F;
this.barcodeControl1.Size = new System.Drawing.Size(350, 197);
this.barcodeControl1.TabIndex = 27;
this.barcodeControl1.Visible = false;
// 
// openFileDialog1
// 
this.openFileDialog1.FileName = "openFileDialog1";
this.openFileDialog1.Filter = "EXCEL文件|*.xls;*.xlsx";
this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
// 
// P1001
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
this.ClientSize = new System.Drawing.Size(759, 471);
this.Controls.Add(this.barcodeControl1);
this.Controls.Add(this.searchControl1);
this.Controls.Add(this.gridControl1);
this.Controls.Add(this.bindingNavigator1);
this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
this.Name = "P1001";
this.Text = "[P1001]产品信息管理";
this.Load += new System.EventHandler(this.P1001_Load);
((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
this.bindingNavigator1.ResumeLayout(false);
this.bindingNavigator1.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.searchControl1.Properties)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton but_add;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton but_Edit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton but_copy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton but_del;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton but_exit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv1;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv2;
        private DevExpress.XtraEditors.SearchControl searchControl1;
        private Cobainsoft.Windows.Forms.BarcodeControl barcodeControl1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    }
}
