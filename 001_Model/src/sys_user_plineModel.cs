/*
 * Serializable link of a user_id to a ledger and a pdt_line, three plain strings that start null.
 */
using System;

namespace Model
{
    /// <summary>
    /// 生产模型
    /// </summary>
    [Serializable]
    public class sys_user_plineModel
    {
        public sys_user_plineModel()
        { }

        #region Model
        private string _user_id;
        /// <summary>
        /// ledger and pdt_line are kept as separate strings, matching the pair of the same names in
        /// print_logModel.
        /// </summary>
        private string _ledger;
        private string _pdt_line;


        public string user_id
        {
            set { _user_id = value; }
            get { return _user_id; }
        }

        public string ledger
        {
            set { _ledger = value; }
            get { return _ledger; }
        }
        public string pdt_line
        {
            set { _pdt_line = value; }
            get { return _pdt_line; }
        }

        #endregion Model
    }
}
