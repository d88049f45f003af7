using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBUtility;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Test helper: runs a handler of a form and answers the modal forms (message boxes, dialogs)
    /// it opens, in order, with the given answers; records the texts of the message boxes.
    /// </summary>
    static class Ui
    {
        public static List<string> Run(Action action, params Action<Form>[] answers)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            int next = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (modal == null) return;
                seen.Add(modal);
                FieldInfo text = modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null) messages.Add((string)text.GetValue(modal));
                if (next < answers.Length) answers[next++](modal);
                else modal.DialogResult = DialogResult.OK;
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        /// <summary>Answers a message box or dialog with OK / Cancel.</summary>
        public static readonly Action<Form> OK = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;
        /// <summary>Answers a dialog by clicking its accept button.</summary>
        public static readonly Action<Form> Accept = f => f.AcceptButton.PerformClick();

        /// <summary>Runs an answer that opens further modal forms after the answering timer tick has returned
        /// (Mono does not tick a timer again while its Tick runs).</summary>
        public static Action<Form> Later(Action<Form> answer) => f => f.BeginInvoke(new Action(() => answer(f)));

        /// <summary>Answers an open or save file dialog as a user would: looks at it a moment (Mono's dialog deadlocks when
        /// closed while it still makes thumbnails of the folder's images), types the path as file name and clicks its button.</summary>
        public static Action<Form> FileName(string path) => Later(f =>
        {
            for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; System.Threading.Thread.Sleep(20)) Application.DoEvents();
            f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Accept(f);
        });

        /// <summary>Clicks a dialog's but_ok.</summary>
        public static void ClickOk(Form d) => Field<Button>(d, "but_ok").PerformClick();

        /// <summary>Calls a form's private handler as its button would.</summary>
        public static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>A field of a form (a control or a value), found by name.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Shows a new screen as user uid (set before it is made), so its Load runs.</summary>
        public static T Open<T>(string uid = "admin") where T : Form, new() => Open(() => new T(), uid);
        public static T Open<T>(Func<T> make, string uid = "admin") where T : Form
        {
            Model.SysComm.sys_uid = uid;
            T f = make();
            f.Show();
            return f;
        }

        /// <summary>The display texts of a grid column (of the form's grid view dgv1 unless named).</summary>
        public static string[] Column(Form f, string field, string view = "dgv1")
        {
            GridView v = Field<GridView>(f, view);
            return Enumerable.Range(0, v.RowCount).Select(i => v.GetRowCellDisplayText(i, field)).ToArray();
        }
        /// <summary>Focuses the dgv1 rows whose field shows these values, as a user's clicks would select them.</summary>
        public static void Select(Form f, string field, params string[] values)
        {
            GridView v = Field<GridView>(f, "dgv1");
            v.FocusedRowHandle = Array.IndexOf(Column(f, field), values[0]);
            foreach (string s in values.Skip(1)) v.SelectRow(Array.IndexOf(Column(f, field), s));
        }
        /// <summary>Types text into the form's searchControl1 and presses Enter.</summary>
        public static void Search(Form f, string text)
        {
            Field<Control>(f, "searchControl1").Text = text;
            f.GetType().GetMethod("searchControl1_Properties_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { f, new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>The first row a query returns; null without one.</summary>
        public static DataRow Row(string sql, params SqlParameter[] ps) => DbHelperSQL.Query(sql, ps).Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
        public static object One(string sql, params SqlParameter[] ps) => Row(sql, ps)[0];
        /// <summary>The rows a query returns, each as its values joined by ':' (decimals without trailing zeros).</summary>
        public static string[] Rows(string sql, params SqlParameter[] ps) => DbHelperSQL.Query(sql, ps).Tables[0].Rows.Cast<DataRow>()
            .Select(r => string.Join(":", r.ItemArray.Select(v => v is decimal d ? d.ToString("0.##") : v.ToString()))).ToArray();

        /// <summary>Steps of main process mgongxu, in order, neither checked nor controlled.</summary>
        public static void Gongxu(string mgongxu, params string[] gongxu)
        {
            for (int i = 0; i < gongxu.Length; i++)
                DbHelperSQL.ExecuteSql("insert into MT_Gongxu(mgongxu,m_paixu,gongxu,paixu,Is_Check,Is_Control) values(@m,1,@g,@i,0,0)",
                    new SqlParameter("@m", mgongxu), new SqlParameter("@g", gongxu[i]), new SqlParameter("@i", i + 1));
        }

        /// <summary>A user whose only role (named as the user) may read prog with the given write, delete and approve rights.</summary>
        public static void User(string uid, string prog, int write, int delete, int approve)
        {
            DbHelperSQL.ExecuteSql("insert into sys_user(uid,name,passwd) values(@u,'x','x') insert into sys_user_role(user_id,role_code) values(@u,@u)" +
                " insert into sys_role(role_code,disabled_) values(@u,0) insert into sys_role_prog(role_code,prog_id,read_,write_,delete_,approve) values(@u,@p,1,@w,@d,@a)",
                new SqlParameter("@u", uid), new SqlParameter("@p", prog), new SqlParameter("@w", write), new SqlParameter("@d", delete), new SqlParameter("@a", approve));
        }

        /// <summary>A small picture (7 x 5) as PNG bytes.</summary>
        public static byte[] Png()
        {
            MemoryStream ms = new MemoryStream();
            using (Bitmap b = new Bitmap(7, 5)) b.Save(ms, ImageFormat.Png);
            return ms.ToArray();
        }
        /// <summary>Png in a file, under a name that is no image extension so no file dialog makes its thumbnail.</summary>
        public static string Picture()
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, Png());
            return path;
        }

        /// <summary>A new path for an .xls in the temp folder.</summary>
        public static string XlsPath() => Path.Combine(Path.GetTempPath(), "t-" + Guid.NewGuid() + ".xls");
        /// <summary>Writes the workbook to a new .xls (.xlsx for an XSSFWorkbook) and returns its path.</summary>
        public static string Xls(IWorkbook book)
        {
            string path = Path.ChangeExtension(XlsPath(), book is XSSFWorkbook ? ".xlsx" : ".xls");
            using (FileStream fs = File.Create(path)) book.Write(fs);
            return path;
        }
        /// <summary>An .xls whose first sheet holds the rows, written as below.</summary>
        public static string Xls(params string[] rows) => Xls(new HSSFWorkbook(), rows);
        /// <summary>The workbook, with a first sheet that holds the rows of comma-separated cells, in a new file: an empty row
        /// or cell is left out, a cell that starts with = holds that formula.</summary>
        public static string Xls(IWorkbook book, params string[] rows)
        {
            ISheet sheet = book.CreateSheet("s");
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i] == "") continue;
                IRow row = sheet.CreateRow(i);
                string[] cells = rows[i].Split(',');
                for (int j = 0; j < cells.Length; j++)
                    if (cells[j].StartsWith("=")) row.CreateCell(j).SetCellFormula(cells[j].Substring(1));
                    else if (cells[j] != "") row.CreateCell(j).SetCellValue(cells[j]);
            }
            return Xls(book);
        }

        /// <summary>Runs print and waits (up to 20 s) until the printer has finished n more PDF files in ~/PDF;
        /// returns the texts of the new finished ones.</summary>
        public static string[] Printed(int n, Action print)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(dir);
            string[] before = Directory.GetFiles(dir);
            print();
            Func<string[]> pdfs = () => Directory.GetFiles(dir).Except(before).Select(File.ReadAllText).Where(p => p.Contains("%%EOF")).ToArray();
            for (int i = 0; i < 100 && pdfs().Length < n; i++) System.Threading.Thread.Sleep(200);
            return pdfs();
        }
        /// <summary>Prints a list screen's selected rows and answers the print dialog; true when a PDF per row appears.</summary>
        public static bool PrintsLabels(Form f, int rows)
        {
            return Printed(rows, () => Assert.Equal(new[] { "确定打印选中数据吗?" }, Run(() => Click(f, "toolStripButton2_Click"), OK, Accept))).Length >= rows;
        }

        /// <summary>Opens the screen as a user whose only role may read it but not write or delete, and checks that
        /// add, copy, edit, delete and import are off while print, refresh, no-picture list and exit stay on.</summary>
        public static void OnlyReadButtons<T>(string uid) where T : Form, new()
        {
            User(uid, typeof(T).Name, 0, 0, 0);
            using (T f = Open<T>(uid))
            {
                Assert.All(new[] { "toolStripButton2", "toolStripButton3", "toolStripButton4", "but_exit" }, b => Assert.True(Field<ToolStripButton>(f, b).Enabled, b));
                Assert.All(new[] { "but_add", "but_copy", "but_Edit", "but_del", "toolStripButton1" }, b => Assert.False(Field<ToolStripButton>(f, b).Enabled, b));
            }
            Model.SysComm.sys_uid = "admin";
        }
    }
}
