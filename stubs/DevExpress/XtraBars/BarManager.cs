// Stand-in for DevExpress.XtraBars.BarManager (DevExpress is not served): the owner of bar items outside a ribbon.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class BarManager : Component
    {
    }
}
