namespace SysMenu
{
    partial class FormMenuAdd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMenuAdd));
            this.label1 = new System.Windows.Forms.Label();
            this.textMenuText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textPmenuid = new System.Windows.Forms.TextBox();
            this.textOrderId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textProgCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textNameSpace = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textRemark = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolButtonExit = new System.Windows.Forms.ToolStripButton();
            this.textPMenuName = new System.Windows.Forms.TextBox();
            this.textProgName = new System.Windows.Forms.TextBox();
            this.textMenuId = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textParavalue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textMenuEnText = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textPriviCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "中文菜單標題";
            // 
            // textMenuText
            // 
            this.textMenuText.Location = new System.Drawing.Point(99, 65);
            this.textMenuText.MaxLength = 30;
            this.textMenuText.Name = "textMenuText";
            this.textMenuText.Size = new System.Drawing.Size(185, 22);
            this.textMenuText.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "上級菜單ID";
            // 
            // textPmenuid
            // 
            this.textPmenuid.Location = new System.Drawing.Point(99, 118);
            this.textPmenuid.Name = "textPmenuid";
            this.textPmenuid.Size = new System.Drawing.Size(84, 22);
            this.textPmenuid.TabIndex = 3;
            this.textPmenuid.Enter += new System.EventHandler(this.textPmenuid_Enter);
            this.textPmenuid.Leave += new System.EventHandler(this.textPmenuid_Leave);
            // 
            // textOrderId
            // 
            this.textOrderId.Location = new System.Drawing.Point(99, 147);
            this.textOrderId.Name = "textOrderId";
            this.textOrderId.Size = new System.Drawing.Size(84, 22);
            this.textOrderId.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "菜單順序號";
            // 
            // textProgCode
            // 
            this.textProgCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textProgCode.Location = new System.Drawing.Point(99, 174);
            this.textProgCode.MaxLength = 10;
            this.textProgCode.Name = "textProgCode";
            this.textProgCode.Size = new System.Drawing.Size(84, 22);
            this.textProgCode.TabIndex = 6;
            this.textProgCode.Enter += new System.EventHandler(this.textProgCode_Enter);
            this.textProgCode.Leave += new System.EventHandler(this.textProgCode_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "程序編號";
            // 
            // textNameSpace
            // 
            this.textNameSpace.Location = new System.Drawing.Point(99, 202);
            this.textNameSpace.MaxLength = 50;
            this.textNameSpace.Name = "textNameSpace";
            this.textNameSpace.Size = new System.Drawing.Size(295, 22);
            this.textNameSpace.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 207);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "命名空間";
            // 
            // textRemark
            // 
            this.textRemark.Location = new System.Drawing.Point(99, 283);
            this.textRemark.MaxLength = 100;
            this.textRemark.Name = "textRemark";
            this.textRemark.Size = new System.Drawing.Size(529, 22);
            this.textRemark.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 287);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "備注";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolButtonSave,
            this.toolButtonExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(640, 25);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolButtonSave
            // 
            this.toolButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolButtonSave.Image")));
            this.toolButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonSave.Name = "toolButtonSave";
            this.toolButtonSave.Size = new System.Drawing.Size(63, 22);
            this.toolButtonSave.Text = "保存(&S)";
            this.toolButtonSave.Click += new System.EventHandler(this.toolButtonSave_Click);
            // 
            // toolButtonExit
            // 
            this.toolButtonExit.Image = ((System.Drawing.Image)(resources.GetObject("toolButtonExit.Image")));
            this.toolButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonExit.Name = "toolButtonExit";
            this.toolButtonExit.Size = new System.Drawing.Size(63, 22);
            this.toolButtonExit.Text = "退出(&X)";
            this.toolButtonExit.Click += new System.EventHandler(this.toolButtonExit_Click);
            // 
            // textPMenuName
            // 
            this.textPMenuName.Location = new System.Drawing.Point(183, 118);
            this.textPMenuName.Name = "textPMenuName";
            this.textPMenuName.Size = new System.Drawing.Size(211, 22);
            this.textPMenuName.TabIndex = 4;
            // 
            // textProgName
            // 
            this.textProgName.Location = new System.Drawing.Point(183, 174);
            this.textProgName.Name = "textProgName";
            this.textProgName.Size = new System.Drawing.Size(445, 22);
            this.textProgName.TabIndex = 7;
            // 
            // textMenuId
            // 
            this.textMenuId.Location = new System.Drawing.Point(99, 34);
            this.textMenuId.Name = "textMenuId";
            this.textMenuId.Size = new System.Drawing.Size(84, 22);
            this.textMenuId.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "菜單ID";
            // 
            // textParavalue
            // 
            this.textParavalue.Location = new System.Drawing.Point(99, 256);
            this.textParavalue.MaxLength = 50;
            this.textParavalue.Name = "textParavalue";
            this.textParavalue.Size = new System.Drawing.Size(84, 22);
            this.textParavalue.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 261);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = "參數值";
            // 
            // textMenuEnText
            // 
            this.textMenuEnText.Location = new System.Drawing.Point(99, 92);
            this.textMenuEnText.MaxLength = 30;
            this.textMenuEnText.Name = "textMenuEnText";
            this.textMenuEnText.Size = new System.Drawing.Size(185, 22);
            this.textMenuEnText.TabIndex = 2;
            this.textMenuEnText.TextChanged += new System.EventHandler(this.textMenuEnText_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 97);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 20;
            this.label9.Text = "英文菜單標題";
            // 
            // textPriviCode
            // 
            this.textPriviCode.Location = new System.Drawing.Point(99, 229);
            this.textPriviCode.MaxLength = 50;
            this.textPriviCode.Name = "textPriviCode";
            this.textPriviCode.Size = new System.Drawing.Size(84, 22);
            this.textPriviCode.TabIndex = 21;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 234);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 22;
            this.label10.Text = "權限編號";
            // 
            // FormMenuAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(640, 343);
            this.Controls.Add(this.textPriviCode);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textMenuEnText);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textParavalue);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textMenuId);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textProgName);
            this.Controls.Add(this.textPMenuName);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.textRemark);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textNameSpace);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textProgCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textOrderId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textPmenuid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textMenuText);
            this.Controls.Add(this.label1);
            this.Name = "FormMenuAdd";
            this.Text = "菜單新增";
            this.Load += new System.EventHandler(this.FormMenuAdd_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
