/*
 * Serializable category record holding mat_type, uom and is_int, each behind a plain get/set
 * property that stores the value with no checks.
 */
using System;

namespace Model
{
    /// <summary>
    /// 仓库模块的分类表
    /// </summary>
    [Serializable]
    public class A2004Model
    {
        public A2004Model()
        { }
        #region Model
        private string _mat_type;
        private string _uom;
        /// <summary>
        /// An int rather than a bool, so any integer is accepted; it reads 0 until set.
        /// </summary>
        private int _is_int;


        public string mat_type
        {
            set { _mat_type = value; }
            get { return _mat_type; }
        }
        public string uom
        {
            set { _uom = value; }
            get { return _uom; }
        }
        public int is_int
        {
            set { _is_int = value; }
            get { return _is_int; }
        }
        #endregion Model

    }
}
