/*
 * Group box of GarbeLor's forms: the same control as FuncionesCom.Controles.Grouper (rounded,
 * gradient, shadowed box with a title band), plus PaintGroupBoxBorder, which hides the outline
 * when false by drawing it in a transparent colour.
 */
using System.Drawing;

namespace GarbeLor.OtherControls
{
    public class Grouper : FuncionesCom.Controles.Grouper
    {
        private Color colorBorde = Color.Black;
        private bool pintarBorde = true;

        public new Color BorderColor
        {
            get { return colorBorde; }
            set { colorBorde = value; base.BorderColor = pintarBorde ? value : Color.Transparent; }
        }

        public bool PaintGroupBoxBorder
        {
            get { return pintarBorde; }
            set { pintarBorde = value; base.BorderColor = value ? colorBorde : Color.Transparent; }
        }
    }
}
