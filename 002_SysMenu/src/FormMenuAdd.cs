/*
 * Edits one menu entry in a dialog whose behaviour is set by the operation passed to the
 * constructor: adding a sibling after or before a selected entry, adding a child, editing, or only
 * viewing. The constructor fills the text boxes from the selected entry and locks fields through
 * SetStatus. The program-code and parent-id boxes look up their names when focus leaves them, and
 * use the value stored in Tag on entry to undo an unknown code. Saving builds a model from the
 * text boxes alone, then either updates it or shifts sibling order numbers and adds it. It then
 * reloads the tree in the open FormLeft window.
 */
using System;
using System.Windows.Forms;
using Common;

namespace SysMenu
{
    public partial class FormMenuAdd : BaseForm.FormBase
    {
        /// <summary>
        /// The entry selected by the caller. In the add operations it only supplies the starting
        /// order number and the parent; in edit and display it is the entry shown. Save never reads
        /// it back and builds a new model from the text boxes instead.
        /// </summary>
        Model.sys_menuModel _menuModel;
        /// <summary>
        /// Set once in the constructor. Save uses it to choose Update for EditMenu, or Add with an
        /// order rule for the three add operations.
        /// </summary>
        Model.MenuOprateEnum _menuEditMode;
        /// <summary>
        /// Shared by Set_pmenuid, save and the parent-id Leave handler.
        /// </summary>
        BLL.sys_menuBLL sysMenuBLL= new BLL.sys_menuBLL();
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textMenuText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textPmenuid;
        private System.Windows.Forms.TextBox textOrderId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textProgCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textNameSpace;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textRemark;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolButtonSave;
        private System.Windows.Forms.ToolStripButton toolButtonExit;
        private System.Windows.Forms.TextBox textPMenuName;
        private System.Windows.Forms.TextBox textProgName;
        private System.Windows.Forms.TextBox textMenuId;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textParavalue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textMenuEnText;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textPriviCode;
        private System.Windows.Forms.Label label10;

        /// <summary>
        /// Sets up the controls only: _menuModel stays null and no SetStatus call locks any field.
        /// </summary>
        public FormMenuAdd()
        {
            InitializeComponent();
        }

        public FormMenuAdd(Model.sys_menuModel menuModel1, Model.MenuOprateEnum menuMode)
        {
            InitializeComponent();

            _menuModel = menuModel1;
            _menuEditMode = menuMode;

            switch (menuMode)
            {
                // AddBrother and InsertBrother both take the selected entry's parent, so the new
                // entry becomes its sibling. AddChild takes the selected entry itself as parent.
                case Model.MenuOprateEnum.AddBrother:        //菜单新增同级（其后）
                    // Starts with the selected entry's order; save adds one to whatever this box
                    // holds when it runs.
                    textOrderId.Text = _menuModel.order_id.ToString();
                    Set_pmenuid(_menuModel.p_menuid);
                    SetStatus(3);

                    break;
                case Model.MenuOprateEnum.AddChild:         //菜单新增下级
                    // Only a placeholder: save replaces it with the highest child order plus one.
                    textOrderId.Text = _menuModel.order_id.ToString();
                    Set_pmenuid(_menuModel.menu_id);
                    SetStatus(3);

                    break;
                case Model.MenuOprateEnum.InsertBrother:    //菜单插入同级（其前）
                    // Save stores this value unchanged, so the new entry takes the selected
                    // entry's own order number.
                    textOrderId.Text = _menuModel.order_id.ToString();
                    Set_pmenuid(_menuModel.p_menuid);
                    SetStatus(3);

                    break;
                case Model.MenuOprateEnum.EditMenu:    //菜单编辑
                    ShowMenu();
                    SetStatus(2);

                    break;
                case Model.MenuOprateEnum.DisplayMenu: //查看菜单信息
                    ShowMenu();
                    SetStatus(1);

                    break;
            }
        }

        /// <summary>
        /// Puts the parent id in its box and shows that parent's title; when no entry has this id,
        /// the title is cleared instead of failing. The box's Tag is not set here;
        /// textPmenuid_Enter records it when focus arrives.
        /// </summary>
        private void Set_pmenuid(int menuid)
        {
            textPmenuid.Text = menuid.ToString();
            Model.sys_menuModel menuModel1 = sysMenuBLL.GetModel(menuid);
            if (menuModel1 != null)
            {
                textPMenuName.Text = menuModel1.menu_text;
            }
            else
            {
                textPMenuName.Text = "";
            }
        }

        /// <summary>
        /// Codes are 3 for the add operations, 1 for display, and any other value for edit. Add and
        /// edit behave the same, since both only make the parent-id box editable. The parent title,
        /// program name, namespace and menu id boxes are locked in every mode, so in add modes the
        /// id box stays empty and save sends 0.
        /// </summary>
        private void SetStatus(int editMode)
        {
            //父菜单和程序信息不可更改。
            textPMenuName.ReadOnly = true;
            textProgName.ReadOnly = true;
            textNameSpace.ReadOnly = true;
            this.textMenuId.ReadOnly = true;

            if (editMode == 3)      //新增
            {
                textPmenuid.ReadOnly = false;
            }
            else if (editMode == 1)     //只读
            {
                toolButtonSave.Enabled = false;
                // Walks only the form's direct children. The designer adds every text box straight
                // to Controls, so all of them are locked, while the exit button on the tool strip
                // stays usable.
                foreach (Control control in Controls)
                {
                    if (control is TextBox)
                    {
                        TextBox textBox1 = (TextBox)control;
                        textBox1.ReadOnly = true;
                    }
                }
            }
            else    //编辑
            {
                textPmenuid.ReadOnly = false;
            }
        }

