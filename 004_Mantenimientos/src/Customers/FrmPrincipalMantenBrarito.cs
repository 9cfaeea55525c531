/*
 * Adapts the inherited maintenance main window for one chain. On load it swaps the software
 * picture, removes both banner background images and paints the top and bottom panels one solid
 * blue. When an action is requested, the base class handles it first. For the item and template
 * actions, this class then stores a new detail editing form in the inherited formulario field,
 * reading only the current company's rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos.Customers
{
    public partial class FrmPrincipalMantenBrarito : Mantenimientos.frmPrincipalManten 
    {
        public FrmPrincipalMantenBrarito(string menupantalla, bool cerrarAlSalir_) : base(menupantalla, cerrarAlSalir_)
        {
            InitializeComponent();
        }

        private void FrmPrincipalMantenBrarito_Load(object sender, EventArgs e)
        {
            picSoftware.Image = Mantenimientos.Properties.Resources.NombreDFS;
            // The background images are cleared because an image is drawn over BackColor and would
            // hide the solid colour set below.
            this.pnlArriba.BackgroundImage = null;
            this.pnlAbajo.BackgroundImage = null;

            pnlArriba.BackColor = Color.FromArgb(0, 78, 142);
            pnlAbajo.BackColor = Color.FromArgb(0, 78, 142);
        }

        public override void CargarFormulario(string saccion, string tagFormulario)
        {
            // The base version runs for every action. Action names other than the two below leave
            // formulario as the base call left it.
            base.CargarFormulario(saccion, tagFormulario);

            switch (saccion)
            {
                case "frmArticulo":
                        // Rows are limited to Globales.IdEmpresa and ordered by IdArticulo.
                        // CommandBuilder is then turned off through a cast, because formulario is
                        // held as the base type.
                        formulario = new FrmDetalleMantenBrarito("Select dat_articulo.* from dat_articulo " +
                        "WHERE dat_articulo.IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " order by dat_articulo.IdArticulo", "dat_articulo", saccion);
                        ((FrmDetalleMantenBrarito)formulario).CommandBuilder = false;
                    break;
                case "FrmEditarPlantillas":
                        formulario = new FrmDetalleMantenBrarito("select * from dat_plantilla where IdEmpresa=" + GarbeLor.Globales.IdEmpresa + ";", "dat_plantilla", saccion);
                        ((frmDetalleManten)formulario).CommandBuilder = false;
                    break;
            }
        }
        
    }
}
