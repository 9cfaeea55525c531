/*
 * Editor of a customer (dat_cliente): code, names, address, tax number, phone and whether it is
 * active. Customers go to the scales from the grid's send action, so no queue row is written here.
 */
using System.Data;
using System.Data.Common;

namespace Mantenimientos
{
    public class FrmCliente : EditorTabla
    {
        public FrmCliente()
            : base()
        {
            InitializeComponent();
        }

        public FrmCliente(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AgregarCampo("IdCliente", "Numero", true, true);
            AgregarCampo("Nombre", "Texto", true, false);
            AgregarCampo("NombreLargo", "Texto", false, false);
            AgregarCampo("Direccion", "Texto", false, false);
            AgregarCampo("CodPostal", "Texto", false, false);
            AgregarCampo("Localidad", "Texto", false, false);
            AgregarCampo("NIF", "Texto", false, false);
            AgregarCampo("Activo", "Bool", false, false);
            Name = "FrmCliente";
        }
    }
}
