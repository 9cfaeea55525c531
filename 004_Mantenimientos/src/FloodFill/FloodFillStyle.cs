/*
 * Names three fill strategies with explicit numeric values 0, 1 and 2.
 */
namespace FloodFill {
    public enum FloodFillStyle {
        Linear = 0,
        Queue = 1,
        Recursive = 2
    }
}
