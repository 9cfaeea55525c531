/*
 * Reads the source record from the grid's focused row, fills the read-only origin labels, proposes
 * a destination id and model, and leaves the new name for the user to type. The constructor stores
 * the shared DataSet, adapter, table name and grid view, and captures the focused row handle and
 * its IdModeloBalanza. Load translates every label before filling the fields. On accept, the
 * chosen model value decides which editor is built, and the shared data objects are passed to it
 * unchanged. FrmAltaConfiguracion supplies the model list, the new id and the validation.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using GarbeLor;
using SolmeZo;

namespace Mantenimientos.ParametrosConfiguracion
{

    public partial class FrmCopiaConfiguracion : GarbeLor.OtherControls.Form
    {
        private string sOperacion;
        private DataSet ds;
        private DbDataAdapter da;
        private string sTabla;
        /// <summary>
        /// Row handle captured once in the constructor, so CargarPantalla reads the same row even
        /// if the grid focus changes later.
        /// </summary>
        private int iFilaActual;
        private DevExpress.XtraGrid.Views.Grid.GridView vista;
        /// <summary>
        /// Model of the source row, kept as text and converted to an int only when it preselects
        /// the combo.
        /// </summary>
        private string sTipoBalanza;




        //==============================INICIALIZAR

        public FrmCopiaConfiguracion(string sOperacion_, DataSet ds_, DbDataAdapter da_, string sTabla_, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
        {
            InitializeComponent();
            sOperacion = sOperacion_;
            ds = ds_;
            da = da_;
            sTabla = sTabla_;
            vista = grvDatos;
            iFilaActual = grvDatos.FocusedRowHandle;
            DataRow dRow = grvDatos.GetDataRow(iFilaActual);
            sTipoBalanza = Convert.ToString(dRow["IdModeloBalanza"]);

        }

        //*****************************************
        private void TraducirPantalla()
        {
            try
            {
                // sOperacion is itself a translation key, and its translated text is shown in
                // capitals.
                lblOperacionRegistro.Text = AccesoMensajes.ObtenerTraduccion(sOperacion).ToUpper();

                lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Titulo");
                lblOrigen.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Origen");


                lblIdConfiguracionOrigen.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_IdConfiguracion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                lblNombreConfiguracionOrigen.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_NombreConfiguracion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                lblBalanzaOrigen.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_IdModeloBalanza") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

                lblDestino.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Destino");

                lblIdConfiguracion.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_IdConfiguracion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                lblNombreConfiguracion.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_NombreConfiguracion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                lblBalanza.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_IdModeloBalanza") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            }
            catch (Exception e)
            {
                // Rethrown so FrmCopiaConfiguracion_Load shows the message in its own handler.
                throw e;
            }
        }

        //**********************************************


        private void CargarPantalla()
        {
            try
            {
                DataRow dRow = vista.GetDataRow(iFilaActual);
                int iIdConfiguracion;
                // If IdConfiguracion cannot be parsed, iIdConfiguracion stays 0 and the origin
                // label shows "0".
                int.TryParse(Convert.ToString(dRow["IdConfiguracion"]), out iIdConfiguracion);
                string sNombreConfiguracion = Convert.ToString(dRow["NombreConfiguracion"]);

                FrmAltaConfiguracion.CargarModelosBalanza(cboModeloBalanza);


                // A non-numeric model value throws here, and Load reports the error in a message
                // box.
                cboModeloBalanza.SelectedValue = Convert.ToInt32(sTipoBalanza);
                // The destination id is only proposed; the user can overwrite it, within the
                // six-digit limit and the digit filter below.
                txtIdConfiguracion.Text = Convert.ToString(FrmAltaConfiguracion.ObtenerNuevoIdConfiguracion());

                txtIdConfiguracionOrigen.Text = iIdConfiguracion.ToString();
                txtNombreConfiguracionOrigen.Text = sNombreConfiguracion;
                // Copies the combo's display text, so it must run after the selection is made. If
                // the source model is not in the list, the text stays whatever the combo shows
                // with no match.
                cboModeloBalanzaOrigen.Text = cboModeloBalanza.Text;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void FrmCopiaConfiguracion_Load(object sender, EventArgs e)
        {
            try
            {
                // Translation runs first, so that if loading fails the labels are already in the
                // user's language.
                TraducirPantalla();
                CargarPantalla();
            }
            catch (Exception err)
            {
                CustomMessageBox.Show(err.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens unless validation passes; any error display through the
                // ErrorProvider is left to ValidarDatos.
                if (FrmAltaConfiguracion.ValidarDatos(error, txtIdConfiguracion, cboModeloBalanza))
                {
                    int iModeloBalanza;
                    // If the selected value cannot be parsed, iModeloBalanza becomes 0, which
                    // falls to the default case.
                    int.TryParse(Convert.ToString(cboModeloBalanza.SelectedValue), out iModeloBalanza);

                    // Each model value maps to its own editor. For example, selecting the item
                    // whose value is 20 builds FrmConfiguracionParametrosH with the new id, the
                    // typed name and "20".
                    switch (iModeloBalanza)
                    {
                        // Balanza ML
                        case 1:
                            FrmConfiguracionL frmAL = new FrmConfiguracionL(sOperacion, ds, da, sTabla, vista, txtIdConfiguracion.Text, txtNombreConfiguracion.Text,
                                                                    Convert.ToString(cboModeloBalanza.SelectedValue));
                            // This dialog is closed before the editor is shown modally, and the
                            // editor is disposed once its ShowDialog returns.
                            this.Close();
                            frmAL.ShowDialog();
                            frmAL.Dispose();
                            break;

                        // Balanza H
                        case 20:
                            FrmConfiguracionParametrosH frmH = new FrmConfiguracionParametrosH(sOperacion, ds, da, sTabla, vista, txtIdConfiguracion.Text, txtNombreConfiguracion.Text,
                                                                    Convert.ToString(cboModeloBalanza.SelectedValue));
                            this.Close();
                            frmH.ShowDialog();
                            frmH.Dispose();
                            break;

                        // Balanza D900
                        case 40:
                            FrmConfiguracionParametrosD900 frmD900 = new FrmConfiguracionParametrosD900(sOperacion, ds, da, sTabla, vista, txtIdConfiguracion.Text, txtNombreConfiguracion.Text,
                                                                    Convert.ToString(cboModeloBalanza.SelectedValue));
                            this.Close();
                            frmD900.ShowDialog();
                            frmD900.Dispose();
                            break;


                        // For any other model nothing is opened and this dialog stays on screen.
                        default:
                            break;
                    }

                }
            }
            catch (Exception err)
            {
                CustomMessageBox.Show(err.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception err)
            {
                CustomMessageBox.Show(err.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lblTitulo_MouseMove(object sender, MouseEventArgs e)      //  Para poder mover el titulo
        {
            // Only a left-button drag over the title moves the borderless-control window, through
            // MoverFormulario with this form's handle.
            if (e.Button == MouseButtons.Left)
            {
                SolmeZo.FuncionesComunes.MoverFormulario(this.Handle);
            }
        }

        //===================================================

        private void FrmCopiaConfiguracion_MouseMove(object sender, MouseEventArgs e)      //  Para poder mover la pantalla por cualquier sitio
        {
            if (e.Button == MouseButtons.Left)
            {
                SolmeZo.FuncionesComunes.MoverFormulario(this.Handle);
            }
        }

        private void txtIdConfiguracion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is let through so typed digits can still be erased.
            if (e.KeyChar != (char)Keys.Back) //  Para poder borrar lo q está escrito
            {
                TextBox TxtSender = (TextBox)sender;
                int iNumero = 0;
                // Each key is parsed as a one-character string. For example, '7' parses and is
                // kept, while 'a' or '-' fail to parse.
                if (int.TryParse(Convert.ToString(e.KeyChar), out iNumero) == false)
                {
                    // Setting KeyChar to '\0' discards the key, so only digits reach the box.
                    e.KeyChar = '\0';
                }
            }
        }

    }  //.Fin Clase
}  //.Fin NameSpace
