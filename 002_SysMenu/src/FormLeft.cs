/*
 * Shows the sys_menu table as a tree and opens the form bound to a menu entry. The constructor
 * builds a five-item context menu and wires the mouse and key events, then fills the tree once
 * through LoadTreeView. Each node's Tag holds the menu_id as an int. Both the context menu and
 * OpenMenu unbox that Tag to reload the menu record through the BLL. OpenMenu turns the menu's
 * program record into a type name, finds that type by reflection and shows a new instance of it
 * without blocking.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace WMS
{
    /// <summary>
    /// 主窗体：sys_menu 菜单树，打开菜单对应的程序
    /// </summary>
    public class FormLeft : BaseForm.FormBase
    {
        public TreeView treeView1 = new TreeView { Dock = DockStyle.Fill };

        public FormLeft()
        {
            Name = "FormLeft";
            // The title reads the user name that FormLogin stores, so the login has to succeed
            // before this form is built.
            Text = "WMS - " + Model.SysComm.sys_UserName;
            ClientSize = new System.Drawing.Size(280, 560);
            // 右键菜单的顺序与 MenuOprateEnum 的值 1..5 对应
            treeView1.ContextMenuStrip = new ContextMenuStrip();
            string[] texts = { "新增下级菜单", "新增同级菜单（其后）", "插入同级菜单（其前）", "修改菜单", "查看菜单" };
            for (int i = 0; i < texts.Length; i++)
            {
                // The first item maps to mode 1. Because mode is declared inside the loop, each
                // lambda keeps its own value rather than sharing the last one.
                Model.MenuOprateEnum mode = (Model.MenuOprateEnum)(i + 1);
                treeView1.ContextMenuStrip.Items.Add(texts[i], null, (s, e) =>
                {
                    // The context menu can open when no node is selected, so nothing happens in
                    // that case.
                    if (treeView1.SelectedNode != null)
                        new SysMenu.FormMenuAdd(new BLL.sys_menuBLL().GetModel((int)treeView1.SelectedNode.Tag), mode).Show();
                });
            }
            // A TreeView does not select a node on right-click, so every click selects the clicked
            // node. That way the context menu acts on the node under the mouse.
            treeView1.NodeMouseClick += (s, e) => treeView1.SelectedNode = e.Node;
            treeView1.NodeMouseDoubleClick += (s, e) => OpenMenu(e.Node);
            // OpenMenu accepts a null node, so pressing Enter with nothing selected does nothing.
            treeView1.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) OpenMenu(treeView1.SelectedNode); };
            Controls.Add(treeView1);
            LoadTreeView();
        }

        /// <summary>
        /// 重新载入菜单树：按 p_menuid 挂到上级下，同级按 order_id 排序；上级不存在的为顶层
        /// </summary>
        public void LoadTreeView()
        {
            treeView1.Nodes.Clear();
            // Rows come back sorted by order_id, and nodes are appended in that order, so siblings
            // end up sorted by order_id.
            DataRow[] rows = DBUtility.DbHelperSQL.Query("select menu_id,p_menuid,menu_text,menu_text_e from sys_menu order by order_id").Tables[0].Select();
            // Every node is built before any is attached. A duplicate menu_id makes ToDictionary
            // throw.
            Dictionary<int, TreeNode> nodes = rows.ToDictionary(r => CommFunc.ConvertDBNullToInt32(r["menu_id"]), r => new TreeNode(
                CommFunc.ConvertDBNullToString(r[Model.SysComm.sys_language == "en" ? "menu_text_e" : "menu_text"])) { Tag = CommFunc.ConvertDBNullToInt32(r["menu_id"]) });
            foreach (DataRow row in rows)
            {
                // A row is attached to the node whose menu_id equals its p_menuid, in any row
                // order. For example, a child row (id 5, parent 9) read before row 9 still
                // attaches, because node 9 already exists. A p_menuid that matches no menu_id
                // makes the row top-level.
                TreeNode parent;
                (nodes.TryGetValue(CommFunc.ConvertDBNullToInt32(row["p_menuid"]), out parent) ? parent.Nodes : treeView1.Nodes).Add(nodes[CommFunc.ConvertDBNullToInt32(row["menu_id"])]);
            }
            treeView1.ExpandAll();
        }

        /// <summary>
        /// 打开菜单：创建 namespace_.code 窗体，有 para_value 时传给带字符串参数的构造函数；没有程序的菜单是目录
        /// </summary>
        public void OpenMenu(TreeNode node)
        {
            // A null node leaves menu null, which makes prog null and returns early.
            Model.sys_menuModel menu = node == null ? null : new BLL.sys_menuBLL().GetModel((int)node.Tag);
            // A menu with an empty prog_code is treated as a folder and opens nothing.
            Model.sys_programModel prog = menu == null || CommFunc.ConvertDBNullToString(menu.prog_code).Length == 0 ? null : new BLL.sys_programBLL().GetModel(menu.prog_code);
            if (prog == null) return;
            // For example, namespace_ "UIProduct" and code "P2001A" give "UIProduct.P2001A".
            string name = prog.namespace_ + "." + prog.code;
            // The first attempt assumes the assembly is named after the namespace. If that fails,
            // every loaded assembly is searched, which only finds types in assemblies already
            // loaded.
            Type type = Type.GetType(name + ", " + prog.namespace_, false) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
            if (type == null)
            {
                MessageBoxEx.ShowErrorBox("程序不存在：" + name);
                return;
            }
            // With a non-empty para_value, the type needs a constructor taking one string,
            // otherwise Activator throws. Each open creates a new, non-modal window.
            string para = CommFunc.ConvertDBNullToString(menu.para_value);
            ((Form)(para.Length > 0 ? Activator.CreateInstance(type, para) : Activator.CreateInstance(type))).Show();
        }
    }
}
