/*
 * Delegate signature for handlers notified when a fill finishes, receiving FillFinishedEventArgs.
 */
namespace FloodFill {
    public delegate void FillFinishedEventHandler(object sender, FillFinishedEventArgs e);
}
