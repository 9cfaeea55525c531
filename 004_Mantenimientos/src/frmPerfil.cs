/*
 * Maintains security profiles through a detail form whose overrides the base detail form calls for
 * labels, binding, filtering, validation, adapter commands and extra inserts. The text boxes are
 * bound to the current row of dsPantalla, and the same box values feed both the checks and the SQL
 * parameters. Opening with "Duplicar" switches the screen to the "Copiar" operation and sets a
 * flag (as does "Copiar", the list's copy key). CalcularDatos then clears the key so a new one is typed, and OtrasInserciones copies every
 * menu, window, control and listing row of the source profile to the new id. A delete is refused
 * while any of five dependent tables still counts rows for the profile.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using GarbeLor;


namespace Mantenimientos
{
    public class frmPerfil : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Set only by the constructor when the operation is "Duplicar" or "Copiar". It stays true for the
        /// form's lifetime. It picks the label text in TraducirPantalla and turns on the permission
        /// copying in OtrasInserciones.
        /// </summary>
        private bool duplicar = false;

        /// <summary>
        /// Container that owns designer components such as formResizer; it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtDescripPerfil;
        private System.Windows.Forms.Label lblDescripPerfil;
        private System.Windows.Forms.TextBox txtPerfil;
        private System.Windows.Forms.Label lblPerfil;
        private Resizer.FormResizer formResizer;

        /// <summary>
        /// Only builds the controls. Dataset, adapter, table and row are supplied by the other
        /// overload.
        /// </summary>
        public frmPerfil()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor básico de un formulario de Mantenimientos de tipo HijoDetalle, se utiliza para abrir el formulario con la opción de volver a consulta
        /// </summary>
        /// <param name="Operacion">Operación para la que se ha abierto el formulario Alta o Modificacion</param>
        /// <param name="ds">DataSet que se maneja en el formulario</param>
        /// <param name="da">DataAdapter necesario para actualizar datos</param>
        /// <param name="tabla">Tabla sobre la que se trabaja en el formulario</param>
        /// <param name="filaActual">Fila en la que está actualmente el DataTable del DataSet</param>
        public frmPerfil(string Operacion, DataSet ds, DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            // Controls must exist before anything else runs, because later overrides read and bind
            // txtPerfil and txtDescripPerfil.
            InitializeComponent();

            // "Duplicar" is not a case in any switch here, so it is rewritten to "Copiar".
            // ValidarDatos then applies the new-record rules (required and not yet present) and
            // CalcularDatos empties the key. The flag keeps the duplicate intent for the copy
            // step. The list's copy key ("Copiar") duplicates a profile with its permissions too.
            if (Operacion == "Duplicar" || Operacion == "Copiar")
            {
                OperacionPantalla = "Copiar";
                duplicar = true;
            }
        }

        /// <summary>
        /// The same for the list's editor switch (frmDetalleManten.LlamarFormularioHijo), which
        /// passes its grid, as for the editors beside this one.
        /// </summary>
        public frmPerfil(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
            if (Operacion == "Duplicar" || Operacion == "Copiar")
            {
                OperacionPantalla = "Copiar";
                duplicar = true;
            }
        }

        /// <summary>
        /// Every label key is the table name plus a suffix. With tablaPantalla "sys_seg_perfil",
        /// the title key becomes "sys_seg_perfil_Titulo".
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();

            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");

            // In duplicate mode the key label uses its own key and gets no "dosPuntos" suffix. The
            // normal label is built from two translations joined together.
            if (duplicar)
            {
                lblPerfil.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdPerfilSeguridadDuplicar");
            }
            else
            {
                lblPerfil.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdPerfilSeguridad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            }
            lblDescripPerfil.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_DescripcionPerfil") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        /// <summary>
        /// Two-way binding through a BindingSource over the screen table, so both boxes show and
        /// edit the current row's IdPerfilSeguridad and DescripcionPerfil columns. bmb is the base
        /// form's field, which lets the base form move between rows.
        /// </summary>
        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;
            
            txtPerfil.DataBindings.Add("Text", bmb, "IdPerfilSeguridad");
            txtDescripPerfil.DataBindings.Add("Text", bmb, "DescripcionPerfil");

        }

        /// <summary>
        /// Builds a filter fragment from whichever boxes are filled. The first filled box starts
        /// the string and any later one is appended with " AND ". Both empty gives an empty string.
        /// Only the id filled gives the single ConstruirLike result for IdPerfilSeguridad.
        /// </summary>
        public override string ObtenerSelect()
        {
            string where = string.Empty;
            if (txtPerfil.Text != "")
            {
                if (where == string.Empty)
                {
                    where = ConstruirLike("IdPerfilSeguridad", txtPerfil.Text, "Texto");
                }
                else
                {
                    where = where + " AND " + ConstruirLike("IdPerfilSeguridad", txtPerfil.Text, "Texto");
                }
            }

            if (txtDescripPerfil.Text != "")
            {
                if (where == string.Empty)
                {
                    where = ConstruirLike("DescripcionPerfil", txtDescripPerfil.Text, "Texto");
                }
                else
                {
                    where = where + " AND " + ConstruirLike("DescripcionPerfil", txtDescripPerfil.Text, "Texto");
                }
            }

            return where;
        }

        /// <summary>
        /// Returns false to stop the operation. Error icons from a previous attempt are cleared
        /// first. Mensaje is shown in one error box at the end, while Baja reports through its own
        /// warning box and leaves Mensaje empty.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool Validar = true;

            try
            {
                string Mensaje = string.Empty;
                error.SetError(txtPerfil, string.Empty);
                error.SetError(txtDescripPerfil, string.Empty);

                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                        // An empty key first sets the short text on the error icon. Mensaje is
                        // then overwritten with the long text, where "[]" is replaced by the
                        // translated field name, for the message box.
                        if (string.IsNullOrEmpty(txtPerfil.Text))
                        {
                            Mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtPerfil, Mensaje);
                            Mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("sys_seg_perfil_IdPerfilSeguridad"));
                            txtPerfil.Focus();
                            Validar = false;
                        }
                        else
                        {
                            // Single quotes are doubled so DataTable.Select parses the literal: an
                            // id of O'B becomes 'O''B'. Only rows already loaded in the screen
                            // table are compared, not the copy being made (an added row).
                            string filtro = "IdPerfilSeguridad ='" + txtPerfil.Text.Replace("'", "''") + "'";
                            if (dsPantalla.Tables[tablaPantalla].Select(filtro, "", DataViewRowState.Unchanged | DataViewRowState.ModifiedCurrent).Length > 0)
                            {
                                Mensaje = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(txtPerfil, Mensaje);
                                txtPerfil.Focus();
                                Validar = false;
                            }
                        }
                        break;
                    // For edits only emptiness is checked. The key box is disabled in this mode by
                    // BloquearClaves, so no duplicate check is made.
                    case "Modificacion":
                        if (string.IsNullOrEmpty(txtPerfil.Text))
                        {
                            Mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtPerfil, Mensaje);
                            Mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                   AccesoMensajes.ObtenerTraduccion("sys_seg_perfil_IdPerfilSeguridad"));
                            txtPerfil.Focus();
                            Validar = false;

                        }
                        break;
                    // All five counts run even after one finds rows. TablasDependientes therefore
                    // lists every blocking table, one "\r - title" line each; with users and menus
                    // both present the warning has two lines. Rows flagged Modificado = 1 with
                    // Operacion 'B' are not counted.
                    case "Baja":
                        string Sql = string.Empty;
                        TablasDependientes = string.Empty;

                        // The company id is placed in the text while the profile id is bound as
                        // the only parameter, which is the one CrearComandoPerfil supplies.
                        Sql = "SELECT count(1) FROM sys_seg_usuario WHERE IdEmpresa = "
                             + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdPerfilSeguridad= ?IdPerfilSeguridad";

                        // count(1) comes back as a scalar object. It is turned into a string and
                        // then into Int32 before being compared with zero.
                        if (Convert.ToInt32(CrearComandoPerfil(Sql, txtPerfil.Text).ExecuteScalar().ToString()) > 0)
                        {
                            TablasDependientes = TablasDependientes + "\r - "
                                              + AccesoMensajes.ObtenerTraduccion("sys_seg_usuario_Titulo");

                            Validar = false;
                        }

                        Sql = "SELECT count(1) FROM sys_seg_menu WHERE IdEmpresa = "
                             + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdPerfilSeguridad= ?IdPerfilSeguridad";

                        if (Convert.ToInt32(CrearComandoPerfil(Sql, txtPerfil.Text).ExecuteScalar().ToString()) > 0)
                        {
                            TablasDependientes = TablasDependientes + "\r - "
                                              + AccesoMensajes.ObtenerTraduccion("sys_seg_menu_Titulo");

                            Validar = false;
                        }

                        Sql = "SELECT count(1) FROM sys_seg_ventana WHERE IdEmpresa = "
                             + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdPerfilSeguridad= ?IdPerfilSeguridad";

                        if (Convert.ToInt32(CrearComandoPerfil(Sql, txtPerfil.Text).ExecuteScalar().ToString()) > 0)
                        {
                            TablasDependientes = TablasDependientes + "\r - "
                                              + AccesoMensajes.ObtenerTraduccion("sys_seg_ventana_Titulo");

                            Validar = false;
                        }

                        Sql = "SELECT count(1) FROM sys_seg_controles WHERE IdEmpresa = "
                             + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdPerfilSeguridad= ?IdPerfilSeguridad";

                        if (Convert.ToInt32(CrearComandoPerfil(Sql, txtPerfil.Text).ExecuteScalar().ToString()) > 0)
                        {
                            TablasDependientes = TablasDependientes + "\r - "
                                              + AccesoMensajes.ObtenerTraduccion("sys_seg_controles_Titulo");

                            Validar = false;
                        }

                        Sql = "SELECT count(1) FROM sys_seg_listado WHERE IdEmpresa = "
                             + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdPerfilSeguridad= ?IdPerfilSeguridad";

                        if (Convert.ToInt32(CrearComandoPerfil(Sql, txtPerfil.Text).ExecuteScalar().ToString()) > 0)
                        {
                            TablasDependientes = TablasDependientes + "\r - "
                                              + AccesoMensajes.ObtenerTraduccion("sys_seg_listado_Titulo");

                            Validar = false;
                        }

                        // One warning covers every dependent table found. Validar was set false by
                        // at least one count above.
                        if (Validar == false)
                        {
                            CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("existenDatosDependientes")
                            + TablasDependientes, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;

                    default:
                        break;
                }

                // Reached by Alta, Copiar and Modificacion failures. For the duplicate case
                // Mensaje holds the "yaExisteElRegistro" text.
                if (string.IsNullOrEmpty(Mensaje) == false)
                {
                    CustomMessageBox.Show(Mensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }

            return Validar;
        }

        /// <summary>
        /// Adapts the ?-style SQL to the provider and creates the command on the shared connection.
        /// Parameters are cleared and exactly one value, IdPerfilSeguridad, is bound, so any SQL
        /// passed in may use only that placeholder. The connection is assigned again before the
        /// command is returned unexecuted.
        /// </summary>
        private IDbCommand CrearComandoPerfil(string sql, string perfil)
        {
            sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);

            IDbCommand comando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sql);
            AccesoDatosGenerico.LimpiarParametros(comando);
            AccesoDatosGenerico.AddParametro(comando, "IdPerfilSeguridad", perfil, DbType.String);
            comando.Connection = AccesoDatosGenerico.Connection;
            return comando;
        }

        /// <summary>
        /// Wraps the result in a new DataSet with a single table, so callers read Tables[0]. A
        /// query with no rows yields an empty table and the callers' loops do nothing.
        /// </summary>
        private DataSet ConsultarPorPerfil(string sql, string perfil)
        {
            DataSet ds = new DataSet();
            DataTable tabla = new DataTable();
            // The using block closes the reader before returning, so the shared connection is free
            // for the inserts that follow in OtrasInserciones.
            using (IDataReader lector = CrearComandoPerfil(sql, perfil).ExecuteReader())
            {
                tabla.Load(lector);
            }
            ds.Tables.Add(tabla);
            return ds;
        }

        /// <summary>
        /// Same clearing as the start of ValidarDatos, for when the base form resets the screen.
        /// </summary>
        public override void vaciarErrores()
        {
            error.SetError(txtPerfil, string.Empty);
            error.SetError(txtDescripPerfil, string.Empty);
        }

        /// <summary>
        /// The row is found by IdPerfilSeguridad alone, taken from txtPerfil. That is why
        /// BloquearClaves locks the key during edits: a changed key would address a different row.
        /// Modificado is always written as "1".
        /// </summary>
        public override void CargaUpdateCommand(DbDataAdapter daPantalla)
        {
            string sql = "Update sys_seg_perfil set DescripcionPerfil = ?DescripcionPerfil, IdEmpresa = ?IdEmpresa, Modificado= ?Modificado, Operacion = ?Operacion, Usuario=?Usuario , TimeStamp=?TimeStamp";

            sql += " WHERE IdPerfilSeguridad = ?IdPerfilSeguridad";

            sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);

            IDbCommand mycommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sql);
            AccesoDatosGenerico.LimpiarParametros(mycommand);

            AccesoDatosGenerico.AddParametro(mycommand, "DescripcionPerfil", txtDescripPerfil.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(mycommand, "IdEmpresa", lblIdEmpresa.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(mycommand, "Modificado", "1", DbType.String);
            // With multi-store configured, a Baja on this screen is written as Operacion "B". The
            // dependency counts and the copy queries then skip rows in that state. Otherwise the
            // operation shown in lblOperacion is stored.
            if (Globales.Config.MultiTienda && OperacionPantalla == "Baja")
                AccesoDatosGenerico.AddParametro(mycommand, "Operacion", "B", DbType.String);
            else
                AccesoDatosGenerico.AddParametro(mycommand, "Operacion", lblOperacion.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(mycommand, "Usuario", lblNombreUsuario.Text, DbType.String);
            string fechaBD;

            // The timestamp comes from lblTimeStamp when it parses as a date, or from the database
            // clock when the label is empty or unparseable. Either way it is sent as text in the
            // pattern year/month/day and 24-hour time.
            if (lblTimeStamp.Text != string.Empty)
            {
                try
                {
                    DateTime dTimeStamp = Convert.ToDateTime(lblTimeStamp.Text);
                    fechaBD = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                }
                catch (Exception)
                {
                    DateTime dTimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                    fechaBD = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                }
            }
            else
                fechaBD = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");

            AccesoDatosGenerico.AddParametro(mycommand, "TimeStamp", fechaBD, DbType.String);
            AccesoDatosGenerico.AddParametro(mycommand, "IdPerfilSeguridad", txtPerfil.Text, DbType.String);
            AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, mycommand);
        }

        /// <summary>
        /// Same columns and timestamp rule as the update. The operation code is always taken from
        /// lblOperacion, with no "B" substitution.
        /// </summary>
        public override void CargaInsertCommand(DbDataAdapter daPantalla)
        {
            string sql = "INSERT INTO sys_seg_perfil (IdPerfilSeguridad, DescripcionPerfil, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp)";
            sql += " VALUES (?IdPerfilSeguridad, ?DescripcionPerfil, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp)";

            sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);

            IDbCommand mycommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sql);
            AccesoDatosGenerico.LimpiarParametros(mycommand);

            AccesoDatosGenerico.AddParametro(mycommand, "IdPerfilSeguridad", txtPerfil.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(mycommand, "DescripcionPerfil", txtDescripPerfil.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(mycommand, "IdEmpresa", lblIdEmpresa.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(mycommand, "Modificado", "1", DbType.String);
            AccesoDatosGenerico.AddParametro(mycommand, "Operacion", lblOperacion.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(mycommand, "Usuario", lblNombreUsuario.Text, DbType.String);
            string fechaBD;

            if (lblTimeStamp.Text != string.Empty)
            {
                try
                {
                    DateTime dTimeStamp = Convert.ToDateTime(lblTimeStamp.Text);
                    fechaBD = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                }
                catch (Exception)
                {
                    DateTime dTimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                    fechaBD = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                }
            }
            else
                fechaBD = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");

            AccesoDatosGenerico.AddParametro(mycommand, "TimeStamp", fechaBD, DbType.String);

            AccesoDatosGenerico.AsignarInsertCommand(daPantalla, mycommand);
        }

        /// <summary>
        /// Matches on both the profile id and the company id from lblIdEmpresa, so only the profile
        /// of the form's company is targeted.
        /// </summary>
        public override void CargaDeleteCommand(DbDataAdapter daPantalla)
        {
            string sql = "DELETE FROM sys_seg_perfil WHERE IdPerfilSeguridad= ?IdPerfilSeguridad and IdEmpresa= ?IdEmpresa";
            sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);

            IDbCommand mycommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sql);
            AccesoDatosGenerico.LimpiarParametros(mycommand);

            AccesoDatosGenerico.AddParametro(mycommand, "IdPerfilSeguridad", txtPerfil.Text, DbType.String);
            AccesoDatosGenerico.AddParametro(mycommand, "IdEmpresa", lblIdEmpresa.Text, DbType.String);

            AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, mycommand);
        }

        /// <summary>
        /// Only Modificacion disables the key box. Alta and Copiar leave it editable because a new
        /// id must be typed.
        /// </summary>
        public override void BloquearClaves()
        {
            string x = OperacionPantalla;
            switch (x)
            {
                case "Modificacion":
                    txtPerfil.Enabled = false;

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// For copies the key is emptied while the description keeps the source value. The user
        /// must enter an id that passes the Copiar checks in ValidarDatos. Select puts the cursor
        /// in the key box.
        /// </summary>
        public override void CalcularDatos()
        {
            if (OperacionPantalla == "Copiar")
            {
                //Eliminar los datos de la clave primaria del nuevo registro insertado
                txtPerfil.Text = string.Empty;
                txtPerfil.Select();
            }
        }

        /// <summary>
        /// Does nothing unless the form was opened with "Duplicar" or "Copiar". Then it copies four
        /// permission tables, in the order menu, window, control and listing. Each source row
        /// becomes one INSERT executed at once, with the new id from txtPerfil, company from
        /// lblIdEmpresa as Int32, Modificado "1", Operacion "A", the current user and a timestamp.
        /// </summary>
        public override void OtrasInserciones()
        {
            try
            {
                DataSet ds = new DataSet();
                IDbCommand myCommand;
                string Sql = string.Empty;

                #region Otras Inserciones
                
                string perfil = string.Empty;

                if (duplicar)
                {
                    // The source profile id is read from the row at filaActualPantalla in the
                    // first table of dsPantalla, while every copied row receives the id now typed
                    // in txtPerfil.
                    perfil = dsPantalla.Tables[0].Rows[filaActualPantalla]["IdPerfilSeguridad"].ToString();
                    // Source rows are chosen by company and profile id, and rows flagged Modificado = 1
                    // with Operacion 'B' are left out of the copy.
                    Sql = "SELECT * from sys_seg_menu WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdPerfilSeguridad = ?IdPerfilSeguridad AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B'))";
                    ds = ConsultarPorPerfil(Sql, perfil);
                    foreach (DataRow fila in ds.Tables[0].Rows)
                    {
                        // The SQL is rebuilt and adapted for every row, and a new command is
                        // created each time with its parameters cleared first.
                        Sql = "INSERT INTO sys_seg_menu (IdPerfilSeguridad, IdMenu, IdNombre, IdPadre, IdClaveTraduccion, Icono, Orden, Visible, Accion, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES (?IdPerfilSeguridad, ?IdMenu, ?IdNombre, ?IdPadre, ?IdClaveTraduccion, ?Icono, ?Orden, ?Visible, ?Accion, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp)";
                        Sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(Sql);

                        myCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, Sql);
                        AccesoDatosGenerico.LimpiarParametros(myCommand);

                        AccesoDatosGenerico.AddParametro(myCommand, "IdPerfilSeguridad", txtPerfil.Text, DbType.String);
                        // Copied columns are bound without an explicit DbType, passing the source
                        // row's values as they are, DBNull included.
                        AccesoDatosGenerico.AddParametro(myCommand, "IdMenu", fila["IdMenu"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "IdNombre", fila["IdNombre"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "IdPadre", fila["IdPadre"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "IdClaveTraduccion", fila["IdClaveTraduccion"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Icono", fila["Icono"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Orden", fila["Orden"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Visible", fila["Visible"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Accion", fila["Accion"]);

                        AccesoDatosGenerico.AddParametro(myCommand, "IdEmpresa", lblIdEmpresa.Text, DbType.Int32);
                        AccesoDatosGenerico.AddParametro(myCommand, "Modificado", "1", DbType.String);
                        AccesoDatosGenerico.AddParametro(myCommand, "Operacion", "A", DbType.String);
                        AccesoDatosGenerico.AddParametro(myCommand, "Usuario", lblNombreUsuario.Text, DbType.String);
                        string fechaBD;

                        // Same rule as CargaUpdateCommand. When the label is empty or unparseable,
                        // every copied row queries the database clock again, so rows in one copy
                        // may differ by seconds.
                        if (lblTimeStamp.Text != string.Empty)
                        {
                            try
                            {
                                DateTime dTimeStamp = Convert.ToDateTime(lblTimeStamp.Text);
                                fechaBD = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                            }
                            catch (Exception)
                            {
                                DateTime dTimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                                fechaBD = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                            }
                        }
                        else
                        {
                            DateTime dTimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
                            fechaBD = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                        }
                        AccesoDatosGenerico.AddParametro(myCommand, "TimeStamp", fechaBD, DbType.String);

                        // The connection is assigned again just before execution; an insert
                        // failure propagates out and ends the copying at that row.
                        myCommand.Connection = AccesoDatosGenerico.Connection;
                        myCommand.ExecuteNonQuery();
                    }

                    // Window permissions hold the six action flags per window, and all of them are
                    // copied unchanged.
                    Sql = "SELECT * from sys_seg_ventana WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdPerfilSeguridad = ?IdPerfilSeguridad AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B'))";
                    ds = ConsultarPorPerfil(Sql, perfil);
                    foreach (DataRow fila in ds.Tables[0].Rows)
                    {
                        Sql = "INSERT INTO sys_seg_ventana (IdVentana, IdPerfilSeguridad, Visualizar, Insertar, Modificar, Borrar, Filtrar, Imprimir, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES (?IdVentana, ?IdPerfilSeguridad, ?Visualizar, ?Insertar, ?Modificar, ?Borrar, ?Filtrar, ?Imprimir, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp)";
                        Sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(Sql);

                        myCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, Sql);
                        AccesoDatosGenerico.LimpiarParametros(myCommand);

                        AccesoDatosGenerico.AddParametro(myCommand, "IdPerfilSeguridad", txtPerfil.Text, DbType.String);
                        AccesoDatosGenerico.AddParametro(myCommand, "IdVentana", fila["IdVentana"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Visualizar", fila["Visualizar"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Insertar", fila["Insertar"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Modificar", fila["Modificar"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Borrar", fila["Borrar"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Filtrar", fila["Filtrar"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Imprimir", fila["Imprimir"]);

                        AccesoDatosGenerico.AddParametro(myCommand, "IdEmpresa", lblIdEmpresa.Text, DbType.Int32);
                        AccesoDatosGenerico.AddParametro(myCommand, "Modificado", "1", DbType.String);
                        AccesoDatosGenerico.AddParametro(myCommand, "Operacion", "A", DbType.String);
                        AccesoDatosGenerico.AddParametro(myCommand, "Usuario", lblNombreUsuario.Text, DbType.String);
                        string fechaBD;

                        if (lblTimeStamp.Text != string.Empty)
                        {
                            try
                            {
                                DateTime dTimeStamp = Convert.ToDateTime(lblTimeStamp.Text);
                                fechaBD = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                            }
                            catch (Exception)
                            {
                                fechaBD = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                            }
                        }
                        else
                            fechaBD = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");

                        AccesoDatosGenerico.AddParametro(myCommand, "TimeStamp", fechaBD, DbType.String);

                        myCommand.Connection = AccesoDatosGenerico.Connection;
                        myCommand.ExecuteNonQuery();

                    }

                    // Control permissions are keyed by window and control. Visibility, editability
                    // and text are copied as they are.
                    Sql = "SELECT * from sys_seg_controles WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdPerfilSeguridad = ?IdPerfilSeguridad AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B'))";
                    ds = ConsultarPorPerfil(Sql, perfil);
                    foreach (DataRow fila in ds.Tables[0].Rows)
                    {
                        Sql = "INSERT INTO sys_seg_controles (IdVentana, IdControl, IdPerfilSeguridad, Visible, Modificable, Texto, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES (?IdVentana, ?IdControl, ?IdPerfilSeguridad, ?Visible, ?Modificable, ?Texto, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp)";
                        Sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(Sql);

                        myCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, Sql);
                        AccesoDatosGenerico.LimpiarParametros(myCommand);

                        AccesoDatosGenerico.AddParametro(myCommand, "IdPerfilSeguridad", txtPerfil.Text, DbType.String);
                        AccesoDatosGenerico.AddParametro(myCommand, "IdVentana", fila["IdVentana"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "IdControl", fila["IdControl"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Visible", fila["Visible"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Modificable", fila["Modificable"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Texto", fila["Texto"]);

                        AccesoDatosGenerico.AddParametro(myCommand, "IdEmpresa", lblIdEmpresa.Text, DbType.Int32);
                        AccesoDatosGenerico.AddParametro(myCommand, "Modificado", "1", DbType.String);
                        AccesoDatosGenerico.AddParametro(myCommand, "Operacion", "A", DbType.String);
                        AccesoDatosGenerico.AddParametro(myCommand, "Usuario", lblNombreUsuario.Text, DbType.String);
                        string fechaBD;

                        if (lblTimeStamp.Text != string.Empty)
                        {
                            try
                            {
                                DateTime dTimeStamp = Convert.ToDateTime(lblTimeStamp.Text);
                                fechaBD = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                            }
                            catch (Exception)
                            {
                                fechaBD = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                            }
                        }
                        else
                            fechaBD = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");

                        AccesoDatosGenerico.AddParametro(myCommand, "TimeStamp", fechaBD, DbType.String);

                        myCommand.Connection = AccesoDatosGenerico.Connection;
                        myCommand.ExecuteNonQuery();

                    }

                    // Listing permissions are keyed by table and field, and only the Visible flag
                    // is copied.
                    Sql = "SELECT * from sys_seg_listado WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdPerfilSeguridad = ?IdPerfilSeguridad AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B'))";
                    ds = ConsultarPorPerfil(Sql, perfil);
                    foreach (DataRow fila in ds.Tables[0].Rows)
                    {
                        Sql = "INSERT INTO sys_seg_listado (IdTabla, IdCampo, IdPerfilSeguridad, Visible, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES (?IdTabla, ?IdCampo, ?IdPerfilSeguridad, ?Visible, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp)";
                        Sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(Sql);
                        
                        myCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, Sql);
                        AccesoDatosGenerico.LimpiarParametros(myCommand);

                        AccesoDatosGenerico.AddParametro(myCommand, "IdPerfilSeguridad", txtPerfil.Text, DbType.String);
                        AccesoDatosGenerico.AddParametro(myCommand, "IdTabla", fila["IdTabla"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "IdCampo", fila["IdCampo"]);
                        AccesoDatosGenerico.AddParametro(myCommand, "Visible", fila["Visible"]);

                        AccesoDatosGenerico.AddParametro(myCommand, "IdEmpresa", lblIdEmpresa.Text, DbType.Int32);
                        AccesoDatosGenerico.AddParametro(myCommand, "Modificado", "1", DbType.String);
                        AccesoDatosGenerico.AddParametro(myCommand, "Operacion", "A", DbType.String);
                        AccesoDatosGenerico.AddParametro(myCommand, "Usuario", lblNombreUsuario.Text, DbType.String);

                        string fechaBD;

                        if (lblTimeStamp.Text != string.Empty)
                        {
                            try
                            {
                                DateTime dTimeStamp = Convert.ToDateTime(lblTimeStamp.Text);
                                fechaBD = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                            }
                            catch (Exception)
                            {
                                fechaBD = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                            }
                        }
                        else
                            fechaBD = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");

                        AccesoDatosGenerico.AddParametro(myCommand, "TimeStamp", fechaBD, DbType.String);

                        myCommand.Connection = AccesoDatosGenerico.Connection;
                        myCommand.ExecuteNonQuery();

                    }
                }
                #endregion
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Releases the designer container and its components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. MaxLength caps the key at 20 characters and the description at 50.
        /// formResizer scales the form from a 1024x768 reference size with a minimum font size of
        /// 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDescripPerfil = new System.Windows.Forms.TextBox();
            this.lblDescripPerfil = new System.Windows.Forms.Label();
            this.txtPerfil = new System.Windows.Forms.TextBox();
            this.lblPerfil = new System.Windows.Forms.Label();
            this.formResizer = new Resizer.FormResizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(697, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Location = new System.Drawing.Point(0, 241);
            this.panelOperacion.Size = new System.Drawing.Size(697, 41);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(323, 59);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(584, 50);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDescripPerfil);
            this.groupBox1.Controls.Add(this.lblDescripPerfil);
            this.groupBox1.Controls.Add(this.txtPerfil);
            this.groupBox1.Controls.Add(this.lblPerfil);
            this.groupBox1.Location = new System.Drawing.Point(12, 79);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(673, 137);
            this.groupBox1.TabIndex = 58;
            this.groupBox1.TabStop = false;
            // 
            // txtDescripPerfil
            // 
            this.txtDescripPerfil.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescripPerfil.Location = new System.Drawing.Point(260, 78);
            this.txtDescripPerfil.MaxLength = 50;
            this.txtDescripPerfil.Name = "txtDescripPerfil";
            this.txtDescripPerfil.Size = new System.Drawing.Size(381, 32);
            this.txtDescripPerfil.TabIndex = 37;
            this.txtDescripPerfil.Text = "";
            // 
            // lblDescripPerfil
            // 
            this.lblDescripPerfil.AutoEllipsis = true;
            this.lblDescripPerfil.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripPerfil.Location = new System.Drawing.Point(8, 86);
            this.lblDescripPerfil.Name = "lblDescripPerfil";
            this.lblDescripPerfil.Size = new System.Drawing.Size(246, 24);
            this.lblDescripPerfil.TabIndex = 39;
            this.lblDescripPerfil.Text = "Nombre Perfíl:";
            // 
            // txtPerfil
            // 
            this.txtPerfil.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtPerfil.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPerfil.Location = new System.Drawing.Point(260, 26);
            this.txtPerfil.MaxLength = 20;
            this.txtPerfil.Name = "txtPerfil";
            this.txtPerfil.Size = new System.Drawing.Size(381, 32);
            this.txtPerfil.TabIndex = 36;
            this.txtPerfil.Text = "";
            // 
            // lblPerfil
            // 
            this.lblPerfil.AutoEllipsis = true;
            this.lblPerfil.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPerfil.Location = new System.Drawing.Point(8, 26);
            this.lblPerfil.Name = "lblPerfil";
            this.lblPerfil.Size = new System.Drawing.Size(246, 24);
            this.lblPerfil.TabIndex = 38;
            this.lblPerfil.Text = "Id. Perfíl:";
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // frmPerfil
            // 
            this.ClientSize = new System.Drawing.Size(697, 282);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmPerfil";
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
