/*
 * Editor of a seller (dat_vendedor): code, name, seller group, state, L-series memory and
 * commission; changes are queued for the scales in dat_vendedor_t_b.
 */
using System.Data;
using System.Data.Common;

namespace Mantenimientos
{
    public class frmVendedor : EditorTabla
    {
        public frmVendedor()
            : base()
        {
            InitializeComponent();
        }

        public frmVendedor(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tablaEnvio = "dat_vendedor_t_b";
            AgregarCampo("IdVendedor", "Numero", true, true);
            AgregarCampo("Nombre", "Texto", true, false);
            AgregarCampo("IdGrupo", "Numero", false, false);
            AgregarCampo("IdEstado", "Numero", false, false);
            AgregarCampo("MemoriaSerieL", "Texto", false, false);
            AgregarCampo("Comision", "Texto", false, false);
            Name = "frmVendedor";
        }
    }
}
