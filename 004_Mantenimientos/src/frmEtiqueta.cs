/*
 * Edits one label format record: a numeric code and the name of a .dibal design file found in the
 * configured print-formats folder. CargarOtrosDatos fills the name combo from that folder and sets
 * bExisteEtiqueta and pathDiseniosTickets. VincularDatos reads the flag and btnDiseniador_Click
 * reads the path, so the folder scan must run first for either to take effect. ValidarDatos checks
 * required fields and duplicate codes on add and edit, and on delete counts references in four
 * tables before allowing it. CalcularDatos proposes the next code on add or copy, and
 * ObtenerSelect turns the two fields into a filter condition.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using GarbeLor;
using System.IO;
using System.Diagnostics;
using System.Globalization;

namespace Mantenimientos
{
    /// <summary>
    /// Detail form for one row of the table named by tablaPantalla; dsPantalla, OperacionPantalla,
    /// filaActualPantalla and the error provider used below are inherited.
    /// </summary>
    public class frmEtiqueta : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Set true by CargarOtrosDatos when the current row's name matches a design file; it is
        /// never set back to false once set.
        /// </summary>
        private bool bExisteEtiqueta = false;
        private IContainer components;
        private GroupBox groupBox1;
        private ComboBox cboNombreEtiqueta;
        private Label lblNombreEtiqueta;
        private TextBox txtIdEtiqueta;
        private Label lblIdEtiqueta;
        protected Button btnDiseniador;
        private Resizer.FormResizer formResizer;
        /// <summary>
        /// Folder holding the design files; stays empty until CargarOtrosDatos copies it from the
        /// configuration.
        /// </summary>
        private string pathDiseniosTickets = string.Empty;

        #region Constructores
        public frmEtiqueta() : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Passes the operation name, dataset, adapter, table and current row index to the base
        /// form before the controls are built.
        /// </summary>
        public frmEtiqueta(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            this.InitializeComponent();
        }
        #endregion

        #region Rutinas propias de la pantalla
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            // Texts are looked up by keys built from the table name plus a suffix, and each field
            // label gets the translated colon appended.
            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Titulo");
            //Label
            this.lblIdEtiqueta.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_IdEtiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblNombreEtiqueta.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_NombreEtiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }
       
        public override void  VincularDatos()
        {
            // A new BindingSource over the screen's table is created on every call.
            this.bmb = new System.Windows.Forms.BindingSource();
            this.bmb.DataSource = dsPantalla;
            this.bmb.DataMember = this.tablaPantalla;

            // In filter mode the controls stay unbound, so typed values act only as search
            // criteria for ObtenerSelect.
            if (this.OperacionPantalla != "Filtro")
            {
                txtIdEtiqueta.DataBindings.Add("Text", this.bmb, "IdEtiqueta");
                // New rows get an empty string instead of a null name.
                this.dsPantalla.Tables[this.tablaPantalla].Columns["NombreEtiqueta"].DefaultValue = String.Empty;
                this.cboNombreEtiqueta.DataBindings.Add("SelectedValue", this.bmb, "NombreEtiqueta");
                // When CargarOtrosDatos found no file matching the current name, the selection is
                // cleared instead of leaving whatever item the binding picked.
                if (!this.bExisteEtiqueta)
                    cboNombreEtiqueta.SelectedIndex = -1;
            }
        }

        public override void CargarOtrosDatos()
        { 
            pathDiseniosTickets = Globales.Config.RutaFormatosImpresion;
            string NombreSeleccionado = string.Empty;
            // Column 1 of the current row is the name to match; with no rows it stays empty.
            if(dsPantalla.Tables[0].Rows.Count>0)
                NombreSeleccionado = dsPantalla.Tables[0].Rows[filaActualPantalla][1].ToString();

            DataTable dt = new DataTable();
            // One unnamed column serves as both value and display member, so the list items are
            // the bare file names.
            dt.Columns.Add(new DataColumn());            
            // A missing folder leaves the list empty rather than failing.
            if (Directory.Exists(pathDiseniosTickets))
            {
                DirectoryInfo di = new DirectoryInfo(pathDiseniosTickets);
                foreach (FileInfo fi in di.GetFiles())
                {
                    // The comparison is case-sensitive, so a file ending in .DIBAL is not listed.
                    if (fi.Extension == ".dibal")
                    {
                        DataRow rw = dt.NewRow();
                        // The extension is stripped, so Pesadas.dibal is listed as Pesadas;
                        // btnDiseniador_Click appends it again to rebuild the path.
                        rw[0] = fi.Name.Replace(fi.Extension, string.Empty);
                        if (rw[0].ToString() == NombreSeleccionado)
                            this.bExisteEtiqueta = true;     
                        dt.Rows.Add(rw);
                    }
                }
            }
            this.cboNombreEtiqueta.ValueMember = dt.Columns[0].ColumnName;
            this.cboNombreEtiqueta.DisplayMember = dt.Columns[0].ColumnName;
            cboNombreEtiqueta.DataSource = dt;
            
            // In filter mode the combo accepts free text, since a search need not name an existing
            // file, and starts with nothing selected.
            if (OperacionPantalla == "Filtro")
            {
                this.cboNombreEtiqueta.DropDownStyle = ComboBoxStyle.DropDown;
                cboNombreEtiqueta.SelectedIndex = -1;
            }
               
        }

        /// <summary>
        /// Joins a numeric condition on IdEtiqueta and a text condition on NombreEtiqueta with AND,
        /// skipping empty fields; when both are empty the result is an empty string. The conditions
        /// come from ConstruirLike with the field type named.
        /// </summary>
        public override string ObtenerSelect()
        {
            string cSelect = string.Empty;

            if (!string.IsNullOrEmpty(txtIdEtiqueta.Text))
                if (string.IsNullOrEmpty(cSelect))
                    cSelect = this.ConstruirLike("IdEtiqueta", txtIdEtiqueta.Text, "Numero");
                else
                    if (this.ConstruirLike("IdEtiqueta", txtIdEtiqueta.Text, "Numero") != string.Empty)
                    cSelect = cSelect + " AND " + this.ConstruirLike("IdEtiqueta", txtIdEtiqueta.Text, "Numero");


            // Text is read rather than the selected value, so text typed in filter mode counts.
            if (!string.IsNullOrEmpty(cboNombreEtiqueta.Text))
                if (string.IsNullOrEmpty(cSelect))
                    cSelect = this.ConstruirLike("NombreEtiqueta", cboNombreEtiqueta.Text, "Texto");
                else
                    cSelect = cSelect + " AND " + this.ConstruirLike("NombreEtiqueta", cboNombreEtiqueta.Text, "Texto");



            return cSelect;
        }

        /// <summary>
        /// For add, copy and edit, stops at the first failing check, marks and focuses that field
        /// and shows one message. For delete, runs every dependency query so all blocking tables
        /// are listed together.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool valido = true;
            try
            {
                string msgError = string.Empty;
                // Earlier error marks are cleared first so only the current failure stays flagged.
                error.SetError(txtIdEtiqueta, string.Empty);
                error.SetError(cboNombreEtiqueta, string.Empty);

                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                        //Comprobamos que no exista el registro en la tabla
                        if (string.IsNullOrEmpty(txtIdEtiqueta.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdEtiqueta, msgError);
                            // The dialog text replaces the placeholder [] with the translated
                            // field name, while the shorter text stays on the field's error icon.
                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_etiqueta_IdEtiqueta"));
                            txtIdEtiqueta.Focus();
                            valido = false;
                            // break leaves the switch, so the remaining checks for this operation
                            // are skipped.
                            break;
                        }
                        
                        // Only the current company's formats count as duplicates.
                        string Select = @"SELECT count(1) FROM dat_etiqueta WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdEtiqueta='" + txtIdEtiqueta.Text.Replace("\\", "\\\\").Replace("'", "''") + "'";

                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, Select).ToString()) > 0)
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                            error.SetError(txtIdEtiqueta, msgError);
                            txtIdEtiqueta.Focus();
                            valido = false;
                            break;
                        }
                        // The name is checked only after the code has passed both the required and
                        // duplicate checks.
                        if (string.IsNullOrEmpty(cboNombreEtiqueta.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(cboNombreEtiqueta, msgError);
                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_etiqueta_NombreEtiqueta"));
                            cboNombreEtiqueta.Focus();
                            valido = false;
                            break;
                        }
                        break;
                    case "Modificacion":
                        // Editing has no duplicate check; BloquearClaves disables the code box in
                        // this mode.
                        if (string.IsNullOrEmpty(txtIdEtiqueta.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdEtiqueta, msgError);
                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_etiqueta_IdEtiqueta"));
                            txtIdEtiqueta.Focus();
                            valido = false;
                            break;
                        }
                        if (string.IsNullOrEmpty(cboNombreEtiqueta.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(cboNombreEtiqueta, msgError);
                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_etiqueta_NombreEtiqueta"));
                            cboNombreEtiqueta.Focus();
                            valido = false;
                            break;
                        }
                        break;
                    case "Baja":
                        //Comprobamos que no tenga datos dependientes
                        string strQuery = string.Empty;

                        // Reset so table titles from an earlier failed delete do not pile up.
                        TablasDependientes = string.Empty;

                        // Parsing and re-printing with the invariant culture normalises the code,
                        // so ' 007 ' becomes '7'. Non-numeric text throws a FormatException here,
                        // which the catch below does not handle.
                        string idEtiqueta = long.Parse(txtIdEtiqueta.Text.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);

                        // Rows with Modificado = 1 and Operacion 'B' are not counted, so they do
                        // not block deletion.
                        strQuery = @"SELECT count(1) FROM dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa + " AND " +
                             "(Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdEtiqueta = " + idEtiqueta;
                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, strQuery).ToString()) > 0)
                        {
                            this.TablasDependientes = TablasDependientes + "\n - " + AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo");
                            valido = false;
                        }

                        // A user blocks deletion if any of its three format columns holds this
                        // code; stores and the company below are checked the same way.
                        strQuery = @"SELECT count(1) FROM sys_seg_usuario WHERE IdEmpresa = " + Globales.IdEmpresa + " AND " +
                             "(Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and (FormatoEtiquetasPesadas = "+idEtiqueta+" or FormatoEtiquetasUnitarias = "+idEtiqueta+ " or FormatoTickets = "+idEtiqueta+")";

                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, strQuery).ToString()) > 0)
                        {
                            this.TablasDependientes = TablasDependientes + "\n - " + AccesoMensajes.ObtenerTraduccion("sys_seg_usuario_Titulo");
                            valido = false;
                        }

                        strQuery = @"SELECT count(1) FROM dat_tienda WHERE IdEmpresa = " + Globales.IdEmpresa + " AND " +
                             "(Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and (FormatoEtiquetasPesadas = " + idEtiqueta + " or FormatoEtiquetasUnitarias = " + idEtiqueta + " or FormatoTickets = " + idEtiqueta + ")";

                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, strQuery).ToString()) > 0)
                        {
                            this.TablasDependientes = TablasDependientes + "\n - " + AccesoMensajes.ObtenerTraduccion("dat_tienda_Titulo");
                            valido = false;
                        }

                        strQuery = @"SELECT count(1) FROM dat_empresa WHERE IdEmpresa = " + Globales.IdEmpresa + " AND " +
                             "(Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and (FormatoEtiquetasPesadas = " + idEtiqueta + " or FormatoEtiquetasUnitarias = " + idEtiqueta + " or FormatoTickets = " + idEtiqueta + ")";

                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, strQuery).ToString()) > 0)
                        {
                            this.TablasDependientes = TablasDependientes + "\n - " + AccesoMensajes.ObtenerTraduccion("dat_empresa_Titulo");
                            valido = false;
                        }

                        // Lists each blocking table on its own line after the two translated
                        // texts.
                        if (!valido) CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("existenDatosDependientes") + "\r" + AccesoMensajes.ObtenerTraduccion("hijosAsociadosAPadres") + TablasDependientes, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                }

                // Only add, copy and edit set msgError, so a delete failure is not reported a
                // second time.
                if (!string.IsNullOrEmpty(msgError))
                    CustomMessageBox.Show(msgError, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (GarbeLor.AbrirConexionException exp_)
            {
                // Connection failures pass to the caller; other exceptions are not caught here.
                throw exp_;
            }
            return valido;
        }

        public override void vaciarErrores()
        {
            // Clears the error marks on both fields.
            error.SetError(txtIdEtiqueta, string.Empty);
            error.SetError(cboNombreEtiqueta, string.Empty);
        }
        
        /// <summary>
        /// On add or copy, proposes one more than the company's highest code, or 1 when it has
        /// none: with codes 1, 2 and 5 the box shows 6. In other modes the code box is left as it
        /// is.
        /// </summary>
        public override void CalcularDatos()
        {

            int numero = 0;
            try
            {
                switch (this.OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":
                        string Select = @"SELECT MAX(IdEtiqueta) FROM dat_etiqueta where IdEmpresa = " + Globales.IdEmpresa;
                        // MAX over no rows returns NULL, whose string form is empty; the query
                        // runs a second time to read the value.
                        if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, Select).ToString() == string.Empty)
                            numero = 1;
                        else
                        {
                            numero = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, Select).ToString());
                            numero++;
                        }
                        this.txtIdEtiqueta.Text = numero.ToString();
                        break;
                }
            }
            catch (GarbeLor.AbrirConexionException exp_)
            {
                throw exp_;
            }
        }

        /// <summary>
        /// Only edit disables the code box; add, copy and filter leave it editable.
        /// </summary>
        public override void BloquearClaves()
        {
            switch (this.OperacionPantalla)
            {
                case "Modificacion":
                    this.txtIdEtiqueta.Enabled = false;
                    break;
            }
        }

        private void btnDiseniador_Click(object sender, EventArgs e)
        {
            // The optional beep uses the configured frequency for 80 milliseconds.
            if (Globales.Config.PitidosAplicacion)
                Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);

            // With no name chosen, a translated message is shown and nothing is opened.
            if (string.IsNullOrEmpty(cboNombreEtiqueta.Text))
            {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("_errNoEtiqueta"));
                return;
            }

            // The path is folder, backslash, name and .dibal, which reverses how CargarOtrosDatos
            // built the list; a missing file does nothing and shows no message.
            string FileNamePath = pathDiseniosTickets + "\\" + cboNombreEtiqueta.Text + ".dibal";
            if (File.Exists(FileNamePath))
            {
                // Starting the file by name lets the shell open it with the program associated
                // with its extension.
                using (Process Process = new Process())
                {
                    Process.StartInfo.FileName = FileNamePath;
                    Process.Start();
                }

            }
        }

        #endregion

        #region Manejadores de eventos

        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Passes the code box's key presses to Saco.ctrlNumerico_KeyPress.
            Saco.ctrlNumerico_KeyPress(sender, e);
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns formResizer, then runs the base form's own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btnDiseniador = new System.Windows.Forms.Button();
            cboNombreEtiqueta = new System.Windows.Forms.ComboBox();
            lblNombreEtiqueta = new System.Windows.Forms.Label();
            txtIdEtiqueta = new System.Windows.Forms.TextBox();
            lblIdEtiqueta = new System.Windows.Forms.Label();
            this.formResizer = new Resizer.FormResizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Text = "Etiquetado";
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(326, 59);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(589, 52);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.btnDiseniador);
            groupBox1.Controls.Add(this.cboNombreEtiqueta);
            groupBox1.Controls.Add(this.lblNombreEtiqueta);
            groupBox1.Controls.Add(this.txtIdEtiqueta);
            groupBox1.Controls.Add(this.lblIdEtiqueta);
            groupBox1.Location = new System.Drawing.Point(12, 88);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(678, 137);
            groupBox1.TabIndex = 59;
            groupBox1.TabStop = false;
            // 
            // btnDiseniador
            // 
            this.btnDiseniador.BackColor = System.Drawing.Color.White;
            this.btnDiseniador.BackgroundImage = global::Mantenimientos.Properties.Resources.AzulTecla80x401;
            this.btnDiseniador.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiseniador.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiseniador.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnDiseniador.Image = global::Mantenimientos.Properties.Resources.pens;
            this.btnDiseniador.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDiseniador.Location = new System.Drawing.Point(632, 71);
            this.btnDiseniador.Name = "btnDiseniador";
            this.btnDiseniador.Size = new System.Drawing.Size(40, 40);
            this.btnDiseniador.TabIndex = 56;
            this.btnDiseniador.Tag = "F";
            this.btnDiseniador.UseVisualStyleBackColor = false;
            this.btnDiseniador.Click += new System.EventHandler(this.btnDiseniador_Click);
            // 
            // cboNombreEtiqueta
            // 
            this.cboNombreEtiqueta.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboNombreEtiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNombreEtiqueta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNombreEtiqueta.Location = new System.Drawing.Point(237, 78);
            this.cboNombreEtiqueta.MaxLength = 25;
            this.cboNombreEtiqueta.Name = "cboNombreEtiqueta";
            this.cboNombreEtiqueta.Size = new System.Drawing.Size(381, 32);
            this.cboNombreEtiqueta.TabIndex = 53;
            // 
            // lblNombreEtiqueta
            // 
            this.lblNombreEtiqueta.AutoEllipsis = true;
            this.lblNombreEtiqueta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreEtiqueta.Location = new System.Drawing.Point(8, 86);
            this.lblNombreEtiqueta.Name = "lblNombreEtiqueta";
            this.lblNombreEtiqueta.Size = new System.Drawing.Size(245, 24);
            this.lblNombreEtiqueta.TabIndex = 55;
            this.lblNombreEtiqueta.Text = "Nombre:";
            // 
            // txtIdEtiqueta
            // 
            this.txtIdEtiqueta.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdEtiqueta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdEtiqueta.Location = new System.Drawing.Point(237, 26);
            this.txtIdEtiqueta.MaxLength = 6;
            this.txtIdEtiqueta.Name = "txtIdEtiqueta";
            this.txtIdEtiqueta.Size = new System.Drawing.Size(381, 32);
            this.txtIdEtiqueta.TabIndex = 52;
            this.txtIdEtiqueta.Text = "";
            this.txtIdEtiqueta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblIdEtiqueta
            // 
            this.lblIdEtiqueta.AutoEllipsis = true;
            this.lblIdEtiqueta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdEtiqueta.Location = new System.Drawing.Point(8, 26);
            this.lblIdEtiqueta.Name = "lblIdEtiqueta";
            this.lblIdEtiqueta.Size = new System.Drawing.Size(238, 24);
            this.lblIdEtiqueta.TabIndex = 54;
            this.lblIdEtiqueta.Text = "Código:";
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // frmEtiqueta
            // 
            this.ClientSize = new System.Drawing.Size(701, 283);
            this.Controls.Add(groupBox1);
            this.Name = "frmEtiqueta";
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
