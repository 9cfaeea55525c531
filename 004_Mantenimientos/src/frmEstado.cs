/*
 * Maintains the current company's dat_estado rows through hooks that the frmHijoDetalle base class
 * declares, with the OperacionPantalla mode choosing what each hook does. In Filtro mode the two
 * boxes stay unbound, and their text becomes a search condition. In Alta or Copiar the next code
 * is proposed, then checked for duplicates before saving. In Modificacion the code box is locked,
 * and in Baja a delete is refused while salespeople still reference the state. All database checks
 * run scalar SQL scoped by Globales.IdEmpresa.
 */
using System;
using System.Windows.Forms;
using GarbeLor;
using SolmeZo;
using System.Data.Common;

namespace Mantenimientos
{
    public partial class frmEstado : frmHijoDetalle
    {
        #region Constructor

        public frmEstado()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base receives the operation mode, dataset, adapter and table name, plus the position
        /// of the row to edit; the next constructor takes the grid view instead.
        /// </summary>
        public frmEstado(String Operacion, System.Data.DataSet ds, DbDataAdapter da, String tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }

        public frmEstado(String Operacion, System.Data.DataSet ds, DbDataAdapter da, String tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
        }

        #endregion

        #region PantallaMetodos

        /// <summary>
        /// Label texts come from translation keys built as the table name plus a suffix, with the
        /// translated colon appended. For example, the key for the code label is tablaPantalla +
        /// "_IdEstado".
        /// </summary>
        public override void TraducirPantalla()
        {
            //Controles de la cabecera
            base.TraducirPantalla();
            //Se traduce la etiqueta titulo
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
            lblIdEstado.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdEstado") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblNombreEstado.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreEstado") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        /// <summary>
        /// The BindingSource follows the current row of the screen's table, so edits in the boxes
        /// go straight into dsPantalla.
        /// </summary>
        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            // In Filtro mode the boxes are left unbound, so what the user types stays as search
            // criteria for ObtenerSelect and is never written into the dataset.
            if (OperacionPantalla != "Filtro")
            {
                txtIdEstado.DataBindings.Add("Text", bmb, "IdEstado");
                txtNombreEstado.DataBindings.Add("Text", bmb, "NombreEstado");
            }
        }

        /// <summary>
        /// Builds a filter from the non-empty boxes and joins their ConstruirLike conditions with
        /// AND. The code is matched as "Numero" and the name as "Texto". For example, code 3 and
        /// name "Ma" give the code condition AND the name condition. When both boxes are empty, an
        /// empty string is returned.
        /// </summary>
        public override string ObtenerSelect()
        {
            string cadena = string.Empty;

            if (!string.IsNullOrEmpty(txtIdEstado.Text))
            {
                if (string.IsNullOrEmpty(cadena))
                {
                    cadena = ConstruirLike("IdEstado", txtIdEstado.Text, "Numero");
                }
                else
                {
                    if (ConstruirLike("IdEstado", txtIdEstado.Text, "Numero") != string.Empty)
                    {
                        cadena = cadena + " AND " + ConstruirLike("IdEstado", txtIdEstado.Text, "Numero");
                    }
                }
            }

            if (!string.IsNullOrEmpty(txtNombreEstado.Text))
            {
                if (string.IsNullOrEmpty(cadena))
                {
                    cadena = ConstruirLike("NombreEstado", txtNombreEstado.Text, "Texto");
                }
                else
                {
                    cadena = cadena + " AND " + ConstruirLike("NombreEstado", txtNombreEstado.Text, "Texto");
                }
            }

            return cadena;

        }

