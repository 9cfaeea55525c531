/*
 * A Windows Forms detail screen that keeps one tare record, its code and its weight, in the table
 * named by tablaPantalla inside dsPantalla. It overrides the hooks of frmHijoDetalle for binding,
 * filtering, validation, code assignment, building the insert command and writing follow-up rows.
 * The two editors, txtIdTara and txeTara, are the shared state: VincularDatos binds them to the
 * current row, CalcularDatos fills the code, ValidarDatos checks them, and CargaInsertCommand and
 * the Otras/Otros methods read their text. Every insert, update or delete also writes one
 * dat_taras_t_b row per qualifying scale in dat_balanza.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using SolmeZo;

namespace Mantenimientos
{
    /// <summary>
    /// Every constructor passes its arguments unchanged to frmHijoDetalle and then builds the
    /// controls with InitializeComponent.
    /// </summary>
    public class FrmTaras : frmHijoDetalle
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblIdTara;
        /// <summary>
        /// Created disabled in InitializeComponent, so its value comes from binding or from
        /// CalcularDatos, not from typing.
        /// </summary>
        private System.Windows.Forms.TextBox txtIdTara;
        private System.Windows.Forms.Label lblTara;
        /// <summary>
        /// Numeric mask "#0.000" allows a weight with up to three decimals.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txeTara;

        #region Constructores

        /// <summary>
        /// Runs only InitializeComponent, so no dataset, adapter or table is set.
        /// </summary>
        public FrmTaras()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// filaActual is the index of the current row, handed to the base class.
        /// </summary>
        public FrmTaras(string Operacion, DataSet ds, DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Same as the previous constructor, but the base receives the grid view instead of a row
        /// index.
        /// </summary>
        public FrmTaras(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        #endregion

        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            // Translation keys are built from the table name, so with tablaPantalla "dat_taras"
            // the title key is "dat_taras_Titulo".
            this.lblTitulo.Text = global::GarbeLor.AccesoMensajes.ObtenerTraduccion( this.tablaPantalla + "_Titulo");
            // The label text is the translated field name followed by the translated "dosPuntos"
            // suffix.
            this.lblIdTara.Text = global::GarbeLor.AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_IdTara") + global::GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTara.Text = global::GarbeLor.AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Tara") + global::GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        #region Metodos Heredados

        /// <summary>
        /// Vincula los Datos entre el DataSet y los controles desde la aplicacion
        /// </summary>
        public override void VincularDatos()
        {
            // Each call adds new bindings to the controls, and WinForms rejects a second binding
            // on the same Text property, so this must run once per form.
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;            

            txtIdTara.DataBindings.Add("Text", bmb, "IdTara");
            // Set before binding the tare editor, so rows created afterwards start with 0 for Tara
            // instead of DBNull.
            dsPantalla.Tables[tablaPantalla].Columns["Tara"].DefaultValue = "0";
            txeTara.DataBindings.Add("Text", bmb, "Tara");
        }

        /// <summary>
        /// Obtiene el Filtro de datos de la pantalla.
        /// </summary>
        /// <returns>
        /// Contenido del Filtro como String
        /// </returns>
        public override string ObtenerSelect()
        {
            //Inicializando Variables
            string select = string.Empty;

            // Conditions are added only for non-empty controls and joined with AND, and both
            // controls empty give an empty filter. For example, only IdTara "5" gives just the
            // IdTara condition, while both filled give "<IdTara condition> AND <Tara condition>".
            if (!string.IsNullOrEmpty(txtIdTara.Text))
            {
                // select is still empty at this point, so the else branch can never run for the
                // first field.
                if (string.IsNullOrEmpty(select))
                {
                    select = this.ConstruirLike("IdTara", txtIdTara.Text, "Numero");
                }
                else if (this.ConstruirLike("IdTara", txtIdTara.Text, "Numero") != string.Empty)
                {
                    select += " AND " + this.ConstruirLike("IdTara", txtIdTara.Text, "Numero");
                }
            }
            if (!string.IsNullOrEmpty(txeTara.Text))
            {
                if (string.IsNullOrEmpty(select))
                {
                    select = this.ConstruirLike("Tara", txeTara.Text, "Numero");
                }
                else if (this.ConstruirLike("Tara", txeTara.Text, "Numero") != string.Empty)
                {
                    select += " AND " + this.ConstruirLike("Tara", txeTara.Text, "Numero");
                }
            }
            return select;
        }

        /// <summary>
        /// Valida los Datos antes de Guardar
        /// </summary>
        /// <param name="Operacion"> Alta, Baja o Modificacion </param>
        /// <returns>Si son validos o no</returns>
        public override bool ValidarDatos(string Operacion)
        {
            //Inicializando Variables
            bool ok = true;
            try
            {
                string mensaje = string.Empty;
                // Markers from an earlier attempt are cleared first, so only the failure found now
                // is shown.
                error.SetError(this.txtIdTara, string.Empty);
                error.SetError(this.txeTara, string.Empty);

                // Operations other than "Alta" and "Modificacion", such as a deletion, pass with
                // no checks and return true.
                switch (Operacion)
                {
                    case "Alta":
                        // For a new record the checks run in order: code present, code not already
                        // loaded, tare present. The first failure stops the rest, so only one
                        // message appears.
                        if (string.IsNullOrEmpty(this.txtIdTara.Text))
                        {
                            // mensaje first holds the short text for the error icon, then is
                            // overwritten with the full sentence for the message box, where "[]"
                            // is replaced by the field name.
                            mensaje = global::GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(this.txtIdTara, mensaje);
                            mensaje = global::GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", global::GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_taras_IdTara"));
                            this.txtIdTara.Focus();
                            ok = false;
                        }
                        else
                        {
                            // The duplicate search uses only the rows loaded in dsPantalla, with a
                            // filter such as "IdTara =7", not the database.
                            string filtro = "IdTara =" + this.txtIdTara.Text;
                            if (dsPantalla.Tables[tablaPantalla].Select(filtro).Length != 0)
                            {
                                mensaje = global::GarbeLor.AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                this.error.SetError(this.txtIdTara, mensaje);
                                this.txtIdTara.Focus();

                                ok = false;
                            }
                            else if (string.IsNullOrEmpty(this.txeTara.Text))
                            {
                                mensaje = global::GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(this.txeTara, mensaje);
                                mensaje = global::GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", global::GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_taras_Tara"));
                                this.txeTara.Focus();
                                ok = false;
                            }                            
                        }                        
                        break;
                    // An edit keeps its existing code, so there is no duplicate check here.
                    case "Modificacion":
                        if (string.IsNullOrEmpty(this.txtIdTara.Text))
                        {
                            mensaje = global::GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(this.txtIdTara, mensaje);
                            mensaje = global::GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", global::GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_taras_IdTara"));
                            this.txtIdTara.Focus();
                            ok = false;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(this.txeTara.Text))
                            {
                                mensaje = global::GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(this.txeTara, mensaje);
                                mensaje = global::GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", global::GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_taras_Tara"));
                                this.txeTara.Focus();
                                ok = false;
                            }
                        }
                        break;
                }

                // A message box appears only when some check set mensaje, including the duplicate
                // case.
                if (!string.IsNullOrEmpty(mensaje))
                {
                            GarbeLor.CustomMessageBox.Show(mensaje, global::GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            catch(AbrirConexionException ex)
            {
                // Only AbrirConexionException is caught and it is thrown again, so every exception
                // reaches the caller.
                throw ex;
            }

            return ok;
        }

        /// <summary>
        /// Vacia los controles de error
        /// </summary>
        public override void vaciarErrores()
        {
            error.SetError(this.txtIdTara, string.Empty);
            error.SetError(this.txeTara, string.Empty);
        }

        /// <summary>
        /// Maneja los cálculos específicos de la pantalla
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                string Operacion = OperacionPantalla;
                // Only new or copied records get a code. An edit keeps the code it already has.
                if (Operacion == "Alta" || Operacion=="Copiar")
                {
                        // Codes are read from dat_taras in the database, so codes in rows that are
                        // not loaded also count as taken.
                        DataTable dtIdTara = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT DISTINCT(IdTara) FROM dat_taras").Tables[0];                        
                        int IdTara = -1;
                        // Finds the lowest free code. With codes 1, 2 and 4 taken, j=1 and j=2
                        // match, j=3 does not, so IdTara becomes 3. If all 99 are taken, IdTara
                        // stays -1.
                        for (int j = 1; j <= 99; j++)
                        {
                            //Busca si en el datatable está definido el código j. Si no, asignamos IdTara a j y salimos del bucle
                            //El Id de la Tara es de 1 a 99
                            if (dtIdTara.Select("IdTara=" + j).Length == 0)
                            {
                                IdTara = j;
                                break;
                            }
                        }
                        // The text is written before the check below, so with no free code the
                        // control shows "-1" when the exception is thrown.
                        this.txtIdTara.Text = Convert.ToString(IdTara);

                    //Si tenemos una IdTara negativa quiere decir que no quedan codigos libres.
                    if (IdTara < 0)
                    {
                        // Tells the caller that codes 1 to 99 are all in use.
                        throw new SinCodigosLibresException();
                    }
                }
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Carga el DataAdapter de la pantalla con el Insert
        /// </summary>
        /// <param name="daPantalla">DataAdapter de la pantalla</param>
        public override void CargaInsertCommand(DbDataAdapter daPantalla)
        {
            // Named "?" placeholders are passed through AdaptarSentenciaProveedor before the
            // command is created from the query.
            string Query = "INSERT INTO dat_taras "+
                           "( IdTara, Tara, IdEmpresa, Modificado, Operacion, Usuario ) "+
                           "VALUES "+
                           "( ?IdTara, ?Tara, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario);";
            Query = AccesoDatosGenerico.AdaptarSentenciaProveedor(Query);

            IDbCommand cmdInsertarRegistro = null;

            cmdInsertarRegistro = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, Query);
            AccesoDatosGenerico.LimpiarParametros(cmdInsertarRegistro);
            // Parameter values are taken from the controls when this method runs, not from the
            // bound row, so the controls must already hold the final values.
            AccesoDatosGenerico.AddParametro(cmdInsertarRegistro, "IdTara", this.txtIdTara.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(cmdInsertarRegistro, "Tara", this.txeTara.Text, DbType.Decimal);
            AccesoDatosGenerico.AddParametro(cmdInsertarRegistro, "IdEmpresa", this.lblIdEmpresa.Text);
            // The new row is stored with Modificado "1" and the operation and user shown in the
            // inherited labels.
            AccesoDatosGenerico.AddParametro(cmdInsertarRegistro, "Modificado", "1", DbType.String);
            AccesoDatosGenerico.AddParametro(cmdInsertarRegistro, "Operacion", this.lblOperacion.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(cmdInsertarRegistro, "Usuario", this.lblNombreUsuario.Text, DbType.String);

            AccesoDatosGenerico.AsignarInsertCommand(daPantalla, cmdInsertarRegistro);
        }
        /// <summary>
        /// Funcion que permite actualizar cualquier tabla que no este vinculada a la dat_taras
        /// </summary>
        public override void OtrasInserciones()
        {
            try
            {
                // INSERT ... SELECT writes one row per scale in dat_balanza whose Modificado is 0,
                // or is 1 with Operacion other than 'B'. Each row holds the tare code, company,
                // store, scale, '1', 'A', user and current time. For example, 3 stores with 2 such
                // scales each give 6 rows. No column list is given, so values go in by the column
                // order of dat_taras_t_b.
                string sqlTarasT = string.Empty;
                //insertamos en la tabla dat_Taras_t_b cada uno de los registros de la balanza
                sqlTarasT = "INSERT INTO dat_taras_t_b SELECT '" + this.txtIdTara.Text +
                                                    "', '" + GarbeLor.Globales.IdEmpresa +
                                                    "', IdTienda" + 
                                                    ", IdBalanza" +
                                                    ", '1', 'A', '" + EscaparTexto(GarbeLor.Globales.UsuarioActual.NombreUsuario) +
                                                    "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') ON DUPLICATE KEY UPDATE " +
                            " Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                // If a row with the same key already exists, ON DUPLICATE KEY UPDATE changes only
                // its Operacion, Modificado and TimeStamp, and leaves the stored user as it was.
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sqlTarasT);
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }            
        }

        /// <summary>
        /// Runs the same statement as OtrasInserciones with operation 'A', so an edit queues the
        /// tare again for every qualifying scale.
        /// </summary>
        public override void OtrasActualizaciones()
        {
             string sqlTarasT = string.Empty;
            //insertamos en la tabla dat_Taras_t_b cada uno de los registros de la balanza
            sqlTarasT = "INSERT INTO dat_taras_t_b SELECT '" + this.txtIdTara.Text +
                                                "', '" + GarbeLor.Globales.IdEmpresa +
                                                "', IdTienda" + 
                                                ", IdBalanza" +
                                                ", '1', 'A', '" + EscaparTexto(GarbeLor.Globales.UsuarioActual.NombreUsuario) +
                                                "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') ON DUPLICATE KEY UPDATE " +
                            " Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sqlTarasT);
        }
    /// <summary>
    /// Función que permite actualizar aquellas tablas que no esten vinculadas a la tabla dat_Tara
    /// </summary>
        public override void OtrosBorrados()
        {
            try
            {
                // Same per-scale statement with operation 'B', so existing queue rows for this
                // code are turned into deletions. txtIdTara must still hold the deleted record's
                // code when this runs.
                string sqlTarasT = string.Empty;
                //insertamos en la tabla dat_Taras_t_b cada uno de los registros de la balanza
                sqlTarasT = "INSERT INTO dat_taras_t_b SELECT '" + this.txtIdTara.Text +
                                                    "', '" + GarbeLor.Globales.IdEmpresa +
                                                    "', IdTienda" + 
                                                    ", IdBalanza" +
                                                    ", '1', 'B', '" + EscaparTexto(GarbeLor.Globales.UsuarioActual.NombreUsuario) +
                                                    "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') ON DUPLICATE KEY UPDATE " +
                                    " Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sqlTarasT);
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            
        }

        #endregion

        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses on txtIdTara are handed unchanged to Saco.ctrlNumerico_KeyPress.
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        private void ctrlNumerico_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Value changes in txeTara are handed unchanged to
            // Saco.ctrlNumerico_EditValueChanging.
            Saco.ctrlNumerico_EditValueChanging(sender,e);
        }

        private static string EscaparTexto(object valor)
        {
            return Convert.ToString(valor).Replace("\\", "\\\\").Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the field is set.
            // base.Dispose always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Resizes and moves the inherited title, operation panel and auto-send check box, then
        /// adds the two label/editor pairs. Each SetChildIndex(…, 0) moves a control to the front,
        /// so the last one, txeTara, ends on top. The BeginInit and SuspendLayout calls are matched
        /// by EndInit and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIdTara = new System.Windows.Forms.Label();
            this.txtIdTara = new System.Windows.Forms.TextBox();
            this.lblTara = new System.Windows.Forms.Label();
            this.txeTara = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeTara.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(703, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelOperacion.Location = new System.Drawing.Point(0, 225);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(535, 56);
            // 
            // lblIdTara
            // 
            this.lblIdTara.AutoEllipsis = true;
            this.lblIdTara.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdTara.Location = new System.Drawing.Point(22, 110);
            this.lblIdTara.Name = "lblIdTara";
            this.lblIdTara.Size = new System.Drawing.Size(246, 24);
            this.lblIdTara.TabIndex = 61;
            this.lblIdTara.Text = "Id Tara:";
            // 
            // txtIdTara
            // 
            this.txtIdTara.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdTara.Enabled = false;
            this.txtIdTara.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdTara.Location = new System.Drawing.Point(291, 107);
            this.txtIdTara.MaxLength = 6;
            this.txtIdTara.Name = "txtIdTara";
            this.txtIdTara.Size = new System.Drawing.Size(381, 32);
            this.txtIdTara.TabIndex = 0;
            this.txtIdTara.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblTara
            // 
            this.lblTara.AutoEllipsis = true;
            this.lblTara.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTara.Location = new System.Drawing.Point(22, 164);
            this.lblTara.Name = "lblTara";
            this.lblTara.Size = new System.Drawing.Size(246, 24);
            this.lblTara.TabIndex = 65;
            this.lblTara.Text = "Tara:";
            // 
            // txeTara
            // 
            this.txeTara.Location = new System.Drawing.Point(291, 161);
            this.txeTara.Name = "txeTara";
            this.txeTara.Properties.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txeTara.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txeTara.Properties.Appearance.Options.UseBackColor = true;
            this.txeTara.Properties.Appearance.Options.UseFont = true;
            this.txeTara.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeTara.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txeTara.Properties.Mask.EditMask = "#0.000";
            this.txeTara.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeTara.Size = new System.Drawing.Size(381, 31);
            this.txeTara.TabIndex = 1;
            this.txeTara.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ctrlNumerico_EditValueChanging);
            // 
            // FrmTaras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 266);
            this.Controls.Add(this.txeTara);
            this.Controls.Add(this.lblTara);
            this.Controls.Add(this.txtIdTara);
            this.Controls.Add(this.lblIdTara);
            this.Name = "FrmTaras";
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.lblIdTara, 0);
            this.Controls.SetChildIndex(this.txtIdTara, 0);
            this.Controls.SetChildIndex(this.lblTara, 0);
            this.Controls.SetChildIndex(this.txeTara, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txeTara.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }

}
