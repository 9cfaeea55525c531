/*
 * Loads the .bck files from the backup folder into one grid and one scale's communication settings
 * into another, then lets the user open a backup in an editor, delete it after a Yes answer, or
 * edit the scale cells in place. The constructor translates captions and stores the
 * FileCommunicate before filling either grid, because the scale row is read from its dataCom.
 * Backups created later arrive through ActualizaListaFicherosBackup, which may be called from
 * another thread and moves itself onto the UI thread. Scale edits rely on two grid events:
 * CellValueChanging saves the value before the edit, and CellValueChanged puts it back if the new
 * value fails validation.
 */
using System;
using GarbeLor;
using System.Data;
using System.Windows.Forms;
using LBS.Controls;
using LBS.OtherControls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using LBS.Properties;
using Resizer;
using DevExpress.Utils;

namespace LBS.Controls
{
    public partial class FrmBackgroundLBS : Form1
    {
        #region Variables
        public FrmMenuDesign MenuDesign;
        /// <summary>
        /// Bound to grdDatos; besides the initial folder scan, ActualizaListaFicherosBackup appends
        /// rows to it, so the grid and this table must stay the same object.
        /// </summary>
        public DataTable dtFicherosBackup;
        /// <summary>
        /// One-row table bound to grdBalanzas, built from fileCommunicat.dataCom in CargarBalanzas.
        /// </summary>
        public DataTable dtBalanzas;
        public FileCommunicate fileCommunicat;
        /// <summary>
        /// True means the next CellValueChanging is the first of a new edit and must capture
        /// valorAnterior; CellValueChanged sets it back to true once the edit is committed, and
        /// HiddenEditor once the editor closes, also when the edit is cancelled.
        /// </summary>
        bool primeraEdicion = true;
        /// <summary>
        /// Cell text saved before the current edit, written back by CellValueChanged when the new
        /// value fails validation.
        /// </summary>
        string valorAnterior = string.Empty;

