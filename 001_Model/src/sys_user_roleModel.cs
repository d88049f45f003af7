/*
 * Serializable pairing of a user_id with a role_code; both are plain strings stored as set, with
 * no check that either exists in sys_userModel or sys_roleModel.
 */
using System;

namespace Model
{
    /// <summary>
    /// 用户模型
    /// </summary>
    [Serializable]
    public class sys_user_roleModel
    {
        public sys_user_roleModel()
        { }
        #region Model
        private string _user_id;
        private string _role_code;

        public string user_id
        {
            set { _user_id = value; }
            get { return _user_id; }
        }
        public string role_code
        {
            set { _role_code = value; }
            get { return _role_code; }
        }
        #endregion Model

    }
}
