// Stand-in for DevExpress.Utils.Locations (DevExpress is not served): a side of a control.
namespace DevExpress.Utils
{
    public enum Locations { Default, Top, Bottom, Left, Right }
}
