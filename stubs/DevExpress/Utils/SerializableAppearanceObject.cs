// Stand-in for DevExpress.Utils.SerializableAppearanceObject (DevExpress is not served): appearance settings the designer writes out.
namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
