/*
 * Serializable user record: identity (uid, emp_no, name, passwd), organisation (dept, team), an
 * int accp, the def_dir and bup_dir strings, email, a sign_image byte array and three bool flags.
 * sys_userPageModel repeats the first ten members without the image and flags.
 */
using System;

namespace Model
{
    /// <summary>
    /// 用户模型
    /// </summary>
    [Serializable]
    public class sys_userModel
    {
        public sys_userModel()
        { }

        #region Model

        private string _uid;
        private string _emp_no;
        private string _name;
        private string _passwd;
        private string _dept;
        private string _team;
        /// <summary>
        /// An int that reads 0 until set; no range is enforced.
        /// </summary>
        private int _accp;
        private string _def_dir;
        private string _bup_dir;
        private string _email;
        /// <summary>
        /// These three flags read false until set.
        /// </summary>
        private bool _zhicheng;
        private bool _cangku;
        private bool _chaxun;

        /// <summary>
        /// Arrays are reference types, so the property stores and returns the same array, and
        /// changes made to its bytes through one holder show through every other.
        /// </summary>
        private byte[] _sign_image;
        public string uid
        {
            set { _uid = value; }
            get { return _uid; }
        }
        public string emp_no
        {
            set { _emp_no = value; }
            get { return _emp_no; }
        }
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string passwd
        {
            set { _passwd = value; }
            get { return _passwd; }
        }
        public string dept
        {
            set { _dept = value; }
            get { return _dept; }
        }
        public string team
        {
            set { _team = value; }
            get { return _team; }
        }
        public int accp
        {
            set { _accp = value; }
            get { return _accp; }
        }
        public string def_dir
        {
            set { _def_dir = value; }
            get { return _def_dir; }
        }
        public string bup_dir
        {
            set { _bup_dir = value; }
            get { return _bup_dir; }
        }
        public string email
        {
            set { _email = value; }
            get { return _email; }
        }

        public byte[] sign_image
        {
            set { _sign_image = value; }
            get { return _sign_image; }
        }

        public bool zhicheng
        {
            set { _zhicheng = value; }
            get { return _zhicheng; }
        }

        public bool cangku
        {
            set { _cangku = value; }
            get { return _cangku; }
        }
        public bool chaxun
        {
            set { _chaxun = value; }
            get { return _chaxun; }
        }
        #endregion Model

    }
}
