// Stand-in for Imaging.Filters.StuckiDithering (an imaging library, not served): Stucki's
// error-diffusion kernel (8 4 / 2 4 8 4 2 / 1 2 4 2 1, over 42).
namespace Imaging.Filters
{
    public class StuckiDithering : Dithering
    {
        static readonly int[][] matriz =
        {
            new[] { 8, 4 },
            new[] { 2, 4, 8, 4, 2 },
            new[] { 1, 2, 4, 2, 1 }
        };

        protected override int[][] Matriz { get { return matriz; } }
        protected override int Divisor { get { return 42; } }
    }
}
