/*
 * Int-backed menu operation codes 1 to 5; default value 0 matches no member.
 */
namespace Model
{
    public enum MenuOprateEnum : int
    {
        AddChild = 1,
        AddBrother = 2,
        InsertBrother = 3,
        EditMenu = 4,
        DisplayMenu = 5,
    }
}
