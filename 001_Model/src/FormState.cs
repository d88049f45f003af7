/*
 * Int-backed form states; Other jumps to 99 instead of following Edit as 4.
 */
namespace Model
{
    public enum FormState : int
    {
        Init = 0,
        Normal = 1,
        Add = 2,
        Edit = 3,
        Other = 99,
    }
}
