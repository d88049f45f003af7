/*
 * Carries the same ten user fields as sys_userModel, uid through email, without sign_image or the
 * bool flags.
 */
namespace Model
{
    /// <summary>
    /// 用户模型
    /// </summary>

    public class sys_userPageModel
    {
        public sys_userPageModel()
        { }
        #region Model

        /// <summary>
        /// Every string member starts null and is stored exactly as set.
        /// </summary>
        private string _uid;
        private string _emp_no;
        private string _name;
        private string _passwd;
        private string _dept;
        private string _team;
        /// <summary>
        /// Reads 0 until set; any int is accepted.
        /// </summary>
        private int _accp;
        private string _def_dir;
        private string _bup_dir;
        private string _email;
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


        #endregion Model

    }
}
