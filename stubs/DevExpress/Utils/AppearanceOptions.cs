// Stand-in for DevExpress.Utils.AppearanceOptions (DevExpress is not served): which settings of an appearance are in force.
namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
        public bool HighPriority { get; set; }
    }
}
