// Stand-in for DevExpress.XtraBars.Ribbon.RibbonItemStyles (DevExpress is not served): how an item shows in a ribbon group.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
}
