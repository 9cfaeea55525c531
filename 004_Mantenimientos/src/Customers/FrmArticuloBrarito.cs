/*
 * Edits one retail item row held in the dataset that the base detail form receives, and only the
 * direct key, shelf-life days and free text are open to staff. VincularDatos binds the controls to
 * that row, and CargarOtrosDatos fills the section list. TextChanged handlers set three flags
 * (general, texts, free text), which InicializarVariables clears. On save, ValidarDatos checks the
 * direct key and CargaUpdateCommand gives the adapter an UPDATE for the row. OtrasActualizaciones
 * then reads the same flags to queue the item in dat_articulo_t_b for every scale of its section,
 * marking only the groups that changed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using System.Data.Common;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Threading;
using SolmeZo;
using GarbeLor;

namespace Mantenimientos.Customers
{
    /// <summary>
    /// Formulario que muestra los datos del producto en detalle (Brarito)
    /// </summary>
    public partial class FrmArticuloBrarito : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Set by the TextChanged handlers of price, section, direct key and days. It decides the
        /// Modificado column of the row update and the general flag of the scale queue.
        /// </summary>
        bool modificadoGeneral;
        /// <summary>
        /// Set by any of the five text boxes. It feeds only the ModificadoTextos column of the
        /// scale queue, not the row update.
        /// </summary>
        bool modificadoTextos;
        /// <summary>
        /// Set by the free text box. It feeds the ModificadoTextoG column of the scale queue.
        /// </summary>
        bool modificadoTextoG;
        string idSeccionAnterior = String.Empty;

        /// <summary>
        /// Builds only the controls, without the dataset, adapter and table that the other
        /// constructor hands to the base form.
        /// </summary>
        public FrmArticuloBrarito()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="Operacion">Tipo de operación que se va a realizar</param>
        /// <param name="ds">Dataset</param>
        /// <param name="da">Dataadapter</param>
        /// <param name="tabla">Tabla</param>
        public FrmArticuloBrarito(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
            // The base form's operation label and automatic-send check box are hidden here, and
            // the queueing in OtrasActualizaciones does not read that check box.
            lblOperacionRegistro.Visible = false;
            chkEnvioAutom.Visible = false;
        }

        public override void TraducirPantalla()
        {
            // Base texts come first. Then each label takes its translation key with the dosPuntos
            // text appended, except the days label, which is lower-cased instead.
            base.TraducirPantalla();

            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo");
            this.lblIdArticulo.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_IdArticulo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblDescripcion.Text = AccesoMensajes.ObtenerTraduccion("nombre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblPConIVA.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_PrecioConIVA") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblSeccion.Text = AccesoMensajes.ObtenerTraduccion("columnLSeccion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");            
            this.lblTeclaDirecta.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_TeclaDirecta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblCaducidad.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Caducidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblDias.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Dias").ToLower();
            this.lblTexto1.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Texto1") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTexto2.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Texto2") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTexto3.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Texto3") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTexto4.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Texto4") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTexto5.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Texto5") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTextoG.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_TextoG") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        /// <summary>
        /// Asigna los datos del dataset a los controles
        /// </summary>
        public override void VincularDatos()
        {
            // A new BindingSource over the screen's table, so the controls show the fields of its
            // current row. The save code later reads the controls, not the row.
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            txtCodigo.DataBindings.Add("Text", this.bmb, "IdArticulo");
            txtDescripcion.DataBindings.Add("Text", this.bmb, "Descripcion");
            // ParsePrecio and ParseEnteros handle the text typed back into the row for the price,
            // direct key and days columns.
            txtPConIVA.DataBindings.Add("Text", this.bmb, "PrecioConIVA").Parse += new ConvertEventHandler(ParsePrecio);
            // Bound through SelectedValue, so the combo needs a list whose ValueMember is
            // IdSeccion, which CargarOtrosDatos sets.
            cboSeccion.DataBindings.Add("SelectedValue", this.bmb, "IdSeccion");
            txtTeclaDirecta.DataBindings.Add("Text", this.bmb, "TeclaDirecta").Parse += new ConvertEventHandler(ParseEnteros);
            txtDias.DataBindings.Add("Text", this.bmb, "DiasCaducidad").Parse += new ConvertEventHandler(ParseEnteros);
            txtTexto1.DataBindings.Add("Text", this.bmb, "Texto1");
            txtTexto2.DataBindings.Add("Text", this.bmb, "Texto2");
            txtTexto3.DataBindings.Add("Text", this.bmb, "Texto3");
            txtTexto4.DataBindings.Add("Text", this.bmb, "Texto4");
            txtTexto5.DataBindings.Add("Text", this.bmb, "Texto5");
            txtTextoG.DataBindings.Add("Text", this.bmb, "TextoLibre");
        }

        /// <summary>
        /// Elimina el error de los textbox
        /// </summary>
        public override void vaciarErrores()
        {
            // Only the direct key carries an error mark on this screen, so only that mark is
            // cleared before validating.
            error.SetError(txtTeclaDirecta, "");
        }

        /// <summary>
        /// Verifica que los datos obligatorios son correctos
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool valido = true;

            string mensaje = "";

            try
            {
                vaciarErrores();

                 // Only the modify operation is checked, and any other operation returns true.
                 if(Operacion=="Modificacion")
                {
                    //comprobar si la tecla directa es mayor/igual a 0.
                    if (!String.IsNullOrEmpty(txtTeclaDirecta.Text) && Convert.ToInt32(txtTeclaDirecta.Text) < 0)
                    {
                        // Example: a key of -5 converts to -5, which is below zero, so the field
                        // is marked and selected and valido becomes false. An empty key skips the
                        // conversion and goes to the repeat check.
                        mensaje = AccesoMensajes.ObtenerTraduccion("dat_datadicional_ValorDatAdicional") + " " + txtTeclaDirecta.Text + " " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NoPermitido");
                        error.SetError(txtTeclaDirecta, mensaje);
                        txtTeclaDirecta.Select();
                        valido = false;
                    }
                    else
                    {
                        // The repeat check reports through the error mark on the key field and
                        // leaves valido and mensaje as they are.
                        ComprobarTeclaDirectaRepetida(txtTeclaDirecta.Text);
                    }
                }

                // Only the negative-key branch fills mensaje, so the message box appears only in
                // that case.
                if (!String.IsNullOrEmpty(mensaje))
                {
                    CustomMessageBox.Show(mensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (GarbeLor.AbrirConexionException exc)
            {
                // Failures to open the connection are passed on to the caller.
                throw exc;
            }

            return valido;
        }

        /// <summary>
        /// Elimina los eventos de los controles
        /// </summary>
        public override void QuitarEventos()
        {
            base.QuitarEventos();
            // Detaching with a new delegate works because delegates compare by target and method.
            txtTeclaDirecta.TextChanged -= new EventHandler(txtGeneral_TextChanged);
        }

        /// <summary>
        /// Vuelve a poner los eventos de los controles
        /// </summary>
        public override void AnadirEventos()
        {
            base.AnadirEventos();
            // Re-attaches the handler that the designer wires, so edits to the direct key mark
            // modificadoGeneral again.
            txtTeclaDirecta.TextChanged += new EventHandler(txtGeneral_TextChanged);
        }

        /// <summary>
        /// Inicializa las variables
        /// </summary>
        public override void InicializarVariables()
        {
            // Clears the three flags, so the next save queues only what is edited after this call.
            modificadoGeneral = false;
            modificadoTextos = false;
            modificadoTextoG = false;
        }

        /// <summary>
        /// Carga el update con los datos para actualizar
        /// Tabla dat_articulo
        /// </summary>
        /// <param name="daPantalla"></param>
        public override void CargaUpdateCommand(DbDataAdapter daPantalla)
        {
            // IdArticulo is both set and matched with the same value, so the key does not change.
            // The trailing SELECT returns the stored row after the update. The section is not in
            // the SET list.
            string sql;

            //Actualizar dat_articulo   
            #region Update dat_articulo

            sql = "UPDATE dat_articulo SET IdArticulo = ?IdArticulo, Descripcion = ?Descripcion, PrecioConIVA = ?PrecioConIVA, TeclaDirecta = ?TeclaDirecta, FechaCaducidadActivada = ?FechaCaducidadActivada, DiasCaducidad = ?DiasCaducidad, TextoLibre=?TextoLibre, Modificado = ?Modificado, Operacion = ?Operacion, Usuario = ?Usuario, TimeStamp = ?TimeStamp " +
                " WHERE IdArticulo = ?IdArticulo AND IdEmpresa= ?IdEmpresa;" +
                "SELECT * FROM dat_articulo " +
                " WHERE  IdArticulo = ?IdArticulo " +
                " AND IdEmpresa= ?IdEmpresa";
            
            sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);
            IDbCommand cmdUpdate = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sql);

            AccesoDatosGenerico.LimpiarParametros(cmdUpdate);

            // Values are taken from the controls rather than from the bound row, except the price,
            // which is read from the row as ParsePrecio stored it.
            AccesoDatosGenerico.AddParametro(cmdUpdate, "IdArticulo", txtCodigo.Text, DbType.Int32);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "Descripcion", txtDescripcion.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "PrecioConIVA", ((DataRowView)bmb.Current)["PrecioConIVA"]);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "TeclaDirecta", txtTeclaDirecta.Text, DbType.Int32);
            // Empty days turn expiry off by sending FechaCaducidadActivada 0 and DiasCaducidad
            // NULL. For example, "15" sends 1 and 15.
            if (string.IsNullOrEmpty(txtDias.Text))
            {
                AccesoDatosGenerico.AddParametro(cmdUpdate, "FechaCaducidadActivada", "0", System.Data.DbType.Int32);
                AccesoDatosGenerico.AddParametro(cmdUpdate, "DiasCaducidad", DBNull.Value);
            }
            else
            {
                AccesoDatosGenerico.AddParametro(cmdUpdate, "FechaCaducidadActivada", "1", System.Data.DbType.Int32);
                AccesoDatosGenerico.AddParametro(cmdUpdate, "DiasCaducidad", txtDias.Text, DbType.Int16);
            }
            AccesoDatosGenerico.AddParametro(cmdUpdate, "TextoLibre", txtTextoG.Text);
            // IdEmpresa here comes from lblIdEmpresa, while the queue insert uses
            // Globales.IdEmpresa. Operacion and Usuario also come from labels of the base form.
            AccesoDatosGenerico.AddParametro(cmdUpdate, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "Operacion", lblOperacion.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "Usuario", lblNombreUsuario.Text, DbType.String);
            
            string strFecha;
            // The row's TimeStamp label is reused when it converts to a date. When it is empty or
            // fails to convert, the database's current date is used instead. Either way, it is
            // sent as text in year/month/day hour:minute:second form.
            if (lblTimeStamp.Text != string.Empty)
            {
                try
                {
                    
                    DateTime myDate = Convert.ToDateTime(lblTimeStamp.Text);
                   strFecha = myDate.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    DateTime dt = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                    strFecha = dt.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            else
            {
                DateTime dt = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                strFecha = dt.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }

            AccesoDatosGenerico.AddParametro(cmdUpdate, "TimeStamp", strFecha, DbType.String);

            // Modificado is 1 only when a general field changed, so edits that touch only texts
            // leave it 0.
            if (modificadoGeneral)
            {
                AccesoDatosGenerico.AddParametro(cmdUpdate, "Modificado", "1", System.Data.DbType.Int32);
            }
            else
            {
                AccesoDatosGenerico.AddParametro(cmdUpdate, "Modificado", "0", System.Data.DbType.Int32);
            }

            AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, cmdUpdate);
            
            #endregion
        }


        //-------------------------------------------------------------------------

        /// <summary>
        /// Actualizaciones para otras tablas.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            string sql;

            //Marcar el articulo para enviarlo a las balanzas de su seccion.
            if (modificadoGeneral || modificadoTextos || modificadoTextoG)
            {
                // Because artBaja is false here, each flag below follows its own modified flag,
                // EAN and photo are 0, and the operation is 'M'. Example: editing only a text
                // gives 0, 0, 1, 0, 0, 'M'.
                Boolean artBaja = false; ;

                // The INSERT has no column list, so the SELECT values must follow the column order
                // of dat_articulo_t_b: item, company, shop, scale, five change flags, operation,
                // user and time. The SELECT produces one row per scale linked to the item's
                // section.
                sql = "INSERT INTO dat_articulo_t_b " +
                    " SELECT ?IdArticulo, ?IdEmpresa, dat_balanza.IdTienda, dat_balanza.IdBalanza, ";

                //ModificadoGeneral
                if (modificadoGeneral || artBaja)
                { sql = sql + "1, "; }
                else
                { sql = sql + "0, "; }

                //ModificadoEAN
                if (artBaja)
                { sql = sql + "1, "; }
                else
                { sql = sql + "0, "; }

                //ModificadoTexto
                if (modificadoTextos || artBaja)
                { sql = sql + "1, "; }
                else
                { sql = sql + "0, "; }

                //ModificadoTextoG
                if (modificadoTextoG || artBaja)
                { sql = sql + "1, "; }
                else
                { sql = sql + "0, "; }

                //ModificadoFoto
                if (artBaja)
                { sql = sql + "1, "; }
                else
                { sql = sql + "0, "; }

                //Operacion
                if (artBaja)
                { sql = sql + "'A', "; }
                else
                { sql = sql + "'M', "; }

                // MySQL's ON DUPLICATE KEY UPDATE merges with a pending row for the same item and
                // scale. Operation and time are always overwritten, but each flag below is
                // overwritten only when it is 1 now, so an earlier pending 1 is kept. Example:
                // texts were queued earlier with ModificadoTextos 1, and now only the days are
                // edited, so Modificado becomes 1 and ModificadoTextos stays 1.
                sql = sql + "?Usuario, " + 
                    " CURRENT_TIMESTAMP() " + 
                    " FROM dat_balanza " +
                    " inner join dat_balanzas_secciones on dat_balanza.IdEmpresa=dat_balanzas_secciones.IdEmpresa and dat_balanza.IdTienda=dat_balanzas_secciones.IdTienda and dat_balanza.IdBalanza=dat_balanzas_secciones.IdBalanza " +
                    " WHERE (dat_balanza.Modificado = 0 OR (dat_balanza.Modificado = 1 AND dat_balanza.Operacion <> 'B')) " +
                    " AND dat_balanzas_secciones.IdSeccion=?IdSeccion" + 
                    " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp)";
                if (modificadoGeneral || artBaja)
                    { sql = sql + ", Modificado=VALUES(Modificado)"; }

                if (artBaja)
                    { sql = sql + ", ModificadoEAN=VALUES(ModificadoEAN)"; }

                if (modificadoTextos || artBaja)
                { sql = sql + ", ModificadoTextos=VALUES(ModificadoTextos)"; }

                if (modificadoTextoG || artBaja)
                { sql = sql + ", ModificadoTextoG=VALUES(ModificadoTextoG)"; }

                sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);
                IDbCommand cmdInsert = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sql);
                AccesoDatosGenerico.LimpiarParametros(cmdInsert);
                AccesoDatosGenerico.AddParametro(cmdInsert, "IdArticulo", txtCodigo.Text, DbType.Int32);
                AccesoDatosGenerico.AddParametro(cmdInsert, "IdEmpresa", Convert.ToString(Globales.IdEmpresa), DbType.String);
                AccesoDatosGenerico.AddParametro(cmdInsert, "Usuario", Convert.ToString(Globales.UsuarioActual.NombreUsuario), DbType.String);
                // The section is read from the combo at save time, so the item is queued to the
                // scales of the section shown.
                AccesoDatosGenerico.AddParametro(cmdInsert, "IdSeccion", Convert.ToString(cboSeccion.SelectedValue), DbType.Int32);
                // Runs on the shared connection, which EjecutarComando opens only if it is closed.
                EjecutarComando(cmdInsert);
            }

            //En función del flag del Saco.flgModificarTodosArticuloAlModificarUno, se 
            //indica que al modificar un articulo se hagan extensivas las modificaciones a los demás.
            if (Saco.flgModificarTodosArticuloAlModificarUno)
            {

                //Todos los articulos
                DataSet dsArticulos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT IdArticulo, IdEmpresa FROM DAT_ARTICULO");
                // When the flag is set, every row of DAT_ARTICULO of the current company, including this item, is queued
                // for every listed scale of that company with no section filter, one statement per article. On a
                // duplicate, only Operacion, Modificado and TimeStamp change, so the other pending
                // flags keep their values.
                foreach (DataRow drArticulo in dsArticulos.Tables[0].Select("IdEmpresa = " + Globales.IdEmpresa))
                {
                    sql = "INSERT INTO dat_articulo_t_b " +
                    " SELECT ?IdArticulo, ?IdEmpresa, IdTienda, IdBalanza, 1, 0, 0, 0, 0, 'A', " +
                    "?Usuario, CURRENT_TIMESTAMP() " +
                    " FROM dat_balanza " +
                    " WHERE IdEmpresa = ?IdEmpresa AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " +
                    " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                    sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);
                    IDbCommand cmdTodos = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sql);
                    AccesoDatosGenerico.LimpiarParametros(cmdTodos);
                    AccesoDatosGenerico.AddParametro(cmdTodos, "IdArticulo", Convert.ToString(drArticulo["IdArticulo"]), DbType.Int32);
                    AccesoDatosGenerico.AddParametro(cmdTodos, "IdEmpresa", Convert.ToString(Globales.IdEmpresa), DbType.String);
                    AccesoDatosGenerico.AddParametro(cmdTodos, "Usuario", Convert.ToString(Globales.UsuarioActual.NombreUsuario), DbType.String);
                    EjecutarComando(cmdTodos);
                }

            }
        }


        public override void CargarOtrosDatos()
        {
            DataSet ds;
            String sql;

            // The price mask follows the culture's currency decimals. For example, 2 gives "f2"
            // and 0 gives "f0".
            txtPConIVA.Properties.Mask.EditMask = "f" + System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;


            //Cargamos las secciones que están creadas en la aplicación
            sql = "SELECT IdSeccion, NombreSeccion FROM dat_seccion WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdSeccion;";

            ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
            ds.Tables[0].Columns.Add("IdSeccionNombre");
            // The display text joins id and name. For example, section 3 named Carne shows as "3-
            // Carne".
            foreach (DataRow seccion in ds.Tables[0].Rows)
            {
                seccion["IdSeccionNombre"] = Convert.ToString(seccion["IdSeccion"]) + "- " + Convert.ToString(seccion["NombreSeccion"]);
            }
            // The values are the section ids, so they match the SelectedValue binding to
            // IdSeccion.
            cboSeccion.ValueMember = ds.Tables[0].Columns["IdSeccion"].ToString();
            cboSeccion.DisplayMember = ds.Tables[0].Columns["IdSeccionNombre"].ToString();
            cboSeccion.DataSource = ds.Tables[0];
        }

        public override void CargarOtrosDatosEspeciales()
        {
            // Runs the repeat check once the data is loaded, so a repeated key is marked before
            // any edit.
            ComprobarTeclaDirectaRepetida(txtTeclaDirecta.Text);
        }



        #region FUNCIONES PROPIAS

        /// <summary>
        /// Ejecuta un comando con parámetros, abriendo la conexión si hace falta
        /// </summary>
        private void EjecutarComando(IDbCommand cmd)
        {
            // Opens only a closed connection and closes only a connection it opened itself. A
            // connection the caller already holds open therefore stays open for its other
            // commands.
            bool abrir = cmd.Connection.State != ConnectionState.Open;
            if (abrir)
            {
                cmd.Connection.Open();
            }
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (abrir)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Comprueba que la tecla directa no sea repetida
        /// </summary>
        /// <param name="TeclaDirecta"></param>
        private void ComprobarTeclaDirectaRepetida(string TeclaDirecta)
        {
            // An empty table has no current row, so nothing is checked.
            if (dsPantalla.Tables[tablaPantalla].Rows.Count > 0)
            {
                // ComprobarTeclaDirecta receives the row at filaActualPantalla together with the
                // whole table.
                if (frmDetalle.ComprobarTeclaDirecta(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla], dsPantalla.Tables[tablaPantalla]))
                {
                    error.SetError(txtTeclaDirecta, AccesoMensajes.ObtenerTraduccion("dat_articulo_TeclaDirecta") + " " + TeclaDirecta + " " + AccesoMensajes.ObtenerTraduccion("_repetida"));
                    return;
                }
                else
                {
                    // Clears every mark on error, not just the mark on the key field.
                    error.Clear();
                }
            }
        }

        /// <summary>
        /// Los TextChanged de los controles de datos generales
        /// </summary>
        private void txtGeneral_TextChanged(object sender, EventArgs e)
        {
            // Bound to price, section, direct key and days. Changes that arrive while guardando is
            // set do not count as edits.
            if (!this.guardando)
            {
                this.modificadoGeneral = true;
            }
        }

        /// <summary>
        /// El TextChanged de la descripción
        /// </summary>
        private void txtDescripcion_TextChanged(object sender, EventArgs e)
        {
            // Through Saco.AsignarMaxLegth, the name box uses 30, the five texts use 48 and the
            // free text uses 3002.
            Saco.AsignarMaxLegth(sender, e, 30);
        }

        /// <summary>
        /// Los TextChanged de los 5 controles de texto
        /// </summary>
        private void txtTexto_TextChanged(object sender, EventArgs e)
        {
            // Editing any of the five texts marks them as one group, which is queued as
            // ModificadoTextos.
            this.modificadoTextos = true;
            Saco.AsignarMaxLegth(sender, e, 48);
        }

        /// <summary>
        /// El TextChanged del texto G
        /// </summary>
        private void txtTextoG_TextChanged(object sender, EventArgs e)
        {
            this.modificadoTextoG = true;
            Saco.AsignarMaxLegth(sender, e, 3002);
        }

        /// <summary>
        /// Los KeyPress de los controles que solo pueden escribir números
        /// </summary>
        private void txtNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared key filter for the direct key and days boxes.
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        /// <summary>
        /// Método para desbloquear la edición de los campos bloqueables
        /// </summary>
        private void btnBloquearPrecio_Click(object sender, EventArgs e)
        {
			// Tag "1" means locked, which matches the closed-padlock image the designer sets.
			if ("1".Equals(Convert.ToString(btnBloquearPrecio.Tag)))
			{
				// Unlocking needs the FrmPassword dialog to return OK. Cancelling leaves
				// everything locked.
				FrmPassword f = new FrmPassword("controller");
				if (f.ShowDialog() == DialogResult.OK)
				{
					btnBloquearPrecio.Tag = "0";
					btnBloquearPrecio.BackgroundImage = Properties.Resources.candado_abierto;
					// Opens the name and price for editing, which CargaUpdateCommand then stores.
					txtDescripcion.ReadOnly = false;
					txtDescripcion.BackColor = Color.White;
					txtPConIVA.Properties.ReadOnly = false;
					txtPConIVA.BackColor = Color.White;
					txtPConIVA.SelectAll();
					txtPConIVA.Focus();
				}
			}
			else
			{
				// Relocking asks for no password. It sets a light yellow back colour rather than
				// the colour the designer gives, then moves focus to the direct key.
				btnBloquearPrecio.Tag = "1";
				btnBloquearPrecio.BackgroundImage = Properties.Resources.Candado_cerrado;
				txtDescripcion.ReadOnly = true;
				txtDescripcion.BackColor = Color.LightYellow;
				txtPConIVA.Properties.ReadOnly = true;
				txtPConIVA.BackColor = Color.LightYellow;
				txtTeclaDirecta.Focus();
			}
        }

        #endregion
    }
}
