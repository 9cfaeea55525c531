// Stand-in for DevExpress.Data.CurrencyDataController (DevExpress is not served): only its process-wide threading check switch.
namespace DevExpress.Data
{
    public class CurrencyDataController
    {
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}
