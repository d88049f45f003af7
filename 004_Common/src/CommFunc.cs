/*
 * Converts raw database values to .NET types. Null and DBNull count as an empty string, and each
 * numeric or date converter parses that string form with TryParse, so anything unparseable yields
 * 0 or DateTime.MinValue instead of throwing.
 */
using System;

namespace Common
{
    /// <summary>
    /// 数据库值转换：null、DBNull 与无法解析的文本得到该类型的空值
    /// </summary>
    public static class CommFunc
    {
        public static string ConvertDBNullToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static int ConvertDBNullToInt32(object value)
        {
            int result;
            // Parsing goes through text: a decimal 3.5 becomes "3.5", which int.TryParse rejects,
            // so the result is 0, not 3.
            return int.TryParse(ConvertDBNullToString(value), out result) ? result : 0;
        }

        public static decimal ConvertDBNullToDecimal(object value)
        {
            decimal result;
            return decimal.TryParse(ConvertDBNullToString(value), out result) ? result : 0;
        }

        public static float ConvertDBNullToFloat(object value)
        {
            float result;
            return float.TryParse(ConvertDBNullToString(value), out result) ? result : 0;
        }

        public static DateTime ConvertDBNullToDateTime(object value)
        {
            DateTime result;
            return DateTime.TryParse(ConvertDBNullToString(value), out result) ? result : DateTime.MinValue;
        }
    }
}
