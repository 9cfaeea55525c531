// Stand-in for DevExpress.Utils.Drawing.ProgressAnimationMode (DevExpress is not served): how a marquee bar moves.
namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode { Default, Cycle, PingPong }
}
