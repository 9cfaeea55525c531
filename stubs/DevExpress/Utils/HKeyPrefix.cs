// Stand-in for DevExpress.Utils.HKeyPrefix (DevExpress is not served): how an '&' in a caption is drawn.
namespace DevExpress.Utils
{
    public enum HKeyPrefix { Default, None, Show, Hide }
}
