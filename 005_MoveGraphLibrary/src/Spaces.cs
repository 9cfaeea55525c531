/*
 * The margins, in pixels, between a group of controls and the frame drawn around them
 * (Auxi_Geometry.FrameAroundControls).
 */
namespace MoveGraphLibrary
{
    public class Spaces
    {
        public int Left_inFrame;
        public int Top_inFrame;
        public int Right_inFrame;
        public int Btm_inFrame;

        public Spaces()
            : this(6)
        {
        }

        /// <summary>El mismo margen en los cuatro lados</summary>
        public Spaces(int space)
        {
            Left_inFrame = Top_inFrame = Right_inFrame = Btm_inFrame = space;
        }
    }
}
