/*
 * Serializable user_id and team_cd pair with the same members and types as sys_user_pteamModel, so
 * values copy between the two field by field.
 */
using System;

namespace Model
{
    /// <summary>
    /// 产品线模型
    /// </summary>
    [Serializable]
    public class sys_user_steamModel
    {
        public sys_user_steamModel()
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
