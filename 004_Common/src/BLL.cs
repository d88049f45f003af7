/*
 * Reads and writes role privileges, menus and programs through DbHelperSQL with parameterized SQL.
 * ModelReader.Fill turns each result row into a model by copying every column into the property of
 * the same name. Menus are ordered among siblings under the same p_menuid. GetMaxOrderId reads the
 * highest order number under a parent, UpdateOrderId shifts sibling order numbers by a step, and
 * Add inserts a row and returns its identity.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace BLL
{
    /// <summary>
    /// 角色程序权限
    /// </summary>
    public class sys_role_progBLL
    {
        /// <summary>
        /// 用户在某程序上的权限：用户所属任一角色授予即为 1，否则为 0
        /// </summary>
        public Model.sys_role_progModel CheckUserPrivilage(string uid, string prog_id)
        {
            // Aggregates without GROUP BY always return exactly one row, so Rows[0] exists even
            // when the user has no role; isnull turns that case into zeros. Each flag is the
            // maximum over the user's roles: with role A read_=1, write_=0 and role B read_=0,
            // write_=1, the user gets 1 for both. A null uid is sent as an empty string.
            DataRow row = DbHelperSQL.Query(
                "select isnull(max(b.read_),0) as read_,isnull(max(b.write_),0) as write_,isnull(max(b.delete_),0) as delete_,isnull(max(b.approve),0) as approve " +
                "from sys_user_role as a inner join sys_role_prog as b on a.role_code=b.role_code " +
                "where a.user_id=@uid and b.prog_id=@prog_id",
                new SqlParameter("@uid", uid ?? ""), new SqlParameter("@prog_id", prog_id)).Tables[0].Rows[0];
            // The query selects only the four flags, so user_id and prog_id are filled in by hand
            // afterwards.
            Model.sys_role_progModel model = ModelReader.Fill(new Model.sys_role_progModel(), row);
            model.user_id = uid;
            model.prog_id = prog_id;
            return model;
        }
    }

    /// <summary>
    /// 菜单
    /// </summary>
    public class sys_menuBLL
    {
        public Model.sys_menuModel GetModel(int menu_id)
        {
            DataTable dt = DbHelperSQL.Query("select * from sys_menu where menu_id=@menu_id", new SqlParameter("@menu_id", menu_id)).Tables[0];
            return dt.Rows.Count == 0 ? null : ModelReader.Fill(new Model.sys_menuModel(), dt.Rows[0]);
        }

        /// <summary>
        /// 新增菜单，menu_id 由数据库产生；返回新编号，失败返回 0
        /// </summary>
        public int Add(Model.sys_menuModel model)
        {
            // The insert and SCOPE_IDENTITY run in one batch, so the new identity comes back in
            // the same result set. ConvertDBNullToInt32 parses its text, so 42 becomes 42, and a
            // NULL or empty result becomes 0.
            DataTable dt = DbHelperSQL.Query(
                "insert into sys_menu(menu_text,menu_text_e,p_menuid,order_id,prog_code,remark,para_value,privi_code) " +
                "values(@menu_text,@menu_text_e,@p_menuid,@order_id,@prog_code,@remark,@para_value,@privi_code) select SCOPE_IDENTITY()",
                MenuParameters(model)).Tables[0];
            return dt.Rows.Count == 0 ? 0 : Common.CommFunc.ConvertDBNullToInt32(dt.Rows[0][0]);
        }

        public bool Update(Model.sys_menuModel model)
        {
            SqlParameter[] parameters = MenuParameters(model);
            // Appends @menu_id after the eight shared parameters; SQL Server binds them by name,
            // so their position does not matter.
            Array.Resize(ref parameters, parameters.Length + 1);
            parameters[parameters.Length - 1] = new SqlParameter("@menu_id", model.menu_id);
            // Returns false when no row has this menu_id.
            return DbHelperSQL.ExecuteSql(
                "update sys_menu set menu_text=@menu_text,menu_text_e=@menu_text_e,p_menuid=@p_menuid,order_id=@order_id," +
                "prog_code=@prog_code,remark=@remark,para_value=@para_value,privi_code=@privi_code where menu_id=@menu_id", parameters) > 0;
        }

        /// <summary>
        /// 同一上级下的最大排序号，无下级时为 0
        /// </summary>
        public int GetMaxOrderId(int p_menuid)
        {
            DataTable dt = DbHelperSQL.Query("select isnull(max(order_id),0) from sys_menu where p_menuid=@p_menuid", new SqlParameter("@p_menuid", p_menuid)).Tables[0];
            // Children with order_id 1 and 3 give 3; with no children, isnull gives 0.
            return Common.CommFunc.ConvertDBNullToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// 同级菜单顺移：type 1 移动排序号大于 model.order_id 的，type 2 从 model.order_id 本身起；每个加 step
        /// </summary>
        public bool UpdateOrderId(Model.sys_menuModel model, int type, int step)
        {
            // Only the comparison operator is pasted into the SQL, and any type other than 1 uses
            // >=. With siblings 1, 2, 3, model.order_id 2 and step 1, type 1 moves 3 to 4, while
            // type 2 moves 2 and 3 to 3 and 4. Returns false when no sibling matched.
            return DbHelperSQL.ExecuteSql(
                "update sys_menu set order_id=order_id+@step where p_menuid=@p_menuid and order_id" + (type == 1 ? ">" : ">=") + "@order_id",
                new SqlParameter("@step", step), new SqlParameter("@p_menuid", model.p_menuid), new SqlParameter("@order_id", model.order_id)) > 0;
        }

        /// <summary>
        /// Add and Update share this list so both write the same eight columns; null strings go out
        /// as DBNull.
        /// </summary>
        private static SqlParameter[] MenuParameters(Model.sys_menuModel model)
        {
            return new SqlParameter[] {
                new SqlParameter("@menu_text", (object)model.menu_text ?? DBNull.Value),
                new SqlParameter("@menu_text_e", (object)model.menu_text_e ?? DBNull.Value),
                new SqlParameter("@p_menuid", model.p_menuid),
                new SqlParameter("@order_id", model.order_id),
                new SqlParameter("@prog_code", (object)model.prog_code ?? DBNull.Value),
                new SqlParameter("@remark", (object)model.remark ?? DBNull.Value),
                new SqlParameter("@para_value", (object)model.para_value ?? DBNull.Value),
                new SqlParameter("@privi_code", (object)model.privi_code ?? DBNull.Value)};
        }
    }

    /// <summary>
    /// 程序
    /// </summary>
    public class sys_programBLL
    {
        public Model.sys_programModel GetModel(string code)
        {
            // A null code becomes DBNull, and code=NULL matches no row under SQL's normal null
            // comparison, so the result is null.
            DataTable dt = DbHelperSQL.Query("select * from sys_program where code=@code", new SqlParameter("@code", (object)code ?? DBNull.Value)).Tables[0];
            return dt.Rows.Count == 0 ? null : ModelReader.Fill(new Model.sys_programModel(), dt.Rows[0]);
        }
    }

    /// <summary>
    /// 按列名给模型的同名属性赋值
    /// </summary>
    internal static class ModelReader
    {
        /// <summary>
        /// Property lookup by column name is case-sensitive. Columns with no writable property, and
        /// NULL values, are skipped, so those properties keep their current values. Nullable
        /// properties receive the value converted to the underlying type: an int column 5 read into
        /// an int? property gives 5. Object properties get the raw value, and a value that
        /// Convert.ChangeType can't convert throws.
        /// </summary>
        public static T Fill<T>(T model, DataRow row)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                System.Reflection.PropertyInfo property = typeof(T).GetProperty(column.ColumnName);
                if (property == null || !property.CanWrite || row.IsNull(column))
                    continue;
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(model, type == typeof(object) ? row[column] : Convert.ChangeType(row[column], type));
            }
            return model;
        }
    }
}
