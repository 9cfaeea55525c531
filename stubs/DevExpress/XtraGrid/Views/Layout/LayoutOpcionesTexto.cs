// Stand-in for the item text options of DevExpress layout views and cards (DevExpress is not served).
namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutOpcionesTexto
    {
        public int TextToControlDistance { get; set; }
        public FieldTextAlignMode AlignMode { get; set; }
    }
}
