/*
 * Editor of an article (dat_articulo), the suite's main record: code, names, section, prices,
 * tare, barcode, VAT, expiry days, direct key and free text. Every change is queued for the
 * scales in dat_articulo_t_b (see EditorTabla).
 */
using System.Data;
using System.Data.Common;

namespace Mantenimientos
{
    public class frmArticulo : EditorTabla
    {
        public frmArticulo()
            : base()
        {
            InitializeComponent();
        }

        public frmArticulo(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tablaEnvio = "dat_articulo_t_b";
            AgregarCampo("IdArticulo", "Numero", true, true);
            AgregarCampo("Descripcion", "Texto", true, false);
            AgregarCampo("Descripcion1", "Texto", false, false);
            AgregarCampo("Descripcion2", "Texto", false, false);
            AgregarCampo("IdSeccion", "Numero", false, false);
            AgregarCampo("PrecioConIVA", "Decimal", true, false);
            AgregarCampo("PrecioOferta", "Decimal", false, false);
            AgregarCampo("TaraFija", "Decimal", false, false);
            AgregarCampo("IdCodBarras", "Numero", false, false);
            AgregarCampo("EANScanner", "Texto", false, false);
            AgregarCampo("IdIVA", "Numero", false, false);
            AgregarCampo("DiasCaducidad", "Numero", false, false);
            AgregarCampo("TeclaDirecta", "Texto", false, false);
            AgregarCampo("TextoLibre", "Texto", false, false);
            Name = "frmArticulo";
        }
    }
}
