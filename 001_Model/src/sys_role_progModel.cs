/*
 * Serializable link between a role_code and a prog_id carrying four int flags (read_, write_,
 * delete_, approve), plus user_id and team_cd typed as object.
 */
using System;

namespace Model
{
    /// <summary>
    /// 角色与程序的关系表
    /// </summary>
    [Serializable]
    public class sys_role_progModel
    {
        public sys_role_progModel()
        { }
        #region Model
        private string _role_code;
        private string _prog_id;
        /// <summary>
        /// All four flags start at 0 and are ints rather than bools, so values other than 0 and 1
        /// are stored unchanged.
        /// </summary>
        private int _read_ = 0;
        private int _write_ = 0;
        private int _delete_ = 0;
        private int _approve = 0;
        /// <summary>
        /// Typed object, so it accepts any value including null; readers must cast or convert it
        /// before use.
        /// </summary>
        private object _user_id;
        private object _team_cd;


        public object user_id
        {
            set { _user_id = value; }
            get { return _user_id; }
        }
        public object team_cd
        {
            set { _team_cd = value; }
            get { return _team_cd; }
        }

        public string role_code
        {
            set { _role_code = value; }
            get { return _role_code; }
        }
        public string prog_id
        {
            set { _prog_id = value; }
            get { return _prog_id; }
        }
        public int read_
        {
            set { _read_ = value; }
            get { return _read_; }
        }
        public int write_
        {
            set { _write_ = value; }
            get { return _write_; }
        }
        public int delete_
        {
            set { _delete_ = value; }
            get { return _delete_; }
        }
        public int approve
        {
            set { _approve = value; }
            get { return _approve; }
        }
        #endregion Model
    }
}
