// Stand-in for DevExpress.XtraGrid.Views.Base.GridAnimationType (DevExpress is not served).
namespace DevExpress.XtraGrid.Views.Base
{
    public enum GridAnimationType { Default, NeverAnimate, AnimateAllContent, AnimateFocusedItem }
}
