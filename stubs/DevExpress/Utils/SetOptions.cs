// Stand-in for DevExpress.Utils.SetOptions (DevExpress is not served): sets an option (a property) of an options object by its name.
namespace DevExpress.Utils
{
    public static class SetOptions
    {
        public static void SetOptionValueByString(string name, object options, object value)
        {
            System.Reflection.PropertyInfo p = options?.GetType().GetProperty(name);
            if (p != null && p.CanWrite) p.SetValue(options, value, null);
        }
    }
}
