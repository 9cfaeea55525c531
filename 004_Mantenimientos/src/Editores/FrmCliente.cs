/*
 * Editor of a customer (dat_cliente): code, names, address, tax number, phone and whether it is
 * active. Customers go to the scales from the grid's send action, so no queue row is written here.
 * Below the fields, the customer's offers (Ofertas over dat_tarifa_cliente): loaded for the row
 * shown, saved with the customer (a new or copied customer gets them under its own code) and
 * removed with it.
 */
using System.Data;
using System.Data.Common;

namespace Mantenimientos
{
    public class FrmCliente : EditorTabla
    {
        private Ofertas ofertas;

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
            ofertas = new Ofertas { Name = "ofertas", Tabla = "dat_cliente", Location = new System.Drawing.Point(22, 100 + campos.Count * 34) };
            Controls.Add(ofertas);
            ClientSize = new System.Drawing.Size(System.Math.Max(ClientSize.Width, ofertas.Right + 22), ofertas.Bottom + 150);
            Name = "FrmCliente";
        }

        public override void VincularDatos()
        {
            base.VincularDatos();
            ofertas.CargarDatos(bmb);
        }

        /// <summary>Tras posicionar: las ofertas del cliente mostrado (el original en Copiar).</summary>
        public override void CalcularDatos()
        {
            base.CalcularDatos();
            if (OperacionPantalla != "Alta" && OperacionPantalla != "Filtro")
                ofertas.CargarOfertasDestino(System.Convert.ToInt32(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdCliente"]));
        }

        public override void OtrasInserciones()
        {
            base.OtrasInserciones();
            ofertas.IdDestino = System.Convert.ToInt32(CampoClave.Control.Text);
            ofertas.OtrasInserciones();
        }

        public override void OtrasActualizaciones()
        {
            base.OtrasActualizaciones();
            ofertas.OtrasActualizaciones();
        }

        public override void OtrosBorrados()
        {
            base.OtrosBorrados();
            ofertas.OtrosBorrados();
        }
    }
}
