// Stand-in for DevExpress.UserSkins.BonusSkins (DevExpress is not served): registers the bonus skin names.
namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() => DevExpress.Skins.SkinManager.Default.Registrar("Coffee", "Liquid Sky", "London Liquid Sky", "Glass Oceans", "Stardust", "Xmas 2008 Blue", "Valentine", "McSkin", "Summer 2008", "Pumpkin", "Dark Side", "Springtime", "Darkroom", "Foggy", "High Contrast", "Seven", "Sharp");
    }
}