        /// <summary>
        /// Same signature as ActualizaListaFicherosBackup, so that method can pass itself to
        /// Control.Invoke.
        /// </summary>
        private delegate void SetListaBck(string text);
        #endregion
        #region Comunes
        public FrmBackgroundLBS(FileCommunicate fileComunicat_)
        {
            InitializeComponent();
            TraducirPantalla();
            // Must be assigned before CargarPantalla, since CargarBalanzas dereferences
            // fileCommunicat.dataCom.
            fileCommunicat = fileComunicat_;
            CargarPantalla();
            grvBalanzas.HiddenEditor += (s, ev) => primeraEdicion = true;
        }
        private void TraducirPantalla()
        {
            // Replaces the designer captions with translated text; the two labels get the
            // translated colon appended.
            lblBackups.Text = AccesoMensajes.ObtenerTraduccion("Backups") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            gcFichero.Caption = AccesoMensajes.ObtenerTraduccion("NombreBackup");
            gcTamano.Caption = AccesoMensajes.ObtenerTraduccion("Tamaño");
            gcFecha.Caption = AccesoMensajes.ObtenerTraduccion("Fecha");
            lblBalanzas.Text = AccesoMensajes.ObtenerTraduccion("Balanzas") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            gcCheck.Caption = AccesoMensajes.ObtenerTraduccion("Chequear");
            gcMaestra.Caption = AccesoMensajes.ObtenerTraduccion("DireccionMaestra");
            gcIP.Caption = AccesoMensajes.ObtenerTraduccion("DireccionIp");
            gcRx.Caption = AccesoMensajes.ObtenerTraduccion("PuertoRx");
            gcTx.Caption = AccesoMensajes.ObtenerTraduccion("PuertoTx");
            gcGrupo.Caption = AccesoMensajes.ObtenerTraduccion("Grupo");
            gcModel.Caption = AccesoMensajes.ObtenerTraduccion("Modelo");
        }
        private void CargarPantalla()
        {
            try
            {
                // The backup table is bound before SeleccionaFicheroBackup runs, because that
                // method reads grvDatos.RowCount; with an empty string it focuses the first row.
                dtFicherosBackup = CargarFicherosBackup();
                grdDatos.DataSource = dtFicherosBackup;
                SeleccionaFicheroBackup(string.Empty);
                dtBalanzas = CargarBalanzas();
                grdBalanzas.DataSource = dtBalanzas;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Always returns a table with the FileName, Size and Date columns; if the folder does not
        /// exist the table is empty, but the label still shows the configured path.
        /// </summary>
        private DataTable CargarFicherosBackup()
        {
            DataTable result = null;
            string rutaBackups = Globales.RutaBCKFILES;
            lblPathBackupFiles.Text = rutaBackups;
            DirectoryInfo d = new DirectoryInfo(rutaBackups);
            result = new DataTable();
            // Columns are created without a type, so they default to string and the length and
            // creation time are stored as their text.
            result.Columns.Add(new DataColumn("FileName"));
            result.Columns.Add(new DataColumn("Size"));
            result.Columns.Add(new DataColumn("Date"));
            if (d.Exists)
            {
                foreach (string Files_ in Directory.GetFiles(rutaBackups))
                {
                    FileInfo fileInfo = new FileInfo(Files_);
                    // The extension is lowercased first, so ".BCK" files are listed too; any other
                    // file in the folder is skipped.
                    if (fileInfo.Extension.ToLower() == ".bck")
                    {
                        DataRow dr = result.NewRow();
                        dr[0] = fileInfo.Name;
                        dr[1] = fileInfo.Length;
                        dr[2] = fileInfo.CreationTime;
                        result.Rows.Add(dr);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds the single scale row from the stored communication data and sets up the model
        /// drop-down. IdEmpresa, IdTienda and IdBalanza are fixed at 1 and the name is always
        /// "Scale 1".
        /// </summary>
        private DataTable CargarBalanzas()
        {
            DataTable result = new DataTable() { Columns = { new DataColumn("Check", typeof(bool)), new DataColumn("IdEmpresa"), new DataColumn("IdTienda"), new DataColumn("IdBalanza"), new DataColumn("Grupo"), new DataColumn("Nombre"), new DataColumn("DireccionLogica"), new DataColumn("Dir_IP_Publica"), new DataColumn("PuertoRecepcion_Rx"), new DataColumn("PuertoEnvio_Tx"), new DataColumn("BalanzaTradicional") } };
            CommunicateData CDatos = fileCommunicat.dataCom;
            DataRow dr = result.NewRow();
            dr[0] = true;
            dr[1] = 1;
            dr[2] = 1;
            dr[3] = 1;
            dr[4] = CDatos.scaleDat.group;
            dr[5] = "Scale 1";
            dr[6] = CDatos.scaleDat.masterAddress;
            dr[7] = CDatos.scaleDat.ipAddress;
            dr[8] = CDatos.scaleDat.rxPort;
            dr[9] = CDatos.scaleDat.txPort;
            // The stored model string is compared with the decimal text of the three accepted enum
            // values; anything else, including null, falls back to SERIE_H. Because the else
            // branch runs only when the text matches one of them, its Convert.ToInt32 always
            // parses.
            if (CDatos.scaleDat.modelScale != Convert.ToString(Convert.ToInt32(Globales.TIPO_BALANZA.SERIE_H))
                && CDatos.scaleDat.modelScale != Convert.ToString(Convert.ToInt32(Globales.TIPO_BALANZA.SERIE_L))
                && CDatos.scaleDat.modelScale != Convert.ToString(Convert.ToInt32(Globales.TIPO_BALANZA.SERIE_D900)))
            {
                dr[10] = Convert.ToInt32(Globales.TIPO_BALANZA.SERIE_H); //Sistema ant->Rellenamos con un valor por defecto
            }
            else
            {
                dr[10] = Convert.ToInt32(CDatos.scaleDat.modelScale);
            }
            result.Rows.Add(dr);
            // Lookup source for the Modelo column: the cell holds the integer in "value" and the
            // editor shows the text in "Modelo", e.g. a stored 40 is shown as D900SERIES.
            DataTable dtModel = new DataTable();
            dtModel.Columns.Add("value", Type.GetType("System.Int32"));
            dtModel.Columns.Add("Modelo", Type.GetType("System.String"));
            DataRow dr2 = dtModel.NewRow();
            dr2["value"] = 20;
            dr2["Modelo"] = "500SERIES";
            dtModel.Rows.Add(dr2);
            dr2 = dtModel.NewRow();
            dr2["value"] = 40;
            dr2["Modelo"] = "D900SERIES";
            dtModel.Rows.Add(dr2);
            dr2 = dtModel.NewRow();
            dr2["value"] = 1;
            dr2["Modelo"] = "LSERIES";
            dtModel.Rows.Add(dr2);
            // Adds one display column to ritModel each time this method runs; it runs once, from
            // the constructor.
            ritModel.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Modelo"));
            ritModel.ShowHeader = false;
            ritModel.ShowFooter = false;
            ritModel.DataSource = dtModel;
            ritModel.DisplayMember = "Modelo";
            ritModel.ValueMember = "value";
            return result;
        }
        /// <summary>
        /// Sorts the list by file name, newest name first, then focuses the row whose name matches,
        /// or the first row when the name is empty or not found. Nothing is focused when the grid
        /// has no rows.
        /// </summary>
        private void SeleccionaFicheroBackup(string nombre)
        {
            gcFichero.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            if (grvDatos.RowCount > 0)
            {
                int indiceBck = 0;
                if (!string.IsNullOrEmpty(nombre))
                {
                    indiceBck = ObtenerIndiceBackup(nombre);
                }
                grvDatos.FocusedRowHandle = indiceBck; //Seleccionamos por defecto la primera
            }
        }
        /// <summary>
        /// Row handles 0..RowCount-1 follow the current sorted order, so the handle returned is the
        /// file's position in the sorted grid. If a name appears twice, the first match wins; no
        /// match returns 0.
        /// </summary>
        private int ObtenerIndiceBackup(string nombre)
        {
            int result = 0;
            for (int i = 0; i < grvDatos.RowCount; i++)
            {
                if (Convert.ToString(grvDatos.GetDataRow(i)[0]) == nombre)
                {
                    result = i;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Deletes the file only if it still exists and has a .bck extension, but always removes
        /// the grid row at the given handle, so the list loses the entry either way.
        /// </summary>
        private void EliminarFicheroBackup(string filename, int indice)
        {
            FileInfo file = new FileInfo(filename);
            if (file.Exists && file.Extension.ToLower() == ".bck")
            {
                // This is a static DevExpress switch that turns off its cross-thread data-change
                // check for the whole process, and nothing here turns it back on.
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                file.Delete();
            }
            grvDatos.DeleteRow(indice);
        }
        #endregion

        #region Acciones
        /// <summary>
        /// Can be called from any thread. Off the UI thread it calls itself again through Invoke,
        /// which waits until the UI thread has added the row.
        /// </summary>
        internal void ActualizaListaFicherosBackup(string file)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetListaBck d = new SetListaBck(ActualizaListaFicherosBackup);
                    this.Invoke(d, new object[] { file });
                }
                else
                {
                    FileInfo fileInfo = new FileInfo(file);
                    // A missing file or one with another extension is ignored. Adding a name that
                    // is already listed gives a second row, and the focus then goes to the first
                    // of the two.
                    if (fileInfo.Exists && fileInfo.Extension.ToLower() == ".bck")
                    {
                        DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                        DataRow dr = dtFicherosBackup.NewRow();
                        dr[0] = fileInfo.Name;
                        dr[1] = fileInfo.Length;
                        dr[2] = fileInfo.CreationTime;
                        dtFicherosBackup.Rows.Add(dr);
                        // The view is refreshed before the name is looked up, so the new row
                        // already has its sorted position when it is focused.
                        grvDatos.RefreshData();
                        SeleccionaFicheroBackup(fileInfo.Name);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the full path of the focused backup as the folder plus a backslash plus the file
        /// name, e.g. file "a.bck" gives RutaBCKFILES + "\a.bck". Returns an empty string when no
        /// data row is focused, when the auto-filter row has focus, or after an error has been
        /// shown and logged.
        /// </summary>
        internal string ObtenerPathFicheroBackup()
        {
            string result = string.Empty;
            try
            {
                if (grvDatos.IsValidRowHandle(grvDatos.FocusedRowHandle) && grvDatos.FocusedRowHandle != GridControl.AutoFilterRowHandle)
                {
                    DataRow dr = grvDatos.GetDataRow(grvDatos.FocusedRowHandle);
                    result = Globales.RutaBCKFILES + "\\" + Convert.ToString(dr["FileName"]);
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                var st = new System.Diagnostics.StackTrace(ex, true);
                Log.EscribirError(ex.StackTrace, "Metodo: " + st.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + st.GetFrame(0).GetFileLineNumber() + " - Columna: " + st.GetFrame(0).GetFileColumnNumber());
            }
            return result;
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Opens the focused backup in a modal FrmEditorFile; does nothing when there is no usable
        /// selection.
        /// </summary>
        private void btnModificar_Click(object sender, EventArgs e)
        {
            try
            {
                string fichero = ObtenerPathFicheroBackup();
                if (!string.IsNullOrEmpty(fichero))
                {
                    using (FrmEditorFile frmEditorFile = new FrmEditorFile(fichero))
                    {
                        frmEditorFile.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                var st = new System.Diagnostics.StackTrace(ex, true);
                Log.EscribirError(ex.StackTrace, "Metodo: " + st.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + st.GetFrame(0).GetFileLineNumber() + " - Columna: " + st.GetFrame(0).GetFileColumnNumber());
            }
        }
        private void btnBorrar_Click(object sender, EventArgs e)
        {
            try
            {
                string fichero = ObtenerPathFicheroBackup();
                if (!string.IsNullOrEmpty(fichero))
                {
                    // The row handle is captured before the confirmation dialog and passed on, so
                    // the row that gets deleted is the one whose path was shown in the question.
                    int indice = grvDatos.FocusedRowHandle;
                    DialogResult dialogResult = CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("BorrarFichero") + " " + fichero + ". \r" + AccesoMensajes.ObtenerTraduccion("QuiereContinuar"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Any answer other than Yes leaves both the file and the row in place.
                    if (dialogResult == DialogResult.Yes)
                    {
                        EliminarFicheroBackup(fichero, indice);
                    }
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                var st = new System.Diagnostics.StackTrace(ex, true);
                Log.EscribirError(ex.StackTrace, "Metodo: " + st.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + st.GetFrame(0).GetFileLineNumber() + " - Columna: " + st.GetFrame(0).GetFileColumnNumber());
            }
        }
        private void grdDatos_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the Modify handler only when its button is enabled, so disabling that button
            // also disables opening by double-click.
            if (btnModificar.Enabled)
                btnModificar_Click(sender, e);
        }
        /// <summary>
        /// Checks the committed value of the edited column and restores valorAnterior if it is
        /// invalid. The logical address and the group are also reformatted through FormateaNumero
        /// with width argument 2 when they are valid. The Check and model columns are not
        /// validated.
        /// </summary>
        private void grvBalanzas_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (grvBalanzas.IsValidRowHandle(e.RowHandle))
            {
                string nuevoValor = Convert.ToString(e.Value);
                // The row comes from the focused handle rather than e.RowHandle; the table has
                // only one row.
                DataRow row = grvBalanzas.GetDataRow(grvBalanzas.FocusedRowHandle);
                if (row != null)
                {
                    if ("DireccionLogica".Equals(e.Column.FieldName))
                    {
                        if (!FuncionesComunes.IsMasterDirection(Convert.ToString(nuevoValor)))
                        {
                            row["DireccionLogica"] = valorAnterior;
                        }
                        else
                        {
                            row["DireccionLogica"] = FuncionesComunes.FormateaNumero(Convert.ToInt32(nuevoValor), 2);
                        }
                    }
                    if ("Dir_IP_Publica".Equals(e.Column.FieldName) && !FuncionesComunes.IsValidIpDirection(Convert.ToString(nuevoValor)))
                    {
                        row["Dir_IP_Publica"] = valorAnterior;
                    }
                    if ("PuertoRecepcion_Rx".Equals(e.Column.FieldName) && !FuncionesComunes.IsValidPort(Convert.ToString(nuevoValor)))
                    {
                        row["PuertoRecepcion_Rx"] = valorAnterior;
                    }
                    if ("PuertoEnvio_Tx".Equals(e.Column.FieldName) && !FuncionesComunes.IsValidPort(Convert.ToString(nuevoValor)))
                    {
                        row["PuertoEnvio_Tx"] = valorAnterior;
                    }
                    if ("Grupo".Equals(e.Column.FieldName))
                    {
                        if (!FuncionesComunes.IsValidGroup(Convert.ToString(nuevoValor)))
                        {
                            row["Grupo"] = valorAnterior;
                        }
                        else
                        {
                            row["Grupo"] = FuncionesComunes.FormateaNumero(Convert.ToInt32(nuevoValor), 2);
                        }
                    }
                    // Refresh is needed because the row is written directly through the DataRow,
                    // and the grid would otherwise still show the text that was typed.
                    grvBalanzas.RefreshData();
                }
            }
            // Reset even when the handle is invalid, so the next edit captures its own previous
            // value.
            primeraEdicion = true;
        }
        /// <summary>
        /// Fires on every change while a cell is being edited; the flag keeps only the first value
        /// seen in each edit, which is the one CellValueChanged restores.
        /// </summary>
        private void grvBalanzas_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (primeraEdicion)
            {
                valorAnterior = Convert.ToString(((GridView)sender).GetRowCellValue(e.RowHandle, e.Column));
                primeraEdicion = false;
            }
        }
        /// <summary>
        /// Builds a new FileCommunicate with fixed scale settings and saves it to the startup
        /// folder under Globales.fileDatosComunicar; it does not touch fileCommunicat or either
        /// grid. The designer creates this button hidden.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            FileCommunicate f = new FileCommunicate();
            f.dataCom.ipPcAddress = "192.168.10.10";
            CommunicateData.ScaleData scaledat1 = default(CommunicateData.ScaleData);
            scaledat1.masterAddress = "00";
            scaledat1.ipAddress = "192.168.10.10";
            scaledat1.rxPort = "3000";
            scaledat1.txPort = "3001";
            scaledat1.group = "50";
            f.dataCom.scaleDat = scaledat1;
            f.Guardar(Application.StartupPath + Globales.fileDatosComunicar);
        }
        #endregion
    }
}