        /// <summary>
        /// Returns false at the first failing rule and focuses the offending box. Only one problem
        /// is reported per call, because the checks are nested.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool Valido = true;
            try
            {
                String mensajeError = string.Empty;
                // Clears icons left from an earlier attempt, so only the current problem is
                // marked.
                error.SetError(this.txtIdEstado, String.Empty);
                error.SetError(this.txtNombreEstado, String.Empty);
               
                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                        //si el campo es Obligatorio y esta vacio
                        if (String.IsNullOrEmpty(txtIdEstado.Text))
                        {
                            mensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdEstado, mensajeError);
                            // The error icon keeps the short "required" text, while the message
                            // box gets the longer text with "[]" replaced by the translated field
                            // name.
                            mensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_estado_IdEstado"));
                            txtIdEstado.Focus();
                            Valido = false;
                        }
                        else
                        {
                            //Vamos a comprobar que no exista uno con el mismo código
                           
                            String strSQL = "SELECT count(1) FROM dat_estado WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdEstado='" + EscaparTexto(txtIdEstado.Text) + "'";
                            if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, strSQL).ToString()) > 0)
                            {
                                mensajeError = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(txtIdEstado, mensajeError);
                                txtIdEstado.Focus();
                                Valido = false;
                            }
                            else
                            {
                                // The name is checked only after the code has passed both the
                                // required and the duplicate tests.
                                if (String.IsNullOrEmpty(txtNombreEstado.Text))
                                {
                                    mensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                    error.SetError(txtNombreEstado, mensajeError);
                                    mensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_estado_NombreEstado"));
                                    txtNombreEstado.Focus();
                                    Valido = false;                                    
                                }
                            }
                        }
                        break;

                    // There is no duplicate check here, because BloquearClaves disables the code
                    // box in this mode and the key cannot change.
                    case "Modificacion":
                        //si el campo es Obligatorio y esta vacio, lo que usaremos para modificar será el iD
                        if (String.IsNullOrEmpty(txtIdEstado.Text))
                        {
                            mensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdEstado, mensajeError);
                            mensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_estado_IdEstado"));
                            txtIdEstado.Focus();
                            Valido = false;
                        }
                        else
                        {
                            if (String.IsNullOrEmpty(txtNombreEstado.Text))
                            {
                                mensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(txtNombreEstado, mensajeError);
                                mensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_estado_NombreEstado"));
                                txtNombreEstado.Focus();
                                Valido = false;
                            }
                        }
                        break;

                    case "Baja":
                        //Primero se busca en las tablas que dependas del dato
                        String strSQL2 = string.Empty;

                        TablasDependientes = string.Empty;

                        if (Valido)
                        {
                            // Counts the company's salespeople that use this state. Rows that are
                            // marked modified with operation 'B' are left out of the count.
                            strSQL2 = "SELECT count(1) FROM dat_vendedor WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdEstado='" + EscaparTexto(txtIdEstado.Text) + "'";
                            if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, strSQL2).ToString()) > 0)
                            {
                                // Each blocking table adds its own "\r - " line with a translated
                                // title, so the warning lists every dependency found.
                                TablasDependientes = TablasDependientes + "\r - " + AccesoMensajes.ObtenerTraduccion("dat_vendedo_Titulo");
                                Valido = false;
                            }
                        }
                
                        // A blocked delete leaves mensajeError empty, so the user sees only this
                        // warning and not the error box below.
                        if (!Valido)
                        {
                            CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("existenDatosDependientes") + TablasDependientes,AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;

                }

                // A single error box is shown only when a message was set in the Alta, Copiar or
                // Modificacion branches.
                if (!String.IsNullOrEmpty(mensajeError))
                {
                    CustomMessageBox.Show(mensajeError, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            return Valido;
        }

        /// <summary>
        /// A null input is returned unchanged. Otherwise each backslash becomes two, and each
        /// single quote becomes two quotes, in that order; for example, O'Ri\o becomes O''Ri\\o.
        /// </summary>
        private static string EscaparTexto(string texto)
        {
            if (texto == null)
            {
                return texto;
            }
            return texto.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Removes the same two error icons that ValidarDatos clears at its start.
        /// </summary>
        public override void vaciarErrores()
        {
            error.SetError(this.txtIdEstado, String.Empty);
            error.SetError(this.txtNombreEstado, String.Empty);
        }

        /// <summary>
        /// Proposes a code only for new or copied rows. Other modes keep the code already bound
        /// from the row.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                String Operacion;

                Operacion = OperacionPantalla;
                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                        // Takes the highest existing code of this company, so the proposal is that
                        // value plus one.
                        String StrSql = "SELECT MAX(IdEstado) FROM dat_estado where IdEmpresa = " + Globales.IdEmpresa;

                        int IdECO;

                        // When the query's result text is empty, which is the case when the
                        // company has no states, numbering starts at 1. Otherwise a maximum of 7
                        // gives 8.
                        if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, StrSql).ToString() == string.Empty)
                        {
                            IdECO = 1;
                        }
                        else
                        {
                            IdECO = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, StrSql).ToString());
                            IdECO = IdECO + 1;
                        }
                        // Writing the Text property also updates the bound row, because
                        // VincularDatos has already bound this box in these modes.
                        txtIdEstado.Text = IdECO.ToString();
                        break;
                }

            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only Modificacion locks the key, so a saved row cannot be given a new code. Every other
        /// mode leaves the box editable.
        /// </summary>
        public override void BloquearClaves()
        {
            String Operacion;

            Operacion = OperacionPantalla;
            switch (Operacion)
            {
                case "Modificacion":
                    txtIdEstado.Enabled = false;
                    break;
            }

        }

        #endregion

        #region ControlEventos


        private void frmNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '.') || (e.KeyChar == ','))
            {
                e.KeyChar = separadorDecimal;
            }
        }

        /// <summary>
        /// The designer wires this to txtIdEstado's KeyPress event. It passes the event to the
        /// shared Saco handler, so the numeric key handling is kept in one place.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }
        #endregion        
    }
}
