/*
 * Empty public class in the Model namespace with only a parameterless constructor.
 */
namespace Model
{
    public class Class1
    {
        public Class1()
        { }
        #region Model


        #endregion Model

    }
}
