/*
 * An empty class whose only member is a parameterless constructor that does nothing.
 */
namespace DRABEZA.Mobile.Services.Impl.Android.Essential
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
