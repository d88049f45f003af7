/*
 * Process-wide settings kept in public static fields that any code can read or overwrite, plus
 * readers for appSettings keys. AdminRoleName is read once, when the class is first initialized,
 * while the two format getters read configuration again on every call.
 */
using System;
using System.Configuration;

namespace Model
{
    public class SysComm
    {
        /// <summary>
        /// Left null until assigned, unlike the other string fields here, which start empty.
        /// </summary>
        public static string sys_uid;
        public static string sys_role = "";
        // 管理员角色名称 
        public static string AdminRoleName = getAdminRoleName();
        public static string sys_ledger = "";
        public static string sys_pdtline = "";
        public static string sys_ledger_e = "";
        public static string sys_UserName = "";
        public static string sys_language = "zh";

        public static String getAdminRoleName()
        {
            // Returns null when the AdminRoleName key is absent from appSettings.
            return System.Configuration.ConfigurationManager.AppSettings["AdminRoleName"];
        }

        /// <summary>
        /// 用户转义日期格式，在app.config或web.config中配置DateFormatSet键
        /// </summary>
        public static String GetDateFormat() { return ConfigurationManager.AppSettings["DateFormatSet"]; }

        /// <summary>
        /// 用户转义日期加时间格式，在app.config或web.config中配置DateTimeFormatSet键
        /// </summary>
        public static String GetDateTimeFormat() { return ConfigurationManager.AppSettings["DateTimeFormatSet"]; }
    }
}
