/*
 * Serializable pairing of user_id with team_cd as strings, the string-typed counterpart of the
 * object-typed team_cd in sys_role_progModel.
 */
using System;

namespace Model
{
    /// <summary>
    /// 流水线模型
    /// </summary>
    [Serializable]
    public class sys_user_pteamModel
    {
        public sys_user_pteamModel()
        { }
        #region Model

        private string _user_id;
        private string _team_cd;
        public string user_id
        {
            set { _user_id = value; }
            get { return _user_id; }
        }
        public string team_cd
        {
            set { _team_cd = value; }
            get { return _team_cd; }
        }
        #endregion Model

    }
}
