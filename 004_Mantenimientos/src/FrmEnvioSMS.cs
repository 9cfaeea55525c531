/*
 * Lets the user type a message, tick scales in a two-level store/scale tree and push the message
 * to them, while keeping a history in dat_mensajes that is shown in a grid grouped by store.
 * Sending builds one row per ticked scale, each with the next IdMensaje for that scale. Unless
 * offline file generation is on, it inserts those rows. It then passes the rows and the scale list
 * to FrmComunicaciones. Resend and delete act on the rows selected in the grid, and receipt
 * collection asks only scales whose type code is 20 or more. The DataTable bound by CargarMensajes
 * is the state every action reads and edits, and the grid layout is kept in an XML file between
 * sessions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;


namespace Mantenimientos
{
    public class FrmEnvioSMS : System.Windows.Forms.Form
    {
        #region "Declaración de variables"
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl gbxTexto;
        private System.Windows.Forms.TextBox txtMensaje;
        private DevExpress.XtraGrid.GridControl grdMensajes;
        private DevExpress.XtraGrid.Views.Grid.GridView grvMensajes;
        protected System.Windows.Forms.Button btnCancelar;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private GarbeLor.OtherControls.ScalesTreeList scalesTreeList1;
        private DevExpress.XtraEditors.GroupControl gbxRedBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcId;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcTexto;
        private DevExpress.XtraGrid.Columns.GridColumn gcEnviado;
        private DevExpress.XtraGrid.Columns.GridColumn gcRecibido;
        private DevExpress.XtraGrid.Columns.GridColumn gcFecha;
        protected System.Windows.Forms.Button btnReenviar;
        protected System.Windows.Forms.Button btnBorrar;
        protected System.Windows.Forms.Button btnRefrescar;
        protected System.Windows.Forms.Button btnExpandir;
        protected System.Windows.Forms.Button btnContraer;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riChk;
        private DevExpress.Utils.ToolTipController toolTipController;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdTienda;
        private DevExpress.XtraGrid.Columns.GridColumn gcDirLogica;
        private DevExpress.XtraGrid.Columns.GridColumn gcNombreTienda;
        private DevExpress.XtraGrid.Columns.GridColumn gcNombreBalanza;
        private GarbeLor.OtherControls.ImageButton btnEnviar;
        private GarbeLor.OtherControls.ImageButton btnRecibir;
        /// <summary>
        /// Layout file for the grid: Load restores it only when it exists, and FormClosing writes
        /// it on every close.
        /// </summary>
        private string rutaConfig = GarbeLor.Globales.RUTA_DIRECTORIO_CONFIG + @"\send_sms.xml";

        #endregion


        #region "Constructor"
        public FrmEnvioSMS()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to controls that the designer code
            // creates.
            TraducirPantalla();
        }

        #endregion


        #region "Métodos no publicos"

        private void TraducirPantalla()
        {
            //gridview
            gcFecha.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Joins the culture's short date pattern to a 24-hour time, so en-US shows "M/d/yyyy
            // HH:mm"; under Persian culture grvMensajes_CustomColumnDisplayText replaces this
            // text.
            gcFecha.DisplayFormat.FormatString = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " HH:mm";
            //textbox
            txtMensaje.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("EscribaMensaje");
            // Selects the prompt text so the user's first keystroke replaces it.
            txtMensaje.SelectAll();
            //button
            btnEnviar.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("enviar");
            btnRecibir.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("recibir");
            //groupcontrol
            gbxTexto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_mensajes_Texto");
            gbxRedBalanza.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("RedDeBalanzas");
            // Grid column captions are looked up with the dat_mensajes key prefix.
            GarbeLor.AccesoMensajes.TraducirColumnasGridDevExpress(grvMensajes, "dat_mensajes");
        }

        /// <summary>
        /// Función que sirve para modificar los mensajes
        /// </summary>
        /// <param name="drFilas">Filas a modificar</param>
        private void ModificarMensajes(DataRow[] drFilas)
        {
            // Writes Enviado, Recibido and Fecha back to the database for each row, matched on the
            // four-part key (IdEmpresa, IdTienda, IdBalanza, IdMensaje). The resend caller passes
            // rows that ObtenerMensajesSeleccionados has just reset, so the stored values become
            // '0', '0' and the current time. An empty array does nothing.
            for (int i = 0; i < drFilas.Length; i++)
            {
                DataRow drFila = drFilas[i];
                // Fecha goes through a string and back with the current culture. Its seconds are
                // then written as 00, so a time of 14:37:52 is stored as 14:37:00.
                DateTime dtFecha = DateTime.Parse(Convert.ToString(drFila["Fecha"]));
                string sqlDelete = "update dat_mensajes set Enviado = " + drFila["Enviado"] + ", Recibido = " + drFila["Recibido"] + ", Fecha = '" + dtFecha.ToString("yyyy-MM-dd HH:mm:00") + "' where IdEmpresa = " + drFila["IdEmpresa"] + " and IdTienda = " + drFila["IdTienda"] + " and IdBalanza = " + drFila["IdBalanza"] + " and IdMensaje = " + drFila["IdMensaje"];
                GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, sqlDelete);
            }
        }

        /// <summary>
        /// Función que sirve para guardar los mensajes
        /// </summary>
        /// <param name="filas">Filas a guardar</param>
        private void GrabarMensajes(DataRow[] filas)
        {
            // Needs at least one row: the target table is taken from the first row, and an empty
            // array throws here. The rows were created with NewRow on the grid's table but are not
            // yet attached to it.
            DataTable dtDatos = filas[0].Table;
            foreach (DataRow drFila in filas)
            {
                DateTime dtFecha = DateTime.Parse(Convert.ToString(drFila["Fecha"]));
                // Text and user name have backslashes and single quotes doubled before they are
                // embedded, so O'Brien becomes O''Brien. New rows are stored with Modificado 0 and
                // Operacion 'A'.
                string insertar = "insert into dat_mensajes (IdEmpresa, IdTienda, IdBalanza, IdMensaje, Texto, Enviado, Recibido, Fecha, Modificado, Operacion, Usuario) values (" + drFila["IdEmpresa"] + ", " + drFila["IdTienda"] + ", " + drFila["IdBalanza"] + ", " + drFila["IdMensaje"] + ", '" + Convert.ToString(drFila["Texto"]).Replace(@"\", @"\\").Replace("'", "''") + "', " + drFila["Enviado"] + ", " + drFila["Recibido"] + ", '" + dtFecha.ToString("yyyy-MM-dd HH:mm:00") + "', 0, 'A', '" + Convert.ToString(GarbeLor.Globales.UsuarioActual.NombreUsuario).Replace(@"\", @"\\").Replace("'", "''") + "');";
                int fila = GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, insertar);
                // A row joins the grid's table only when the insert reports at least one affected
                // row, so a row that was not stored does not appear in the grid.
                if (fila > 0) dtDatos.Rows.Add(drFila);
            }
        }

        /// <summary>
        /// Función que sirve para borrar los mensajes seleccionados
        /// </summary>
        /// <param name="filas">Filas seleccionadas</param>
        private void BorrarMensajesSeleccionados(DataRow[] filas)
        {
            // Like GrabarMensajes, this takes the table from the first row and needs a non-empty
            // array.
            DataTable dtDatos = filas[0].Table;
            for (int i = 0; i < filas.Length; i++)
            {
                DataRow drFila = filas[i];
                string sqlDelete = "delete from dat_mensajes where IdEmpresa = " + drFila["IdEmpresa"] + " and IdTienda = " + drFila["IdTienda"] + " and IdBalanza = " + drFila["IdBalanza"] + " and IdMensaje = " + drFila["IdMensaje"];
                GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, sqlDelete);
                // Runs whatever the delete returned. RemoveAt takes the row out of the collection,
                // so it is gone from the grid rather than left as a pending deletion.
                dtDatos.Rows.RemoveAt(dtDatos.Rows.IndexOf(drFila));
            }
        }

        /// <summary>
        /// Función que sirve para enviar mensajes
        /// </summary>
        /// <param name="filas">Filas a enviar</param>
        /// <param name="lstBalanzas">Lista de balanzas</param>
        private void EnviarMensajes(DataRow[] filas, List<Balanza> lstBalanzas)
        {            
            // The modal FrmComunicaciones dialog carries out the transfer. It receives the rows,
            // the scale list and the offline-file flag, and the form waits here until the dialog
            // closes.
            this.Cursor = Cursors.WaitCursor;
            FrmComunicaciones comunicaciones = new FrmComunicaciones(lstBalanzas, Comunicador.Tablas.Mensajes, filas, GarbeLor.Globales.bGenerarFicheroTxOffline);
            comunicaciones.ShowDialog();
            comunicaciones.Dispose();
            // Repaints the grid from its rows once the dialog is gone.
            grvMensajes.RefreshData();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Función que sirve para cargar los mensajes
        /// </summary>
        private void CargarMensajes()
        {
            // The left joins keep messages whose store or scale is missing from dat_tienda or
            // dat_balanza, with null names. Enviado and Recibido are cast to char so they match
            // riChk's "1"/"0" checked and unchecked values.
            string sqlQuery = "select m.IdEmpresa, m.IdTienda, t.Nombre as NombreTienda, m.IdBalanza, b.DireccionLogica, b.Nombre as NombreBalanza, m.IdMensaje, m.Texto, cast(m.Enviado as char) as Enviado, cast(m.Recibido as Char) as Recibido, m.Fecha from dat_mensajes m left join dat_tienda t on (m.IdEmpresa = t.IdEmpresa and m.IdTienda = t.IdTienda) left join dat_balanza b on (m.IdEmpresa = b.IdEmpresa and m.IdTienda = b.IdTienda and m.IdBalanza = b.IdBalanza)";
            DataTable dtDatos = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sqlQuery).Tables[0];
            // Binds a new table on every call, so rows taken from an earlier table are no longer
            // the ones shown.
            grdMensajes.DataSource = dtDatos;
        }

        /// <summary>
        /// Función que sirve para obtener los mensajes seleccionados
        /// </summary>
        /// <returns>Mensajes seleccionados</returns>
        private DataRow[] ObtenerMensajesSeleccionados()
        {
            // Group rows and invalid handles are skipped, so only data rows are returned. Each
            // returned row is reset in memory to not sent, not received and the current time, even
            // when the caller is delete.
            int[] selectedRows = grvMensajes.GetSelectedRows();
            ArrayList arrFilas = new ArrayList();
            foreach (int selectedRow in selectedRows)
            {
                if (grvMensajes.IsValidRowHandle(selectedRow) && !grvMensajes.IsGroupRow(selectedRow))
                {
                    DataRow drFila = grvMensajes.GetDataRow(selectedRow);
                    drFila["Enviado"] = '0';
                    drFila["Recibido"] = '0';
                    drFila["Fecha"] = DateTime.Now;
                    arrFilas.Add(drFila);
                }
            }

            // An empty selection gives a zero-length array, and both callers check for that before
            // going on.
            DataRow[] filas = new DataRow[arrFilas.Count];
            if (filas.Length != 0) arrFilas.CopyTo(filas, 0);
            return filas;
        }

        /// <summary>
        /// Función que indica si una balanza ya está en la lista
        /// </summary>
        /// <param name="lstBalanza">Lista de balanzas</param>
        /// <param name="balanza">Balanza a tratar</param>
        /// <returns>Si la balanza existe en la lista</returns>
        private bool ExisteBalanza(List<Balanza> lstBalanza, Balanza balanza)
        {
            // Two scales count as the same when company, store and master scale id all match. For
            // example, three selected messages for store 2, scale 5 produce one list entry.
            bool bExiste = false;
            foreach (Balanza bal in lstBalanza)
            {
                if (balanza.IdEmpresa == bal.IdEmpresa && balanza.IdTienda == bal.IdTienda && balanza.IdBalanzaMaestra == bal.IdBalanzaMaestra)
                {
                    bExiste = true;
                    break;
                }
            }
            return bExiste;
        }

        /// <summary>
        /// Función que sirve para recibir acuses de recibo
        /// </summary>
        /// <param name="lstBalanzas">Lista de balanzas</param>
        private void RecibirAcuseRecibo(List<Balanza> lstBalanzas)
        {
            // Asks the chosen scales for the Mensaje field through a modal FrmComunicaciones using
            // request type VERSO_BALANZA.
            this.Cursor = Cursors.WaitCursor;
            FrmComunicaciones frmCom = new FrmComunicaciones(Comunicador.Campo.Sms, Comunicador.TipoPeticion.TODOS, 0, lstBalanzas,false);
            frmCom.ShowDialog();
            frmCom.Dispose();
            this.Cursor = Cursors.Default;
        }


        #endregion

        #region "Eventtos Controles"
        private void FrmEnvioSMS_Load(object sender, System.EventArgs e)
        {
            // Messages are bound before the saved layout is restored, so the restored grouping and
            // sorting apply to the loaded data.
            CargarMensajes();
            scalesTreeList1.CargarArbolBalanzas(false, true, "");
            if (File.Exists(rutaConfig))
            {
                // A saved layout replaces the designer's grouping by store and its sort order.
                grvMensajes.RestoreLayoutFromXml(rutaConfig);
            }
            txtMensaje.Focus();
        }

        private void grvMensajes_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Applies only to the Fecha column, and only under Persian culture. While the column
            // is a group column (GroupIndex 0 or more), the time part is dropped, so group headers
            // show only the date.
            if (e.Column.Name == "gcFecha" && GarbeLor.FuncionesGenerales.CulturaPersa)
            {
                string sFormatTime = " HH:mm:ss";
                if (e.Column.GroupIndex >= 0)
                    sFormatTime = "";
                e.DisplayText = GarbeLor.FuncionesGenerales.PersianDateTime.ConvertToFarsi((DateTime)e.Value, Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + sFormatTime);
            }
        }

        private void btnCancelar_Click(object sender, System.EventArgs e)
        {
            // An optional 80 ms beep at the configured frequency.
            if (GarbeLor.Globales.Config.PitidosAplicacion) System.Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
            if (MdiParent != null)
                ((SolmeZo.frmPrincipal)MdiParent).BorrarElementoComboNavegador(this.Tag.ToString());

            this.Close();
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // Needs non-empty text and at least one ticked scale; otherwise an error message is
            // shown.
            if (!string.IsNullOrEmpty(txtMensaje.Text) && scalesTreeList1.CheckeadasBalanzas)
            {
                DataTable dtDatos = grdMensajes.DataSource as DataTable;
                ArrayList arrFilas = new ArrayList();
                List<Balanza> lstBalanzas = new List<Balanza>();
                // Top-level nodes are stores and their children are scales. Each node's Tag holds
                // its DataRow.
                foreach (TreeNode treeNodeTienda in scalesTreeList1.Nodes)
                {
                    DataRow drTienda = treeNodeTienda.Tag as DataRow;
                    foreach (TreeNode treeNodeBalanza in treeNodeTienda.Nodes)
                    {
                        if (treeNodeBalanza.Checked)
                        {
                            DataRow drBalanza = treeNodeBalanza.Tag as DataRow;
                            Balanza balanza = new Balanza();
                            balanza.IdEmpresa = GarbeLor.Globales.IdEmpresa;
                            balanza.NombreEmpresa = GarbeLor.Globales.NombreEmpresa;
                            // The company id comes from the globals, not from the scale row.
                            balanza.IdTienda = int.Parse(Convert.ToString(drBalanza["IdTienda"]));
                            balanza.IdBalanzaMaestra = int.Parse(Convert.ToString(drBalanza["IdBalanza"]));
                            balanza.NombreBalanzaMaestra = Convert.ToString(drBalanza["Nombre"]);
                            balanza.DireccionLogica = Convert.ToString(drBalanza["DireccionLogica"]);
                            balanza.DirIPBalanza = Convert.ToString(drBalanza["Dir_Ip"]);
                            int tipoBalanza = 0;
                            int.TryParse(Convert.ToString(drBalanza["BalanzaTradicional"]), out tipoBalanza);
                            // Type code mapping: 22 gives TIPO_VERSO, 3 gives TIPO_TRADICIONAL,
                            // and 0 or a non-numeric value leaves TipoBalanza at its default.
                            if (tipoBalanza >= 20)
                                balanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H;
                            else if (tipoBalanza >= 1)
                                balanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_L;
                            lstBalanzas.Add(balanza);
                            string sqlQuery = "select max(IdMensaje) from dat_mensajes where IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdTienda = " + balanza.IdTienda + " and IdBalanza = " + balanza.IdBalanzaMaestra;
                            object oValorMaximo = GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, sqlQuery);
                            int nValorMaximo = 0;
                            // The next id is max + 1 per company, store and scale, so a maximum of
                            // 7 gives 8. With no earlier messages the max is DBNull, which
                            // Convert.ToString turns into an empty string; TryParse then fails and
                            // the id becomes 1.
                            if (int.TryParse(Convert.ToString(oValorMaximo), out nValorMaximo)) nValorMaximo++;
                            else nValorMaximo = 1;
                            // NewRow on the grid's table gives the row the query's columns, but it
                            // stays detached until GrabarMensajes adds it.
                            DataRow drMensaje = dtDatos.NewRow();
                            drMensaje["IdEmpresa"] = GarbeLor.Globales.IdEmpresa;
                            drMensaje["IdTienda"] = balanza.IdTienda;
                            drMensaje["NombreTienda"] = drTienda["Nombre"];
                            drMensaje["DireccionLogica"] = balanza.DireccionLogica;
                            drMensaje["IdBalanza"] = balanza.IdBalanzaMaestra;
                            drMensaje["NombreBalanza"] = balanza.NombreBalanzaMaestra;
                            drMensaje["IdMensaje"] = nValorMaximo;
                            drMensaje["Texto"] = txtMensaje.Text;
                            drMensaje["Fecha"] = DateTime.Now;
                            drMensaje["Enviado"] = '0';
                            drMensaje["Recibido"] = '0';
                            arrFilas.Add(drMensaje);
                        }
                    }
                }
                DataRow[] filas = new DataRow[arrFilas.Count];
                arrFilas.CopyTo(filas, 0);
                // In offline mode nothing is inserted and the rows never join the grid's table;
                // they only go to the dialog.
                if (!GarbeLor.Globales.bGenerarFicheroTxOffline)
                    GrabarMensajes(filas);
                EnviarMensajes(filas, lstBalanzas);
                if (!GarbeLor.Globales.bGenerarFicheroTxOffline)
                    grvMensajes.RefreshData();
                // The text box is cleared whatever the outcome of the transfer.
                txtMensaje.Text = string.Empty;
            }
            else
            {
                GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("ErrorEnvioMensaje"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            txtMensaje.Focus();
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            // The flag reset done by ObtenerMensajesSeleccionados does not matter here because the
            // rows are deleted.
            DataRow[] filas = ObtenerMensajesSeleccionados();
            if (filas.Length != 0)
            {
                BorrarMensajesSeleccionados(filas);
                grvMensajes.RefreshData();
            }
            else
            {
                GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("MensajeNoSeleccionado"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            txtMensaje.Focus();
        }

        private void btnReenviar_Click(object sender, EventArgs e)
        {
            DataRow[] filas = ObtenerMensajesSeleccionados();
            if (filas.Length != 0)
            {
                List<Balanza> lstBalanzas = new List<Balanza>();
                foreach (DataRow drFila in filas)
                {
                    // Finds each message's scale in the tree's table. A message whose scale is no
                    // longer there is still updated and passed on, but adds no scale to the list.
                    DataRow[] drBalanza = scalesTreeList1.DtBalanzas.Select("IdEmpresa = " + drFila["IdEmpresa"] + " and IdTienda = " + drFila["IdTienda"] + " and IdBalanza = " + drFila["IdBalanza"]);
                    if (drBalanza.Length != 0)
                    {
                        Balanza balanza = new Balanza();
                        balanza.IdEmpresa = GarbeLor.Globales.IdEmpresa;
                        balanza.NombreEmpresa = GarbeLor.Globales.NombreEmpresa;
                        balanza.IdTienda = int.Parse(Convert.ToString(drBalanza[0]["IdTienda"]));
                        balanza.IdBalanzaMaestra = int.Parse(Convert.ToString(drBalanza[0]["IdBalanza"]));
                        balanza.NombreBalanzaMaestra = Convert.ToString(drBalanza[0]["Nombre"]);
                        balanza.DireccionLogica = Convert.ToString(drBalanza[0]["DireccionLogica"]);
                        balanza.DirIPBalanza = Convert.ToString(drBalanza[0]["Dir_IP"]);
                        int tipoBalanza = 0;
                        int.TryParse(Convert.ToString(drBalanza[0]["BalanzaTradicional"]), out tipoBalanza);
                        if (tipoBalanza >= 20)
                            balanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H;
                        else if (tipoBalanza >= 1)
                            balanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_L;
                        // Several selected messages for the same scale produce only one list
                        // entry.
                        if (!ExisteBalanza(lstBalanzas, balanza))
                            lstBalanzas.Add(balanza);
                    }
                }
                // The reset flags and the new time are stored before the transfer starts.
                ModificarMensajes(filas);
                EnviarMensajes(filas, lstBalanzas);
                grvMensajes.RefreshData();
            }
            else
            {
                GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("MensajeNoSeleccionado"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            txtMensaje.Focus();
        }

        private void btnRecibir_Click(object sender, EventArgs e)
        {
            // Only scales with type code 20 or more are asked. Traditional scales are skipped, and
            // if none qualify the same error message as for an empty tree is shown.
            if (scalesTreeList1.CheckeadasBalanzas)
            {
                List<Balanza> lstBalanzas = new List<Balanza>();
                foreach (TreeNode treeNodeTienda in scalesTreeList1.Nodes)
                {
                    foreach (TreeNode treeNodeBalanza in treeNodeTienda.Nodes)
                    {
                        if (treeNodeBalanza.Checked)
                        {
                            DataRow drBalanza = treeNodeBalanza.Tag as DataRow;
                            Balanza balanza = new Balanza();
                            balanza.IdEmpresa = GarbeLor.Globales.IdEmpresa;
                            balanza.NombreEmpresa = GarbeLor.Globales.NombreEmpresa;
                            balanza.IdTienda = int.Parse(Convert.ToString(drBalanza["IdTienda"]));
                            balanza.IdBalanzaMaestra = int.Parse(Convert.ToString(drBalanza["IdBalanza"]));
                            balanza.NombreBalanzaMaestra = Convert.ToString(drBalanza["Nombre"]);
                            balanza.DireccionLogica = Convert.ToString(drBalanza["DireccionLogica"]);
                            balanza.DirIPBalanza = Convert.ToString(drBalanza["Dir_Ip"]);
                            int tipoBalanza = 0;
                            int.TryParse(Convert.ToString(drBalanza["BalanzaTradicional"]), out tipoBalanza);
                            if (tipoBalanza >= 20)
                            {
                                balanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H;
                                lstBalanzas.Add(balanza);
                            }
                        }
                    }
                }
                if (lstBalanzas.Count > 0)
                {
                    RecibirAcuseRecibo(lstBalanzas);
                    // Reloads from the database, so the grid shows the stored rows after the
                    // dialog instead of the in-memory ones.
                    CargarMensajes();
                    grvMensajes.RefreshData();
                }
                else
                {
                    GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("ErrorRecepcionMensajes"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("ErrorRecepcionMensajes"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            txtMensaje.Focus();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            // Reloads the scale tree as well as the messages. The grid layout stays, because only
            // the data source changes.
            scalesTreeList1.CargarArbolBalanzas(true, true, "");
            CargarMensajes();
            txtMensaje.Focus();
        }

        private void btnExpandir_Click(object sender, EventArgs e)
        {
            grvMensajes.ExpandAllGroups();
            txtMensaje.Focus();
        }

        private void btnContraer_Click(object sender, EventArgs e)
        {
            grvMensajes.CollapseAllGroups();
            txtMensaje.Focus();
        }

        private void FrmEnvioSMS_FormClosing(object sender, FormClosingEventArgs e)
        {
            grvMensajes.SaveLayoutToXml(rutaConfig);
        }

        private void btn_MouseMove(object sender, MouseEventArgs e)
        {
            // The hint text is the translation of the control's Tag, for example "BorrarMensajes"
            // for the delete button. It is shown again on every mouse move.
            string sTag = GarbeLor.AccesoMensajes.ObtenerTraduccion(Convert.ToString(((Control)sender).Tag));
            toolTipController.ShowHint(sTag, MousePosition);
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            toolTipController.HideHint();
        }

        void grvMensajes_CustomDrawFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            // Paints the footer with a vertical gradient, at 90 degrees, from white to a
            // semi-transparent blue. Setting Handled stops the grid from drawing its own footer on
            // top.
            LinearGradientBrush brushLg = new LinearGradientBrush(e.Bounds, Color.White, Color.FromArgb(200, 1, 119, 191), 90);
            e.Graphics.FillRectangle(brushLg, e.Bounds);
            brushLg.Dispose();
            e.Handled = true;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer's component container only when called with disposing true; the
        /// form's own controls are left to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEnvioSMS));
            this.riChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gbxTexto = new DevExpress.XtraEditors.GroupControl();
            this.txtMensaje = new System.Windows.Forms.TextBox();
            this.grdMensajes = new DevExpress.XtraGrid.GridControl();
            this.grvMensajes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIdTienda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcNombreTienda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDirLogica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIdBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcNombreBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTexto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEnviado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRecibido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFecha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.scalesTreeList1 = new GarbeLor.OtherControls.ScalesTreeList();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gbxRedBalanza = new DevExpress.XtraEditors.GroupControl();
            this.btnReenviar = new System.Windows.Forms.Button();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.btnExpandir = new System.Windows.Forms.Button();
            this.btnContraer = new System.Windows.Forms.Button();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.btnEnviar = new GarbeLor.OtherControls.ImageButton();
            this.btnRecibir = new GarbeLor.OtherControls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.riChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxTexto)).BeginInit();
            this.gbxTexto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMensajes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMensajes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRedBalanza)).BeginInit();
            this.gbxRedBalanza.SuspendLayout();
            this.SuspendLayout();
            // 
            // riChk
            // 
            this.riChk.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.riChk.Name = "riChk";
            this.riChk.PictureChecked = global::Mantenimientos.Properties.Resources.check16x16;
            this.riChk.PictureUnchecked = global::Mantenimientos.Properties.Resources.delete16x16;
            this.riChk.ReadOnly = true;
            this.riChk.ValueChecked = "1";
            this.riChk.ValueUnchecked = "0";
            // 
            // gbxTexto
            // 
            this.gbxTexto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxTexto.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F);
            this.gbxTexto.AppearanceCaption.Options.UseFont = true;
            this.gbxTexto.Controls.Add(this.txtMensaje);
            this.gbxTexto.Location = new System.Drawing.Point(466, 63);
            this.gbxTexto.Name = "gbxTexto";
            this.gbxTexto.Size = new System.Drawing.Size(319, 78);
            this.gbxTexto.TabIndex = 4;
            this.gbxTexto.Text = "Texto";
            // 
            // txtMensaje
            // 
            this.txtMensaje.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMensaje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMensaje.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtMensaje.Location = new System.Drawing.Point(2, 23);
            this.txtMensaje.MaxLength = 100;
            this.txtMensaje.Multiline = true;
            this.txtMensaje.Name = "txtMensaje";
            this.txtMensaje.Size = new System.Drawing.Size(315, 53);
            this.txtMensaje.TabIndex = 0;
            // 
            // grdMensajes
            // 
            this.grdMensajes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdMensajes.Location = new System.Drawing.Point(12, 63);
            this.grdMensajes.MainView = this.grvMensajes;
            this.grdMensajes.Name = "grdMensajes";
            this.grdMensajes.Size = new System.Drawing.Size(446, 512);
            this.grdMensajes.TabIndex = 5;
            this.grdMensajes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvMensajes});
            // 
            // grvMensajes
            // 
            this.grvMensajes.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
            this.grvMensajes.Appearance.Empty.Options.UseBackColor = true;
            this.grvMensajes.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grvMensajes.Appearance.FooterPanel.Options.UseFont = true;
            this.grvMensajes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvMensajes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcId,
            this.gcIdTienda,
            this.gcNombreTienda,
            this.gcDirLogica,
            this.gcIdBalanza,
            this.gcNombreBalanza,
            this.gcTexto,
            this.gcEnviado,
            this.gcRecibido,
            this.gcFecha});
            this.grvMensajes.GridControl = this.grdMensajes;
            this.grvMensajes.GroupCount = 1;
            this.grvMensajes.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "IdMensaje", null, "")});
            this.grvMensajes.Name = "grvMensajes";
            this.grvMensajes.OptionsBehavior.Editable = false;
            this.grvMensajes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvMensajes.OptionsSelection.MultiSelect = true;
            this.grvMensajes.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Office2003;
            this.grvMensajes.OptionsView.ShowFooter = true;
            this.grvMensajes.OptionsView.ShowGroupPanel = false;
            this.grvMensajes.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcNombreTienda, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grvMensajes.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvMensajes_CustomColumnDisplayText);
            this.grvMensajes.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grvMensajes_CustomDrawFooter);
            // 
            // gcId
            // 
            this.gcId.Caption = "Id";
            this.gcId.FieldName = "IdMensaje";
            this.gcId.Name = "gcId";
            this.gcId.Width = 49;
            // 
            // gcIdTienda
            // 
            this.gcIdTienda.Caption = "IdTienda";
            this.gcIdTienda.FieldName = "IdTienda";
            this.gcIdTienda.Name = "gcIdTienda";
            // 
            // gcNombreTienda
            // 
            this.gcNombreTienda.Caption = "NombreTienda";
            this.gcNombreTienda.FieldName = "NombreTienda";
            this.gcNombreTienda.FieldNameSortGroup = "IdTienda";
            this.gcNombreTienda.Name = "gcNombreTienda";
            // 
            // gcDirLogica
            // 
            this.gcDirLogica.Caption = "DirLogica";
            this.gcDirLogica.FieldName = "DireccionLogica";
            this.gcDirLogica.Name = "gcDirLogica";
            this.gcDirLogica.Visible = true;
            this.gcDirLogica.VisibleIndex = 0;
            // 
            // gcIdBalanza
            // 
            this.gcIdBalanza.Caption = "IdBalanza";
            this.gcIdBalanza.FieldName = "IdBalanza";
            this.gcIdBalanza.Name = "gcIdBalanza";
            this.gcIdBalanza.Width = 82;
            // 
            // gcNombreBalanza
            // 
            this.gcNombreBalanza.Caption = "NombreBalanza";
            this.gcNombreBalanza.FieldName = "NombreBalanza";
            this.gcNombreBalanza.Name = "gcNombreBalanza";
            this.gcNombreBalanza.Visible = true;
            this.gcNombreBalanza.VisibleIndex = 1;
            // 
            // gcTexto
            // 
            this.gcTexto.Caption = "Texto";
            this.gcTexto.FieldName = "Texto";
            this.gcTexto.Name = "gcTexto";
            this.gcTexto.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gcTexto.Visible = true;
            this.gcTexto.VisibleIndex = 2;
            this.gcTexto.Width = 186;
            // 
            // gcEnviado
            // 
            this.gcEnviado.Caption = "Enviado";
            this.gcEnviado.ColumnEdit = this.riChk;
            this.gcEnviado.FieldName = "Enviado";
            this.gcEnviado.Name = "gcEnviado";
            this.gcEnviado.Visible = true;
            this.gcEnviado.VisibleIndex = 3;
            this.gcEnviado.Width = 78;
            // 
            // gcRecibido
            // 
            this.gcRecibido.Caption = "Recibido";
            this.gcRecibido.ColumnEdit = this.riChk;
            this.gcRecibido.FieldName = "Recibido";
            this.gcRecibido.Name = "gcRecibido";
            this.gcRecibido.Visible = true;
            this.gcRecibido.VisibleIndex = 4;
            this.gcRecibido.Width = 89;
            // 
            // gcFecha
            // 
            this.gcFecha.Caption = "Fecha";
            this.gcFecha.FieldName = "Fecha";
            this.gcFecha.Name = "gcFecha";
            this.gcFecha.Visible = true;
            this.gcFecha.VisibleIndex = 5;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelar.BackgroundImage")));
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(745, 12);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(40, 40);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Tag = "F";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
            // 
            // scalesTreeList1
            // 
            this.scalesTreeList1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.scalesTreeList1.CheckBoxes = true;
            this.scalesTreeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scalesTreeList1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.scalesTreeList1.HideSelection = false;
            this.scalesTreeList1.ImageIndex = 0;
            this.scalesTreeList1.ImageList = this.imageList1;
            this.scalesTreeList1.Indent = 27;
            this.scalesTreeList1.ItemHeight = 24;
            this.scalesTreeList1.Location = new System.Drawing.Point(2, 22);
            this.scalesTreeList1.Name = "scalesTreeList1";
            this.scalesTreeList1.SelectedImageIndex = 0;
            this.scalesTreeList1.Size = new System.Drawing.Size(315, 364);
            this.scalesTreeList1.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "TIENDA2_24x24-32.png");
            this.imageList1.Images.SetKeyName(1, "BALANZA GIRADA_24x24-32.png");
            this.imageList1.Images.SetKeyName(2, "BALANZA GIRADA_16x16-32_verde.png");
            this.imageList1.Images.SetKeyName(3, "BALANZA GIRADA_16x16-32_rojo.png");
            // 
            // gbxRedBalanza
            // 
            this.gbxRedBalanza.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxRedBalanza.Controls.Add(this.scalesTreeList1);
            this.gbxRedBalanza.Location = new System.Drawing.Point(466, 147);
            this.gbxRedBalanza.Name = "gbxRedBalanza";
            this.gbxRedBalanza.Size = new System.Drawing.Size(319, 388);
            this.gbxRedBalanza.TabIndex = 8;
            this.gbxRedBalanza.Text = "Red de balanzas";
            // 
            // btnReenviar
            // 
            this.btnReenviar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnReenviar.Image = global::Mantenimientos.Properties.Resources.reenviar_sms;
            this.btnReenviar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnReenviar.Location = new System.Drawing.Point(17, 12);
            this.btnReenviar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnReenviar.Name = "btnReenviar";
            this.btnReenviar.Size = new System.Drawing.Size(60, 41);
            this.btnReenviar.TabIndex = 13;
            this.btnReenviar.Tag = "Reenviar";
            this.btnReenviar.UseVisualStyleBackColor = true;
            this.btnReenviar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnReenviar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnReenviar.Click += new System.EventHandler(this.btnReenviar_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnBorrar.Image = global::Mantenimientos.Properties.Resources.borrar_mensajes;
            this.btnBorrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBorrar.Location = new System.Drawing.Point(82, 12);
            this.btnBorrar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(60, 41);
            this.btnBorrar.TabIndex = 14;
            this.btnBorrar.Tag = "BorrarMensajes";
            this.btnBorrar.UseVisualStyleBackColor = true;
            this.btnBorrar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnBorrar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnRefrescar.Image = global::Mantenimientos.Properties.Resources.refresh;
            this.btnRefrescar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRefrescar.Location = new System.Drawing.Point(147, 12);
            this.btnRefrescar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(60, 41);
            this.btnRefrescar.TabIndex = 15;
            this.btnRefrescar.Tag = "refrescar";
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnRefrescar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // btnExpandir
            // 
            this.btnExpandir.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnExpandir.Image = global::Mantenimientos.Properties.Resources.text_tree;
            this.btnExpandir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExpandir.Location = new System.Drawing.Point(212, 12);
            this.btnExpandir.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnExpandir.Name = "btnExpandir";
            this.btnExpandir.Size = new System.Drawing.Size(60, 41);
            this.btnExpandir.TabIndex = 16;
            this.btnExpandir.Tag = "Expandir";
            this.btnExpandir.UseVisualStyleBackColor = true;
            this.btnExpandir.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnExpandir.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnExpandir.Click += new System.EventHandler(this.btnExpandir_Click);
            // 
            // btnContraer
            // 
            this.btnContraer.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnContraer.Image = global::Mantenimientos.Properties.Resources.text_align_justified;
            this.btnContraer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnContraer.Location = new System.Drawing.Point(277, 12);
            this.btnContraer.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnContraer.Name = "btnContraer";
            this.btnContraer.Size = new System.Drawing.Size(60, 41);
            this.btnContraer.TabIndex = 17;
            this.btnContraer.Tag = "Contraer";
            this.btnContraer.UseVisualStyleBackColor = true;
            this.btnContraer.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnContraer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnContraer.Click += new System.EventHandler(this.btnContraer_Click);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 500;
            this.toolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            this.toolTipController.Rounded = true;
            // 
            // btnEnviar
            // 
            this.btnEnviar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnviar.BackColor = System.Drawing.Color.Transparent;
            this.btnEnviar.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Azul;
            this.btnEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviar.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
            this.btnEnviar.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnEnviar.FlatAppearance.BorderSize = 0;
            this.btnEnviar.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnEnviar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEnviar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEnviar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviar.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.btnEnviar.ForeColor = System.Drawing.Color.Black;
            this.btnEnviar.Image = global::Mantenimientos.Properties.Resources.FLECHA_ARRIBA_NEGRA;
            this.btnEnviar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEnviar.Led = false;
            this.btnEnviar.Location = new System.Drawing.Point(466, 541);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Selectable = false;
            this.btnEnviar.Size = new System.Drawing.Size(155, 34);
            this.btnEnviar.TabIndex = 22;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnRecibir
            // 
            this.btnRecibir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecibir.BackColor = System.Drawing.Color.Transparent;
            this.btnRecibir.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Azul;
            this.btnRecibir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecibir.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
            this.btnRecibir.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnRecibir.FlatAppearance.BorderSize = 0;
            this.btnRecibir.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnRecibir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRecibir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRecibir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecibir.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.btnRecibir.ForeColor = System.Drawing.Color.Black;
            this.btnRecibir.Image = global::Mantenimientos.Properties.Resources.FLECHA_ABAJO_NEGRA;
            this.btnRecibir.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRecibir.Led = false;
            this.btnRecibir.Location = new System.Drawing.Point(630, 541);
            this.btnRecibir.Name = "btnRecibir";
            this.btnRecibir.Selectable = false;
            this.btnRecibir.Size = new System.Drawing.Size(155, 34);
            this.btnRecibir.TabIndex = 23;
            this.btnRecibir.Text = "Recibir";
            this.btnRecibir.UseVisualStyleBackColor = true;
            this.btnRecibir.Click += new System.EventHandler(this.btnRecibir_Click);
            // 
            // FrmEnvioSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(797, 587);
            this.Controls.Add(this.grdMensajes);
            this.Controls.Add(this.btnExpandir);
            this.Controls.Add(this.btnContraer);
            this.Controls.Add(this.btnRefrescar);
            this.Controls.Add(this.btnBorrar);
            this.Controls.Add(this.btnReenviar);
            this.Controls.Add(this.gbxRedBalanza);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.gbxTexto);
            this.Controls.Add(this.btnEnviar);
            this.Controls.Add(this.btnRecibir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEnvioSMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmEnvioSMS";
            this.Load += new System.EventHandler(this.FrmEnvioSMS_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEnvioSMS_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.riChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxTexto)).EndInit();
            this.gbxTexto.ResumeLayout(false);
            this.gbxTexto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMensajes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMensajes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRedBalanza)).EndInit();
            this.gbxRedBalanza.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
