/*
 * Serializable role record with a role_code, a remark and a disabled_ flag.
 */
using System;

namespace Model
{
    /// <summary>
    /// 角色表
    /// </summary>
    [Serializable]
    public class sys_roleModel
    {
        public sys_roleModel()
        { }
        #region Model
        private string _role_code;
        private string _remark;
        /// <summary>
        /// Set explicitly to false, the same as the bool default, so a new role reads as not
        /// disabled until changed.
        /// </summary>
        private bool _disabled_ = false;


        public string role_code
        {
            set { _role_code = value; }
            get { return _role_code; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public bool disabled_
        {
            set { _disabled_ = value; }
            get { return _disabled_; }
        }
 
        #endregion Model

    }
}
