/*
 * Pairs a user_id with a prog_id; both strings start null and are stored exactly as set.
 */
namespace Model
{
    public class User_favoritesModel
    {
        private string _user_id;
        private string _prog_id;
        public string user_id
        {
            set { _user_id = value; }
            get { return _user_id; }
        }
        public string prog_id
        {
            set { _prog_id = value; }
            get { return _prog_id; }
        }
    }
}
