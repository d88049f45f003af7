/*
 * Int-backed navigator button codes 1 to 6; default value 0 matches no member.
 */
namespace Model
{
    public enum NavigatorButtonEnum : int
    {
        TOP = 1,
        PREV = 2,
        NEXT = 3,
        BOTTOM = 4,
        BROWSE = 5,
        CURR = 6,
    }
}
