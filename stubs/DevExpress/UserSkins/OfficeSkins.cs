// Stand-in for DevExpress.UserSkins.OfficeSkins (DevExpress is not served): registers the Office skin names.
namespace DevExpress.UserSkins
{
    public static class OfficeSkins
    {
        public static void Register() => DevExpress.Skins.SkinManager.Default.Registrar("Office 2007 Blue", "Office 2007 Black", "Office 2007 Silver", "Office 2007 Green", "Office 2007 Pink");
    }
}
