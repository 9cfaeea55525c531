/*
 * Editor of a traceability product (dat_elem_asociado): code, name, class, logical address and
 * animal state; changes are queued for the scales in dat_elem_asociado_t_b.
 */
using System.Data;
using System.Data.Common;

namespace Mantenimientos
{
    public class frmElemAsociado : EditorTabla
    {
        public frmElemAsociado()
            : base()
        {
            InitializeComponent();
        }

        public frmElemAsociado(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tablaEnvio = "dat_elem_asociado_t_b";
            AgregarCampo("IdElemAsociado", "Numero", true, true);
            AgregarCampo("NombreElemAsociado", "Texto", true, false);
            AgregarCampo("IdClase", "Numero", false, false);
            AgregarCampo("DireccionLogica", "Texto", false, false);
            AgregarCampo("EstadoAnimal", "Numero", false, false);
            Name = "frmElemAsociado";
        }
    }
}
