/*
 * The small enumerations that the drawing and geometry helpers take: where a text or a point is
 * anchored, which side of a control, which sides of a frame may be dragged to resize, marker
 * shapes and line directions.
 */
namespace MoveGraphLibrary
{
    /// <summary>Punto del rectángulo de un texto que se coloca en el punto dado (M = centro)</summary>
    public enum TextBasis { NW, N, NE, W, M, E, SW, S, SE }

    /// <summary>Lado de un rectángulo</summary>
    public enum Side { W, N, E, S }

    /// <summary>Lados de un marco por los que se puede redimensionar</summary>
    public enum Resizing { None, NS, WE, Any }

    /// <summary>Esquina o punto medio de un lado de un rectángulo</summary>
    public enum RectBasis { NW, N, NE, W, E, SW, S, SE }

    /// <summary>Forma de un marcador</summary>
    public enum MarkerType
    {
        Square, Circle, Diamond, TriangleLeft, TriangleUp, TriangleRight, TriangleDown, Cross, CrossTurned,
        Square_Filled, Circle_Filled, Diamond_Filled, TriangleLeft_Filled, TriangleUp_Filled,
        TriangleRight_Filled, TriangleDown_Filled, Star
    }

    /// <summary>Dirección de una línea: horizontal o vertical</summary>
    public enum LineDir { Hor, Ver }
}
