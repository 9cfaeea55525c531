/*
 * One entry of a Mover: the framed control it moves and whether it is active. Only an active
 * object can be caught; its frame is drawn in the Mover's colour, an inactive one in gray.
 */
namespace MoveGraphLibrary
{
    public class MovableObject
    {
        readonly FramedControl source;

        public MovableObject(FramedControl source)
        {
            this.source = source;
            Activated = true;
        }

        public FramedControl Source
        {
            get { return source; }
        }

        public bool Activated { get; set; }
    }
}