        /// <summary>
        /// Loads every field of _menuModel into the form, then resolves the program and parent
        /// names, which cannot be edited. Used only for EditMenu and DisplayMenu, because only there does the
        /// model describe an existing entry.
        /// </summary>
        private void ShowMenu()
        {
            textMenuId.Text = _menuModel.menu_id.ToString();
            textMenuText.Text = CommFunc.ConvertDBNullToString(_menuModel.menu_text);
            textMenuEnText.Text = CommFunc.ConvertDBNullToString(_menuModel.menu_text_e);
            textPmenuid.Text = _menuModel.p_menuid.ToString();
            textProgCode.Text = CommFunc.ConvertDBNullToString(_menuModel.prog_code);
            textOrderId.Text = _menuModel.order_id.ToString();
            textRemark.Text = CommFunc.ConvertDBNullToString(_menuModel.remark);
            textParavalue.Text = CommFunc.ConvertDBNullToString(_menuModel.para_value);
            textPriviCode.Text = CommFunc.ConvertDBNullToString(_menuModel.privi_code);

            //显示相关的菜单标题、命名空间和程序描述
            BLL.sys_programBLL sysProgBLL = new BLL.sys_programBLL();
            // An empty or unknown program code gives a null model, which clears the namespace and
            // program name instead of failing.
            Model.sys_programModel progModel = sysProgBLL.GetModel(_menuModel.prog_code);
            if (progModel != null)
            {
                textNameSpace.Text = CommFunc.ConvertDBNullToString(progModel.namespace_);
                textProgName.Text = CommFunc.ConvertDBNullToString(progModel.descr);
            }
            else
            {
                textNameSpace.Text = "";
                textProgName.Text = "";
            }

            BLL.sys_menuBLL sysMenuBLL = new BLL.sys_menuBLL();
            Model.sys_menuModel menuModel = sysMenuBLL.GetModel(_menuModel.p_menuid);
            if (menuModel != null)
            {
                textPMenuName.Text = CommFunc.ConvertDBNullToString(menuModel.menu_text);
            }
            else
            {
                textPMenuName.Text = "";
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolButtonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 保存菜单
        /// </summary>
        private void toolButtonSave_Click(object sender, EventArgs e)
        {
            // An empty box becomes 0. Non-numeric parent or order text is refused with a message.
            int menuId = 0;
            // The id box is read-only, so it holds the shown entry's id in edit mode or nothing in
            // add modes, which saves as 0.
            if (textMenuId.Text.Trim().Length > 0)
                menuId = int.Parse(textMenuId.Text);
            string menuText = textMenuText.Text;
            string menuTextE = textMenuEnText.Text;
            string privi_code = textPriviCode.Text;
            int pmenuId = 0;
            if (textPmenuid.Text.Trim().Length > 0 && !int.TryParse(textPmenuid.Text, out pmenuId))
            {
                MessageBox.Show("上級菜單ID必須為數字!", "系統提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string progCode = textProgCode.Text;
            int orderId = 0;
            if (textOrderId.Text.Trim().Length > 0 && !int.TryParse(textOrderId.Text, out orderId))
            {
                MessageBox.Show("菜單順序號必須為數字!", "系統提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string remark = textRemark.Text;
            // The title check runs after the numeric parsing, so a bad number is reported before
            // this message can appear.
            if (menuText.Trim().Length == 0)
            {
                MessageBox.Show("菜單標題不能為空!", "系統提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Every field comes from the text boxes, so any edits, including a new parent id or
            // program code, are written as they stand.
            Model.sys_menuModel sysMenu = new Model.sys_menuModel();
            sysMenu.menu_id = menuId;
            sysMenu.menu_text = menuText;
            sysMenu.menu_text_e = menuTextE;
            sysMenu.p_menuid = pmenuId;
            sysMenu.prog_code = progCode;
            sysMenu.privi_code = privi_code;
            sysMenu.order_id = orderId;
            sysMenu.remark = remark;
            sysMenu.para_value = textParavalue.Text;

            if (_menuEditMode == Model.MenuOprateEnum.EditMenu)
            {
                // A false result keeps the dialog open with the entered values, so the user can
                // retry or exit.
                bool result = sysMenuBLL.Update(sysMenu);
                if (result == false)
                {
                    MessageBox.Show("菜單保存失敗!", "系統提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else    //新增
            {
                bool updOrderId = false;
                //菜单编号由系统自动产生
                int menu_id_tmp = 0;
                switch (_menuEditMode)
                {
                    case Model.MenuOprateEnum.AddBrother:
                        // Inserts right after the selected entry: the BLL is asked to shift sibling
                        // order numbers (arguments 1, 1), and the new entry takes the selected
                        // order plus one. For example, a selected order of 4 gives the new entry
                        // 5.
                        updOrderId = sysMenuBLL.UpdateOrderId(sysMenu, 1, 1);
                        sysMenu.order_id = sysMenu.order_id + 1;
                        break;
                    case Model.MenuOprateEnum.AddChild:
                        // The new child goes last. Its order is the highest order under the selected
                        // entry plus one, so with children at 1..6 it gets 7. The text box is
                        // updated so the form shows the value that was saved.
                        menu_id_tmp = sysMenuBLL.GetMaxOrderId(sysMenu.p_menuid) + 1;
                        textOrderId.Text = menu_id_tmp.ToString();
                        sysMenu.order_id = menu_id_tmp;
                        break;
                    case Model.MenuOprateEnum.InsertBrother:
                        // Unlike AddBrother, the order is not incremented: with a selected order
                        // of 4, the new entry is saved with 4. The BLL call with arguments 2, 1
                        // runs first, before Add.
                        updOrderId = sysMenuBLL.UpdateOrderId(sysMenu, 2, 1);
                        break;
                }

                // Add runs after any order update above; a return of 0 counts as failure and keeps
                // the dialog open.
                int result = sysMenuBLL.Add(sysMenu);
                if (result == 0)
                {
                    MessageBox.Show("菜單保存失敗!", "系統提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            //刷新左侧菜单
            WMS.FormLeft formLeft = Application.OpenForms["FormLeft"] as WMS.FormLeft;
            // The tree is reloaded only after a successful save, and then the dialog closes;
            // FormLeft is looked up by its form name among the open forms.
            formLeft.LoadTreeView();
            this.Close();
        }
        /// <summary>
        /// 选择程序时带出程序相关信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textProgCode_Leave(object sender, EventArgs e)
        {
            // Tag holds the code as it was when focus arrived (see textProgCode_Enter); the box
            // upper-cases its input, so both sides of the comparison below are upper-case.
            string prog_code = textProgCode.Text;
            string oldProgCode = CommFunc.ConvertDBNullToString(textProgCode.Tag);
            // Clearing the code clears the program name and namespace but leaves the privilege
            // code as it was.
            if (prog_code.Trim().Length == 0)
            {
                textProgName.Text = "";
                textNameSpace.Text = "";
            }
            else
            {
                // Leaving without a change skips the lookup, so a privilege code the user typed is
                // not overwritten.
                if (oldProgCode == textProgCode.Text.Trim()) return;

                BLL.sys_programBLL sysProgBLL = new BLL.sys_programBLL();
                Model.sys_programModel progModel = sysProgBLL.GetModel(prog_code);
                if (progModel == null)
                {
                    MessageBox.Show("該程序編號不存在!", "系統提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Restores the code from focus-in; the program name and namespace are left
                    // untouched, so they still match that code.
                    textProgCode.Text = oldProgCode;
                }
                else
                {
                    //默认权限代码与程序代码相同
                    textPriviCode.Text = textProgCode.Text;
                    textProgName.Text = progModel.descr;
                    textNameSpace.Text = progModel.namespace_;
                }
            }
        }

        private void textProgCode_Enter(object sender, EventArgs e)
        {
            // Records the code on focus-in so Leave can tell whether it changed and undo an
            // unknown one.
            textProgCode.Tag = textProgCode.Text;
        }

        private void FormMenuAdd_Load(object sender, EventArgs e)
        {

        }

        private void textMenuEnText_TextChanged(object sender, EventArgs e)
        {

        }

        private void textPmenuid_Enter(object sender, EventArgs e)
        {
            // Records the parent id on focus-in so Leave can skip an unchanged id or restore it
            // after a failed lookup.
            textPmenuid.Tag = textPmenuid.Text;
        }

        private void textPmenuid_Leave(object sender, EventArgs e)
        {
            string pMenuId = textPmenuid.Text;
            string oldPMenuId = CommFunc.ConvertDBNullToString(textPmenuid.Tag);
            // An empty box clears the parent title; save then stores 0 as the parent id.
            if (pMenuId.Trim().Length == 0)
            {
                textPMenuName.Text = "";
            }
            else
            {
                // An unchanged id skips the lookup and keeps the current title.
                if (oldPMenuId == textPmenuid.Text.Trim()) return;

                // ConvertDBNullToInt32 turns non-numeric text into 0, which matches no menu, while
                // save refuses it with a message.
                Model.sys_menuModel menuModel = sysMenuBLL.GetModel(CommFunc.ConvertDBNullToInt32(pMenuId));
                if (menuModel != null)
                {
                    textPMenuName.Text = menuModel.menu_text;
                }
                else
                {
                    MessageBox.Show("該菜單ID不存在!", "系統提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Puts back the id from focus-in; the title is left as it was, so it still
                    // belongs to that id.
                    textPmenuid.Text = oldPMenuId;
                }
            }
        }
    }
}
