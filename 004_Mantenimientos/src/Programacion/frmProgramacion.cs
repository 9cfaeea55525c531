/*
 * Menu form that sends the user to the communications, listings or backup screens. The full
 * constructor hands the dataset, adapter, table name and grid to the frmHijoDetalle base. It then
 * hides the base's record buttons and operation panel, keeping only the button panel. Each menu
 * button builds its child form in "Alta" mode from those same base fields, closes this menu and
 * shows the child modally. Afterwards it copies the child's acceptance flag into
 * AceptarCorrectoProg, which the opener can read after the menu closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SolmeZo;
using GarbeLor;

namespace Mantenimientos.Programacion
{
    public partial class frmProgramacion : SolmeZo.frmHijoDetalle
    {
        #region Variables
        
        /// <summary>
        /// Starts false and stays false when the user leaves through Cancel, since only the menu
        /// button handlers assign it.
        /// </summary>
        private bool aceptarCorrectoProg = false;

        #endregion Variables


        #region Constructores

        /// <summary>
        /// Leaves the base buttons visible; only the full constructor hides them.
        /// </summary>
        public frmProgramacion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Este constructor contiene los parámetros necesarios para llamar a la clase base
        /// </summary>
        /// <param name="Operacion"></param>
        /// <param name="ds"></param>
        /// <param name="da"></param>
        /// <param name="tabla"></param>
        /// <param name="grvDatos"></param>
        public frmProgramacion(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
            btnAceptar.Visible = false;
            btnDown.Visible = false;
            btnTeclado.Visible = false;
            btnUp.Visible = false;
            lblSeparacion1.Visible = false;
            lblSeparacion2.Visible = false;
            pnlBotonesHijoDetalle.Visible = true;
            panelOperacion.Visible = false;
        }
  

        #endregion Constructores

        #region Propiedades

        /// <summary>
        /// Al abandonar el formulario.
        /// </summary>
        public bool AceptarCorrectoProg
        {
            get { return aceptarCorrectoProg; }
            set { aceptarCorrectoProg = value; }
        }

        #endregion Propiedades
        #region Events


        private void btnComunicaciones_Click(object sender, EventArgs e)
        {
            // The child is created before Close so that it receives this form's dsPantalla,
            // daPantalla, tablaPantalla and grvDatos. ShowDialog then blocks until the child
            // closes, and only after that is the child's result read.
            FrmProgramacionComs frmComs = new FrmProgramacionComs("Alta", this.dsPantalla, this.daPantalla, this.tablaPantalla, this.grvDatos);
            this.Close();
             
            frmComs.ShowDialog(this);
            this.aceptarCorrectoProg = frmComs.AceptarCorrectoComs;
            frmComs.Dispose();
        }

        private void btnListados_Click(object sender, EventArgs e)
        {
            Programacion.FrmProgramacionListados frmList = new FrmProgramacionListados("Alta", this.dsPantalla, this.daPantalla, this.tablaPantalla, this.grvDatos);
            this.Close();
            frmList.ShowDialog(this);
            this.aceptarCorrectoProg = frmList.AceptarCorrectoListados;
            frmList.Dispose();

        }
        private void btnBackUp_Click(object sender, EventArgs e)
        {
            Programacion.FrmProgramacionBackUp frmList = new FrmProgramacionBackUp("Alta", this.dsPantalla, this.daPantalla, this.tablaPantalla, this.grvDatos);
            this.Close();
            frmList.ShowDialog(this);
            this.aceptarCorrectoProg = frmList.AceptarCorrectoListados;
            frmList.Dispose();

        }
        /// <summary>
        /// Botón cancelar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void bCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmProgramacion_Load(object sender, EventArgs e)
        {
                // The texts are set on load, so the translated labels replace the designer's
                // default texts before the form appears.
                TraducirPantalla();
        }

        /// <summary>
        /// Traducción de los controles y ventanas de la pantalla.
        /// </summary>
        override public void TraducirPantalla()
        {
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("mnuProgramaciones");
            btnComunicaciones.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_Titulo");
            btnListados.Text = AccesoMensajes.ObtenerTraduccion("listados");
            btnBackUp.Text = AccesoMensajes.ObtenerTraduccion("BackUp");
            // The operation label always shows the translated "Alta", the mode in which every
            // child screen is opened.
            lblOperacionRegistro.Text = AccesoMensajes.ObtenerTraduccion("Alta");
        }

        #endregion Events
    }
}
