// Stand-in for DevExpress.Utils.OptionsLayoutBase (DevExpress is not served): which parts of a layout are saved (the stand-in always saves the full layout).
namespace DevExpress.Utils
{
    public class OptionsLayoutBase
    {
        public static OptionsLayoutBase FullLayout { get; } = new OptionsLayoutBase();
    }
}
