/*
 * Backs up item records from a list of scales into one dated file per scale, or sends the lines of
 * one backup file to every scale. The form opens invisible, builds its three result grids and
 * tries a TCP connection to the first scale. For a backup it sends one request register to all
 * scales, then starts one thread per scale that reads 130-byte records through the native library
 * and appends them to that scale's file. For a restore it reads the file into registers and sends
 * them all in one native call on a worker thread while a timer moves the progress window. The
 * threads share the progress window, the cancel flag and the running record count, and they change
 * the grids only through Invoke.
 */
using System;
using GarbeLor;
using System.Net.Sockets;
using TimeOutSocket = FuncionesCom.TimeOutSocket;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.IO;

using LBS.Controls;

namespace LBS
{
    /// <summary>
    /// The form stays at Opacity 0 while the progress window is open. Its handler for that window
    /// closing either shows this form or closes it.
    /// </summary>
    public class FrmComunicaciones : Form
    {        
        /// <summary>
        /// Arrays of this struct are marshalled by value to RegistersSend. The field order and
        /// field types therefore set the layout the native side reads, and reordering or adding
        /// fields changes what it receives.
        /// </summary>
        public struct DibalScale
        {
            //ID de la balanza
            public int masterAddress;
            //IP de la balanza
            public string IpAddress;
            //Puerto envío
            public int txPort;
            //Puerto recepción
            public int rxPort;
            //Modelo de balanza
            public string model;
            //Display de números
            public string display;
            //Section
            public string section;
            //Grupo
            public int group;
            //Path donde se guardarán los logs
            public string logsPath;
            //Fichero de backup de la balanza
            public string backupFile;


            /// <summary>
            /// The backup file name is fixed here, when the scale list is built from the table, and
            /// not when the first record arrives. The name keeps the date of that moment.
            /// </summary>
            public DibalScale(int _masterAddress, string _IpAddress, int _txPort, int _rxPort, 
                string _model, string _display, string _section, int _group, string _logsPath)
            {
                this.masterAddress = _masterAddress;
                this.IpAddress = _IpAddress;
                this.txPort = _txPort;
                this.rxPort = _rxPort;
                this.model = _model;
                this.display = _display;
                this.section = _section;
                this.group = _group;
                this.logsPath = _logsPath;
                // Only a free name is chosen here. The file first appears on disk when
                // WriteRegisterFile appends the first record to it.
                this.backupFile = new DibalBackupFile(_masterAddress, _IpAddress).ficheroBck;
            }
        }
        /// <summary>
        /// Holds one register string for the native send call. Every caller in this form sets
        /// sendCompleted to 0, and the value travels with the register to the native side.
        /// </summary>
        public struct DibalRegister
        {
            public string register;
            private int sendCompleted;

            public DibalRegister(string _register, int _sendCompleted)
            {
                this.register = _register;
                this.sendCompleted = _sendCompleted;
            }
        }
        /// <summary>
        /// Builds a path of the form
        /// RutaBCKFILES/&lt;yyyyMMdd&gt;_&lt;address&gt;_&lt;ip&gt;_&lt;n&gt;.bck. The address is
        /// passed through FormateaNumero with width 2, and n is the lowest suffix whose file does
        /// not exist yet.
        /// </summary>
        public struct DibalBackupFile
        {
            public string ficheroBck;

            public DibalBackupFile(int _masterAddress, string _IpAddress)
            {
                string nombre = DateTime.Now.ToString("yyyyMMdd") + "_" + FuncionesComunes.FormateaNumero(Convert.ToInt32(_masterAddress), 2) + "_" + _IpAddress;

                string ruta_GBck = Globales.RutaBCKFILES;
                string GBckFile = String.Empty;
                //Evitar sobreescribir el fichero de backup, comprobar antes de generar el bck.
                for (int numberFile = 1; numberFile <= 100000; numberFile++)
                {
                    // Tries suffixes upward from 1 and stops at the first one with no file. For
                    // example, if _1.bck and _2.bck already exist for today, address and IP, the
                    // result ends in _3.bck.
                    string auxFile = nombre + "_" + Convert.ToString(numberFile);
                    GBckFile = Path.Combine(Globales.RutaBCKFILES, auxFile + ".bck");
                    // A missing backup folder is created on the first pass, and the loop stops
                    // with suffix 1. A newly created folder cannot already hold a clashing file.
                    if (!new DirectoryInfo(ruta_GBck).Exists)
                    {
                        Directory.CreateDirectory(ruta_GBck);
                        break;
                    }
                    else if (!new FileInfo(GBckFile).Exists)
                    {
                        break;
                    }
                }

                this.ficheroBck = GBckFile;
            }
        }

        /// <summary>
        /// Chooses which request register is sent before reading. It also decides whether a record
        /// starting with PB ends the stream (the two article backups) or is written like any other
        /// record (the full backup). RESTORE sends file lines to the scales instead of reading from
        /// them.
        /// </summary>
        public enum Operacion
        {
            BACKUP = 0,
            BACKUP_ARTICLES = 1,
            BACKUP_ONE_ARTICLE = 2,
            RESTORE = 3
        };

        private enum TipoResultado
        {
            Correcto,
            Erroneo,
            SinConexion,
            Cancelado
        }

        /// <summary>
        /// One-column table named "Register", filled by LeeFicheroBackup and read by GetRegisters.
        /// It is only set in restore mode.
        /// </summary>
        private DataTable dtRegisters;

        //Operación actual
        private Operacion oOperacionActual;

        //Id del artículo del backup de un solo artículo.
        private int idArticulo = 0;

        /// <summary>
        /// Built by GetScales, in the same order as the table rows. Index 0 is the only scale
        /// probed by the connection test in Load.
        /// </summary>
        private DibalScale[] myScales;
        /// <summary>
        /// Every register is sent to every scale in one RegistersSend call. Its Length is also what
        /// the restore timer passes to the progress window on each tick.
        /// </summary>
        private DibalRegister[] myRegistersRestore;

        //Fichero para restaurar
        private string fileToRestore;

        /// <summary>
        /// Returns a pointer to ANSI text, which is read with Marshal.PtrToStringAnsi.
        /// MostrarResultadosRestore and EnviaRegistrosBalanzas look for "OK", "No commL.dll" or a
        /// semicolon-separated list in that text.
        /// </summary>
        [DllImport("Dibalscop.dll")]
        static extern IntPtr RegistersSend(DibalScale[] myScales, int numberScales, DibalRegister[] myRegisters, int numberRegisters, int showWindow, int closeTime);

        /// <summary>
        /// Fills the 130-byte buffer and returns a status code. 1 means a register arrived, 0 means
        /// there is nothing more to read, and negative values are the errors listed in
        /// DIBSscopResultToString. The serverHandle passed by ref is kept across the loop's calls
        /// and is later given to CancelReadRegister.
        /// </summary>
        [DllImport("Dibalscop.dll")]
        static extern int ReadRegister(ref int serverHandle, byte[] register, string scaleIpAddress, int scalePortTx, string pcIpAddress, int pcPorRx, int timeOut, string pathLogs);

        /// <summary>
        /// Same signature and the same return codes as ReadRegister. The read loop calls this one
        /// for every model except "LSERIES".
        /// </summary>
        [DllImport("Dibalscop.dll")]
        static extern int ReadRegisterEx(ref int serverHandle, byte[] register, string scaleIpAddress, int scalePortTx, string pcIpAddress, int pcPorRx, int timeOut, string pathLogs);

        [DllImport("Dibalscop.dll")]
        static extern string DataSend();

        /// <summary>
        /// Receives the same handle that the read loop keeps updating. Its return code becomes the
        /// scale's status after a cancel.
        /// </summary>
        [DllImport("Dibalscop.dll")]
        static extern int CancelReadRegister(ref int serverHandle, string pathLogs);

        /// <summary>
        /// Created in IniciaBarraProgreso on the UI thread. Reader threads then poll its flgCancel
        /// and DialogResult on every pass and call ComunicacionFinalizada on it.
        /// </summary>
        private FrmBarraProgreso frmProgreso;

        private FrmBackgroundLBS fondoPantalla;
        /// <summary>
        /// Shared by all reader threads. The first thread that sees flgCancel sets it, and after
        /// that each thread calls CancelReadRegister once for its own handle.
        /// </summary>
        private bool cancel = false;
        /// <summary>
        /// One thread per scale, with the same index as myScales.
        /// </summary>
        private Thread[] oExportScaleThread;
        /// <summary>
        /// Running count over all scales together, not per scale. It feeds the "Received Registers"
        /// label, and a value above zero decides whether the finished file is added to the backup
        /// list.
        /// </summary>
        private int totalRegisters = 0;

        private bool finish = false;
        private Thread oImportScaleThread;

        /// <summary>
        /// Holds the three tables that CargarTablasResultados creates and binds to the grids.
        /// </summary>
        private DataSet ds = new DataSet();

        /// <summary>
        /// Static fields are set once per process, so the log name keeps the date of the class's
        /// first use. A session that runs past midnight keeps writing to the earlier day's file.
        /// GetScales also gives this backup log path to every scale as its logsPath, in restore
        /// mode too.
        /// </summary>
        private static string pathBackupLogs = Globales.RutaLogFiles +
                    Globales.directoryBackupLogs + @"\" + DateTime.Now.ToString("yyyyMMdd") + "_core.log";
        private static string pathRestoreLogs = Globales.RutaLogFiles +
                    Globales.directoryRestoreLogs + @"\" + DateTime.Now.ToString("yyyyMMdd") + "_core.log";

        //Dir. IP de la PC que se está usando
        private string dirIpPC = String.Empty;

        /// <summary>
        /// Backup constructor. The screen passed in as fondoPantalla is what the reader threads
        /// update with each finished backup file.
        /// </summary>
        public FrmComunicaciones(Operacion oOperacionActual_, int idArticulo_, DataTable dtScales_, 
            string dirIpPC_, FrmBackgroundLBS fondoPantalla_)
        {
            InitializeComponent();
            this.oOperacionActual = oOperacionActual_;
            this.idArticulo = idArticulo_;
            myScales = new DibalScale[dtScales_.Rows.Count];
            myScales = FrmComunicaciones.GetScales(dtScales_);
            this.dirIpPC = dirIpPC_;
            this.fondoPantalla = fondoPantalla_;

            //To solve cross-thread operation error
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

            //Oculta la pantalla de comunicaciones hasta que se abra la de progreso
            this.Opacity = 0;
        }
        
        /// <summary>
        /// Restore constructor. It leaves idArticulo at 0 and fondoPantalla unset, because only the
        /// backup paths use them.
        /// </summary>
        public FrmComunicaciones(Operacion oOperacionActual_, DataTable dtScales_, string dirIpPC_, string fileToRestore_)
        {
            InitializeComponent();
            this.oOperacionActual = oOperacionActual_;
            myScales = new DibalScale[dtScales_.Rows.Count];
            myScales = FrmComunicaciones.GetScales(dtScales_);
            this.fileToRestore = fileToRestore_;
            this.dirIpPC = dirIpPC_;
            
            //To solve cross-thread operation error
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            //Oculta la pantalla de comunicaciones hasta que se abra la de progreso
            this.Opacity = 0;
        }

        /// <summary>
        /// The grids must exist before ArrancarComunicacion, because the reader threads add their
        /// status rows to ds at once. The connection test uses only the first scale and its rxPort,
        /// and the other scales are reached only by the native calls.
        /// </summary>
        private void FrmComunicaciones_Load(object sender, EventArgs e)
        {
            try
            {
                CargarPantalla();
                
                // Probes the first scale with a 3000 timeout through TimeOutSocket. If the probe
                // fails, no register is sent and the form closes after the error message.
                if (TestearConexion(myScales[0].IpAddress, myScales[0].rxPort))
                {
                    ArrancarComunicacion();
                    // For a backup this runs as soon as the reader threads have been started, not
                    // when they finish.
                    Globales.salirCom = 0;
                }
                else
                {
                    CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("errAbrirConexion1") + "\n" + 
                        LBS.AccesoMensajes.ObtenerTraduccion("errAbrirConexion2")
                        .Replace("*", myScales[0].IpAddress), LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception from loading the grids or starting the operation ends up here, and
                // the form is closed.
                CustomMessageBox.Show(ex.Message, LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.Close();
            }
        }

        /// <summary>
        /// Runs when the progress window closes. If flgCerrarCom is false, this form becomes
        /// visible so the grids can be read. If it is true, the flag is reset before this form
        /// closes through btnSalir_Click.
        /// </summary>
        void frmProgreso_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                //Si no ha pedido cerrar completamente vuelve a esta pantalla
                if (frmProgreso.flgCerrarCom == false)
                {
                    //Muestra la pantalla que hay debajo de la de comunicaciones
                    this.Opacity = 1;
                }
                else
                {
                    //Cierra la pantalla de comunicaciones
                    frmProgreso.flgCerrarCom = false;
                    btnSalir_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAlternar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs every 80 ms from just before the restore thread starts until EnviaRegistrosBalanzas
        /// disables the timer. Each tick passes the full register count, not a count of registers
        /// already sent.
        /// </summary>
        private void timerMostrarRestore_Tick(object sender, EventArgs e)
        {
            frmProgreso.AumentarRegistro(myRegistersRestore.Length);
        }

        private void CargarPantalla()
        {
            try
            {
                CargarTablasResultados();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Restore opens the progress window as non-admin, single and restore. Every backup kind
        /// opens it as admin and multiple. Show(this) is non-modal and owned by this form, so Load
        /// continues at once and the progress window stays in front.
        /// </summary>
        private void IniciaBarraProgreso()
        {
            bool isUserAdmin = true;
            bool isMultiple = false;
            bool isRestore = false;

            if (oOperacionActual == Operacion.RESTORE)
            {
                //usuario no administrador y modo no multiple
                isUserAdmin = false;
                isRestore = true;
            }
            else
            {
                //usuario administrador y modo multiple
                isMultiple = true;
            }

            frmProgreso = new FrmBarraProgreso(0, false, isUserAdmin, isMultiple, isRestore);
            // The handler is attached before Show, so every way of closing the progress window
            // reaches frmProgreso_FormClosed.
            frmProgreso.FormClosed += new FormClosedEventHandler(frmProgreso_FormClosed);
            frmProgreso.Show(this);
        }

        private void ArrancarComunicacion()
        {
            try
            {
                switch (oOperacionActual)
                {
                    case Operacion.BACKUP:
                    case Operacion.BACKUP_ARTICLES:
                    case Operacion.BACKUP_ONE_ARTICLE:
                        // With no scales, nothing is requested and no reader thread starts.
                        if (myScales.Length == 0)
                        {
                            finish = true;
                            break;
                        }
                        IniciaBarraProgreso();
                        
                        // The cancel flag is checked once, right after the progress window opens.
                        // If it is already set, no request goes out, the NoBackup message is shown
                        // and no thread starts.
                        if (frmProgreso.flgCancel && cancel == false)
                        {                            
                            cancel = true;
                            finish = true;

                            // ComunicacionFinalizada is skipped whenever the progress window's
                            // DialogResult is Retry. The reader loop repeats the same guard at
                            // each place where it finishes.
                            if (frmProgreso.DialogResult != DialogResult.Retry)
                            {
                                frmProgreso.ComunicacionFinalizada();
                            }

                            CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("NoBackup"),
                                LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));

                            break;
                        }

                        finish = false;
                        if (oOperacionActual == Operacion.BACKUP)
                        {
                            //Si es un backup de artículos sin enviar mandaría un KB000202 a las balanzas
                            EnviaKBPeticionBackup(myScales);
                        }
                        else if (oOperacionActual == Operacion.BACKUP_ARTICLES)
                        {
                            EnviaPBPeticionBackupArticulos(myScales, true, -1);
                        }
                        else
                        {
                            // The single-article request carries idArticulo from the backup
                            // constructor.
                            EnviaPBPeticionBackupArticulos(myScales, false, idArticulo);
                        }

                        //Crea el hilo para cada balanza para recibir registros
                        HiloLeeRegistrosBalanzas(myScales);

                        break;

                    case Operacion.RESTORE:
                        // With no file chosen, the switch does nothing, and no progress window or
                        // thread is started.
                        if (!String.IsNullOrEmpty(fileToRestore))
                        {
                            IniciaBarraProgreso();
                            // The restore request reaches every scale before the file is read. An
                            // error reading the file therefore surfaces after the scales have
                            // already received that request.
                            EnviaKBPeticionRestore(myScales);

                            dtRegisters = LeeFicheroBackup(fileToRestore);
                            //Crea un array de struct
                            myRegistersRestore = new DibalRegister[dtRegisters.Rows.Count];
                            //Copia los datos del data table al array de structs
                            myRegistersRestore = GetRegisters();

                            // The timer is started before the worker thread so progress moves
                            // while the blocking native send runs.
                            timerMostrarRestore.Enabled = true;
                            //Escribe los registros de las balanzas
                            HiloEscribeRegistrosBalanzas();
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The exception is thrown again after its message, so Load's catch also runs and
                // closes the form.
                throw ex;
            }
        }

        private void EnviaRestoreUnoAUno()
        {
            IniciaBarraProgreso();

            dtRegisters = LeeFicheroBackup(fileToRestore);
            //Crea un array de struct
            DibalRegister[] myRegisters = new DibalRegister[dtRegisters.Rows.Count];
            //Copia los datos del data table al array de structs
            myRegisters = GetRegisters();

            String result = String.Empty;
            DibalRegister[] oDibalRegisterIndividual = new DibalRegister[1];
            for (int i = 0; i < myRegisters.Length; i++)
            {
                oDibalRegisterIndividual = GetRegister(myRegisters[i].register);
                result = Marshal.PtrToStringAnsi(RegistersSend(myScales, myScales.Length, oDibalRegisterIndividual, 1, Globales.SHOW_WINDOW, Globales.CLOSE_WINDOW_TIME));
                Application.DoEvents();
                frmProgreso.AumentarRegistro();
            }

            MostrarResultadosRestore(result, myScales);
            frmProgreso.ComunicacionFinalizada();
        }

        /// <summary>
        /// The text returned by RegistersSend is not inspected here. Each scale's outcome appears
        /// later, through its reader thread's row in the ExportedResult grid.
        /// </summary>
        private void EnviaKBPeticionBackup(DibalScale[] myScales)
        {
            DibalRegister[] oDibalRegister = new DibalRegister[1];
            string result = String.Empty;

            oDibalRegister = KB_Backup();
            result = Marshal.PtrToStringAnsi(RegistersSend(myScales, myScales.Length, oDibalRegister, oDibalRegister.Length, Globales.SHOW_WINDOW, Globales.CLOSE_WINDOW_TIME));
        }

        /// <summary>
        /// Returns a one-element array holding a fixed register string. Unlike KB_Restore, this
        /// string is not padded to 130 characters.
        /// </summary>
        private DibalRegister[] KB_Backup()
        {
            DibalRegister[] oDibalRegister = new DibalRegister[1];
            ArrayList alRegister = new ArrayList();
            DibalRegister register;
            string sRegister = string.Empty;
            sRegister = "KB000202";
            register = new DibalRegister(sRegister, 0);
            alRegister.Add(register);
            return (DibalRegister[])alRegister.ToArray(typeof(DibalRegister));
        }

        private void EnviaPBPeticionBackupArticulos(DibalScale[] myScales, bool todos, int idArticulo)
        {
            DibalRegister[] oDibalRegister = new DibalRegister[1];
            string result = String.Empty;

            oDibalRegister = PB_BackupArticulos(todos, idArticulo);
            result = Marshal.PtrToStringAnsi(RegistersSend(myScales, myScales.Length, oDibalRegister, oDibalRegister.Length, Globales.SHOW_WINDOW, Globales.CLOSE_WINDOW_TIME));
        }

        /// <summary>
        /// For all articles the register is the fixed "PB0000600". For one article it is
        /// "PB000060100" followed by FormateaNumero(idArticulo_, 10), so id 42 gives that
        /// 11-character prefix plus the width-10 form of 42.
        /// </summary>
        private DibalRegister[] PB_BackupArticulos(bool todos, int idArticulo_)
        {
            DibalRegister[] oDibalRegister = new DibalRegister[1];
            ArrayList alRegister = new ArrayList();
            DibalRegister register;
            string sRegister = string.Empty;
            if (todos)
            {
                sRegister = "PB0000600";
            }
            else
            {
                sRegister = "PB000060100" + FuncionesComunes.FormateaNumero(idArticulo_, 10);
            }

            register = new DibalRegister(sRegister, 0);
            alRegister.Add(register);
            return (DibalRegister[])alRegister.ToArray(typeof(DibalRegister));            
        }

        private void EnviaKBPeticionRestore(DibalScale[] myScales)
        {
            DibalRegister[] oDibalRegister = new DibalRegister[1];
            string result = String.Empty;

            oDibalRegister = KB_Restore();
            result = Marshal.PtrToStringAnsi(RegistersSend(myScales, myScales.Length, oDibalRegister, oDibalRegister.Length, Globales.SHOW_WINDOW, Globales.CLOSE_WINDOW_TIME));
        }

        /// <summary>
        /// The fixed restore register is padded with FormateaTexto to 130 characters, the same
        /// width as the records in a backup file.
        /// </summary>
        private DibalRegister[] KB_Restore()
        {
            DibalRegister[] oDibalRegister = new DibalRegister[1];
            ArrayList alRegister = new ArrayList();
            DibalRegister register;
            string sRegister = string.Empty;

            sRegister = "KB000201";
            sRegister = FuncionesComunes.FormateaTexto(sRegister, 130);
            register = new DibalRegister(sRegister, 0);
            alRegister.Add(register);
            return (DibalRegister[])alRegister.ToArray(typeof(DibalRegister));
        }

        /// <summary>
        /// Each thread is named Scale_ plus the IP and takes its UI culture from
        /// FrmIdioma.ObtenerIdiomaBalanza, so translated messages raised inside it use that
        /// culture. The threads are foreground threads, so the process stays alive until every read
        /// loop ends.
        /// </summary>
        private void HiloLeeRegistrosBalanzas(DibalScale[] myScales)
        {
            oExportScaleThread = new Thread[myScales.Length];
            for (int i = 0; i < myScales.Length; i++)
            {
                oExportScaleThread[i] = new Thread(new ParameterizedThreadStart(RecibeRegistrosBalanza));
                oExportScaleThread[i].Name = "Scale_" + myScales[i].IpAddress;
                oExportScaleThread[i].CurrentUICulture = FrmIdioma.ObtenerIdiomaBalanza();
                // The struct is boxed into the Start argument, so each thread works on its own
                // copy of its scale.
                oExportScaleThread[i].Start(myScales[i]);
            }
        }

        /// <summary>
        /// Read loop for one scale. Each pass asks for one register, appends it to the scale's file
        /// and updates the status row only when the code changes. The loop ends when the read
        /// returns 0, when an article backup gets its PB record, or on the pass after a cancel. A
        /// negative code before any cancel does not end the loop, and the next pass simply reads
        /// again.
        /// </summary>
        private void RecibeRegistrosBalanza(object scale)
        {
            bool finished = false;
            bool oneTime = false;
            int serverHandle = 0;
            int closedHandle = 0;
            int result = 0;
            int lastResult = -1;
            int noneRegister = 0;
            string lastRegister = String.Empty;
            byte[] register = new byte[130];
            byte[] registerGralBytes = new byte[130];
            bool recibidoUltimoRegistro = false;

            try
            {
                // The first call for an IP only adds a "Waiting..." row. Later calls for the same
                // IP overwrite that row with the text for their code.
                MostrarResultadosBackup(((DibalScale)scale).IpAddress, result);

                do
                {
                    // The first thread to see the progress window's cancel flags it for all
                    // threads. Each thread still cancels its own handle further down.
                    if (frmProgreso.flgCancel && cancel == false)
                    {
                        cancel = true;
                    }

                    //Para LSERIES 50 solo funciona ReadRegister
                    if (((DibalScale)scale).model == "LSERIES")
                    {
                        // The scale port and the PC receive port are both given txPort, and the
                        // timeout is 10. The scale's rxPort is used only by the connection test in
                        // Load.
                        result = ReadRegister(ref serverHandle, register, ((DibalScale)scale).IpAddress,
                            ((DibalScale)scale).txPort, dirIpPC, ((DibalScale)scale).txPort, 10, pathBackupLogs);
                    }
                    else
                    {
                        result = ReadRegisterEx(ref serverHandle, register, ((DibalScale)scale).IpAddress,
                            ((DibalScale)scale).txPort, dirIpPC, ((DibalScale)scale).txPort, 10, pathBackupLogs);
                    }

                    if (result == 1)
                    {
                        // noneRegister counts this scale's records, including a closing PB record.
                        // totalRegisters counts the records of every scale together.
                        noneRegister = noneRegister + 1;
                        Interlocked.Increment(ref totalRegisters);

                        string filePath = ((DibalScale)scale).backupFile;

                        //los 2 primeros bytes indican el tipo de mensaje, respuesta que no me interesa. 
                        registerGralBytes = ConvertByteArrayToRegisterGral(register);

                        // In article backups, a record whose first two bytes are PB, after the
                        // two-byte prefix is stripped, marks the end. It is not written, and
                        // result is forced to 0 so it takes the finished path below.
                        if (oOperacionActual == Operacion.BACKUP_ARTICLES || oOperacionActual == Operacion.BACKUP_ONE_ARTICLE)
                        {
                            if (registerGralBytes[0] == 'P' && registerGralBytes[1] == 'B')
                            {
                                finish = true;
                                finished = true;
                                result = 0;
                                recibidoUltimoRegistro = true;
                            }
                        }

                        // Each kept record goes to the end of the scale's file. The label then
                        // shows the combined count and, for backups, the progress window advances
                        // by one.
                        if (!finished)
                        {
                            WriteRegisterFile(filePath, registerGralBytes);
                            MostrarTotalRegistrosBackup(Convert.ToString(totalRegisters));
                        }
                    }
                    else if (oneTime || result == 0)
                    {
                        // Reached when nothing was read and either the read returned 0 or a cancel
                        // was already sent on an earlier pass.
                        finish = true;
                        finished = true;
                    }

                    // The cancel call happens only once per thread. The pass after it ends the
                    // loop through the oneTime check above.
                    if (cancel && oneTime == false)
                    {
                        closedHandle = CancelReadRegister(ref serverHandle, pathBackupLogs);
                        oneTime = true;
                    }

                    //result != lastResult is held for avoid scale connections can be lost
                    if ((result != lastResult) || (finished))
                    {
                        // A normal finish shows status 2, "Finished". A full backup reaches it
                        // when the read returns 0, and an article backup reaches it after its PB
                        // record.
                        if (result == 0)
                        {
                            MostrarResultadosBackup(((DibalScale)scale).IpAddress, 2);

                            if (frmProgreso.DialogResult != DialogResult.Retry)
                            {
                                frmProgreso.ComunicacionFinalizada();
                            }

                            if (oOperacionActual == Operacion.BACKUP ||
                                oOperacionActual == Operacion.BACKUP_ARTICLES ||
                                oOperacionActual == Operacion.BACKUP_ONE_ARTICLE)
                            {
                                // This count covers all scales. With several scales, a scale that
                                // received nothing still has its file path added to the list if
                                // another scale received records.
                                if (totalRegisters > 0)
                                {
                                    fondoPantalla.ActualizaListaFicherosBackup(((DibalScale)scale).backupFile);

                                    //Se lanza un mensaje de que no había registros si se lanza con el botón de backup todos a 0 registros o solo uno con backup de un artículo.
                                    if (noneRegister == 1 && recibidoUltimoRegistro)
                                    {
                                        // Example: a single-article backup where the scale answers
                                        // only with its PB record. noneRegister is 1 and
                                        // recibidoUltimoRegistro is true, so this message appears
                                        // even though totalRegisters is 1.
                                        CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("NoRegistros"),
                                        LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
                                    }
                                }
                                else
                                {
                                    CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("NoBackup") + "." + "\n" +
                                        LBS.AccesoMensajes.ObtenerTraduccion("ComprobarLbs"),
                                        LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
                                }
                            }
                        }
                        else if (oneTime)
                        {
                            // After a cancel, the row shows the code returned by
                            // CancelReadRegister rather than the last read code.
                            MostrarResultadosBackup(((DibalScale)scale).IpAddress, closedHandle);

                            if (frmProgreso.DialogResult != DialogResult.Retry)
                            {
                                frmProgreso.ComunicacionFinalizada();
                            }

                            if (oOperacionActual == Operacion.BACKUP ||
                                oOperacionActual == Operacion.BACKUP_ARTICLES ||
                                oOperacionActual == Operacion.BACKUP_ONE_ARTICLE)
                            {
                                if (totalRegisters > 0)
                                {
                                    fondoPantalla.ActualizaListaFicherosBackup(((DibalScale)scale).backupFile);
                                }
                                else
                                {
                                    CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("NoBackup"),
                                        LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
                                }
                            }
                        }
                        else
                        {
                            // Intermediate codes are shown here. Comparing with lastResult stops
                            // the same code from being written to the grid on every pass.
                            MostrarResultadosBackup(((DibalScale)scale).IpAddress, result);
                        }
                        lastResult = result;
                    }

                    Application.DoEvents();
                }
                while (finished == false);

            }
            catch (Exception ex)
            {
                // On an exception the message box is shown from the reader thread. The cancel
                // button is then disabled, and the row keeps the last read code.
                CustomMessageBox.Show(ex.Message, LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                frmProgreso.SetBotonCancelar(false);

                MostrarResultadosBackup(((DibalScale)scale).IpAddress, result);

                if (frmProgreso.DialogResult != DialogResult.Retry)
                {
                    frmProgreso.ComunicacionFinalizada();
                }
            }
        }

        private void ActualizaListaFicherosBackup(object scale)
        {
            if (oOperacionActual == Operacion.BACKUP ||
                oOperacionActual == Operacion.BACKUP_ARTICLES ||
                oOperacionActual == Operacion.BACKUP_ONE_ARTICLE)
            {
                if (totalRegisters > 0)
                {
                    fondoPantalla.ActualizaListaFicherosBackup(((DibalScale)scale).backupFile);
                }
                else
                {
                    CustomMessageBox.Show("NoRegistrosBackup",
                                        LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
                }
            }
        }

        /// <summary>
        /// Reads the backup file with the ANSI code page of the calling thread's culture, which is
        /// the UI thread when called from ArrancarComunicacion. Lines that are blank after trimming
        /// are skipped, and other lines are stored untrimmed. contador counts every line, blank
        /// ones included, so an error message names the physical line number being read.
        /// </summary>
        private DataTable LeeFicheroBackup(String filename)
        {
            int contador = 0;

            try
            {
                DataTable data = new DataTable();
                data.Columns.Add(new DataColumn("Register", typeof(System.String)));

                StreamReader file = new StreamReader(filename,
                    Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));

                while (!file.EndOfStream)
                {
                    String line = file.ReadLine();
                    contador++;

                    // Example: a file with a record, an empty line and a record yields two rows,
                    // and an error while reading the third line reports 3.
                    if (!String.IsNullOrEmpty(line.Trim()))
                    {
                        DataRow row = data.NewRow();
                        string formateaTexto = FuncionesComunes.FormateaTexto(line, 130);

                        row[0] = line;
                        data.Rows.Add(row);
                    }
                }
                file.Close();
                return data;
            }
            catch (Exception ex)
            {
                //Si el error es que he cancelado lanzo la excepción para salir sin darle más vueltas 
                if (ex.Message.Equals(LBS.AccesoMensajes.ObtenerTraduccion("UserClosed")))
                {
                    // The translated "UserClosed" message is passed on unchanged. Any other
                    // failure is replaced by a message naming the file and the line counter.
                    throw ex;
                }

                throw new Exception(LBS.AccesoMensajes.ObtenerTraduccion("ErrFichero") + " " +
                filename + ". " + LBS.AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + " " + contador);
            }
        }

        private String ConvertByteArrayToString(byte[] msgBytes)
        {
            try
            {
                System.Text.Encoding codificacion = System.Text.Encoding.Default;
                string texto = codificacion.GetString(msgBytes);

                texto = Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(msgBytes);
                return texto;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Para quitar los dos primeros chars del contador de registros
        /// </summary>
        private byte[] ConvertByteArrayToRegisterGral(byte[] msgBytes)
        {
            // The output is always 130 bytes. Bytes 2 to 129 of the input move to 0 to 127, and
            // positions 128 and 129 then become 13 and 10 (CR LF). So every record in a backup
            // file is one text line of 128 data bytes plus CR LF.
            byte[] result = new byte[130];

            int resultLength = 130;
            if (msgBytes.Length > 2)
            {
                for (int i = 2; i < msgBytes.Length; i++)
                {
                    result[i - 2] = msgBytes[i];
                }

                resultLength = result.Length - 2;
                result[resultLength] = 13;
                result[resultLength + 1] = 10;
            }
            else
            {
                // An input of two bytes or fewer is copied unchanged, and the rest of the 130
                // bytes stays zero.
                msgBytes.CopyTo(result, 0);
            }

            return result;
        }

        /// <summary>
        /// FileMode.Append creates the file on the first record. Each call writes exactly 130
        /// bytes, matching the buffer from ConvertByteArrayToRegisterGral. Every scale writes to
        /// its own path, so reader threads do not share a file.
        /// </summary>
        private void WriteRegisterFile(string path, byte[] registerBytesGral)
        {
            try
            {
                FileStream fs = new FileStream(path, FileMode.Append);
                fs.Write(registerBytesGral, 0, 130);
                fs.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The single restore thread takes the culture from FrmIdioma like the reader threads do.
        /// The grid argument it is started with goes to EnviaRegistrosBalanzas.
        /// </summary>
        private void HiloEscribeRegistrosBalanzas()
        {
            ParameterizedThreadStart threadMethod = new ParameterizedThreadStart(EnviaRegistrosBalanzas);

            oImportScaleThread = new Thread(threadMethod);
            oImportScaleThread.CurrentUICulture = FrmIdioma.ObtenerIdiomaBalanza();
            oImportScaleThread.Start(dgvResult);
        }

        /// <summary>
        /// Runs on the worker thread. One blocking RegistersSend call sends every register to every
        /// scale, and after it returns the timer stops, the result grid is filled and the progress
        /// window is finished. The error boxes compare the text in lower case, while
        /// MostrarResultadosRestore compares it exactly.
        /// </summary>
        private void EnviaRegistrosBalanzas(object dgvResult)
        {
            String result = String.Empty;
            result = Marshal.PtrToStringAnsi(RegistersSend(myScales, myScales.Length, myRegistersRestore, myRegistersRestore.Length, Globales.SHOW_WINDOW, Globales.CLOSE_WINDOW_TIME));
            timerMostrarRestore.Enabled = false;
            MostrarResultadosRestore(result, myScales);
            frmProgreso.ComunicacionFinalizada();

            if (result.ToLower() == "no comml.dll")
            {
                CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("NoCore"), LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (result.ToLower() != "ok")
            {
                CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("BalanzasNoComunicar") + ": " + result, LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true only when a connected client comes back, and that client is closed at once,
        /// so no connection stays open. Socket and timeout exceptions count as not reachable, and
        /// any other exception is thrown to the caller.
        /// </summary>
        public static bool TestearConexion(String sIP, int iPuerto)
        {
            try
            {
                TimeOutSocket oConnect = new TimeOutSocket();
                TcpClient sck = oConnect.Connect(sIP, iPuerto, 3000);
                if (sck != null)
                {
                    sck.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (SocketException)
            {
                return false;
            }
            catch (TimeoutException)
            {
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// AutoGenerateColumns is turned off before binding, so only the designer's columns show,
        /// filled through the DataPropertyName values that match the table column names. The tables
        /// are added to ds by name, so a second call would hit a duplicate table name in the
        /// DataSet. dgvResult's DataPropertyName values come from the designer.
        /// </summary>
        private void CargarTablasResultados()
        {
            dgvExportedRegisters.AutoGenerateColumns = false;
            //Carga la tabla con los registros que se están mostrando en la pantalla.
            ds.Tables.Add(new DataTable("ExportedRegisters"));
            ds.Tables["ExportedRegisters"].Columns.Add(new DataColumn("NumRegister"));
            ds.Tables["ExportedRegisters"].Columns.Add(new DataColumn("ScaleIpAddress"));
            ds.Tables["ExportedRegisters"].Columns.Add(new DataColumn("ScaleRegister"));

            clmNumRegister.DataPropertyName = "NumRegister";
            clmScaleIpAddress.DataPropertyName = "ScaleIpAddress";
            clmScaleRegister.DataPropertyName = "ScaleRegister";
            dgvExportedRegisters.DataSource = ds.Tables["ExportedRegisters"];
            
            dgvExportedResult.AutoGenerateColumns = false;
            //Carga la tabla con el resultado de la comunicación con las balanzas.
            ds.Tables.Add(new DataTable("ExportedResult"));
            ds.Tables["ExportedResult"].Columns.Add(new DataColumn("IpAddressResult"));
            ds.Tables["ExportedResult"].Columns.Add(new DataColumn("ExResult"));

            clmIpAddressResult.DataPropertyName = "IpAddressResult";
            clmExResult.DataPropertyName = "ExResult";
            dgvExportedResult.DataSource = ds.Tables["ExportedResult"];

            dgvResult.AutoGenerateColumns = false;

            //Carga la tabla con el resultado de la comunicación con las balanzas.
            ds.Tables.Add(new DataTable("Result"));
            ds.Tables["Result"].Columns.Add(new DataColumn("IpAddress"));
            ds.Tables["Result"].Columns.Add(new DataColumn("Result"));

            dgvResult.DataSource = ds.Tables["Result"];
        }

        /// <summary>
        /// Reader threads reach this through Invoke, which blocks the calling thread until the UI
        /// thread has updated the row. Example: a first call with (ip, 0) adds the "Waiting..."
        /// row, and a later call with (ip, 1) changes it to "1.Reading register".
        /// </summary>
        public void MostrarResultadosBackup(string scaleIpAddress, int result)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SetResultDs(MostrarResultadosBackup), new object[] { 
                               scaleIpAddress, result});
                }
                else
                {
                    // The filter string is built from the IP, so every scale needs an IP to get
                    // its own row. Rows are matched by IP, so two scales with the same IP share
                    // one row.
                    DataRow[] rows = ds.Tables["ExportedResult"].Select("IpAddressResult='" + scaleIpAddress + "'");
                    if (rows.Length == 0)
                    {
                        DataRow row = ds.Tables["ExportedResult"].NewRow();
                        row["IpAddressResult"] = scaleIpAddress;
                        row["ExResult"] = "Waiting...";
                        ds.Tables["ExportedResult"].Rows.Add(row);
                    }
                    else
                    {
                        rows[0]["ExResult"] = DIBSscopResultToString(result);
                    }

                    dgvExportedResult.Refresh();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps native status codes to text for the result grid. A code that is not listed returns
        /// an empty string.
        /// </summary>
        private string DIBSscopResultToString(int result)
        {
            try
            {
                string value = string.Empty;
                switch (result)
                {
                    case 0:
                        value = "0.Waiting...Nothing to read";
                        break;
                    case 1:
                        value = "1.Reading register";
                        break;
                    case 2:
                        value = "2.Finished";
                        break;
                    //Errors
                    case -1:
                        value = "-1.Inaccessible socket";
                        break;
                    case -2:
                        value = "-2.Scale ends communication";
                        break;
                    case -3:
                        value = "-3.Socket is not connected";
                        break;
                    case -4:
                        value = "-4.Net error";
                        break;
                    case -5:
                        value = "-5.Connexion error";
                        break;
                    case -6:
                        value = "-6.Length of register < 2";
                        break;
                    case -7:
                        value = "-7.Logs file error";
                        break;
                    case -9:
                        value = "-9.ReadRegister Error";
                        break;
                    case -10:
                        value = "-10.Timeout without connexion";
                        break;
                    case -11:
                        value = "-11.Connecting error";
                        break;
                    case -12:
                        value = "-12.Unexpected scale connection";
                        break;
                    case -13:
                        value = "-13.Logs file error";
                        break;
                    case -14:
                        value = "-14.Scale Ip format error";
                        break;
                    case -15:
                        value = "-15.PC Ip format error";
                        break;
                    case -19:
                        value = "-19.Open Server error";
                        break;
                    case -21:
                        value = "-21.Closing socket error";
                        break;
                    case -22:
                        value = "-22.Closing socket error";
                        break;
                    case -23:
                        value = "-23.Releasing resources error";
                        break;
                    case -24:
                        value = "-24.Pending registers error";
                        break;
                    case -25:
                        value = "-25.Logs file error";
                        break;
                    case -29:
                        value = "-29.Close Server error";
                        break;
                    case 30:
                    case 31:
                        value = "30.Cancelled";
                        break;
                    case -31:
                        value = "-31.FIN sending error";
                        break;
                    case -32:
                        value = "-32.Logs file error";
                        break;
                    case -39:
                        value = "-39.Canceling error";
                        break;
                }
                return value;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void MostrarRegistrosBackup(int NumRegister, string scaleIpAddress, string register)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SetRegisterDs(MostrarRegistrosBackup), new object[] { 
                               NumRegister, scaleIpAddress, register});
                }
                else
                {
                    DataRow row = ds.Tables["ExportedRegisters"].NewRow();
                    row["NumRegister"] = Convert.ToString(NumRegister);
                    row["ScaleIpAddress"] = scaleIpAddress;
                    row["ScaleRegister"] = register;

                    ds.Tables["ExportedRegisters"].Rows.Add(row);

                    dgvExportedRegisters.Refresh();
                    dgvExportedRegisters.FirstDisplayedScrollingRowIndex = dgvExportedRegisters.Rows.Count - 1;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks InvokeRequired on the label and invokes through the form. During a backup, each
        /// call also moves the progress window forward by one record.
        /// </summary>
        public void MostrarTotalRegistrosBackup(string text)
        {
            if (this.lblNRegisters.InvokeRequired)
            {
                this.Invoke(new SetText(MostrarTotalRegistrosBackup), new object[] { 
                    text});
            }
            else
            {
                this.lblNRegisters.Text = text;
                if (oOperacionActual == Operacion.BACKUP ||
                oOperacionActual == Operacion.BACKUP_ARTICLES ||
                oOperacionActual == Operacion.BACKUP_ONE_ARTICLE)
                {
                    frmProgreso.AumentarRegistro();
                }
            }
        }

        /// <summary>
        /// The loop variables are declared outside the loop, so a row with an empty Dir_IP_Publica
        /// keeps the previous row's IP, and an empty BalanzaTradicional keeps the previous model.
        /// int.TryParse writes 0 when it fails, so an unreadable port, address or group becomes 0
        /// rather than the default set above. BalanzaTradicional "20" or "40" gives "500RANGE", any
        /// other non-empty value gives "LSERIES", and display and section stay empty.
        /// </summary>
        public static DibalScale[] GetScales(DataTable dtScales)
        {
            try
            {
                DibalScale scale;
                DibalScale[] myScales = new DibalScale[dtScales.Rows.Count];
                ArrayList oArrayScales = new ArrayList();
                int masterAddress = 0;
                string IpAddress = string.Empty;
                int txPort = Globales.DEFAULT_TX_PORT;
                int rxPort = Globales.DEFAULT_RX_PORT;
                string domainBalanza = "500RANGE";
                string display = string.Empty;
                string section = string.Empty;
                string model = string.Empty;
                int group = 50;

                foreach (DataRow row in dtScales.Rows)
                {
                    int.TryParse(Convert.ToString(row["DireccionLogica"]), out masterAddress);
                    if (!String.IsNullOrEmpty(Convert.ToString(row["Dir_IP_Publica"])))
                    {
                        IpAddress = Convert.ToString(row["Dir_IP_Publica"]);
                    }
                    int.TryParse(Convert.ToString(row["PuertoRecepcion_Rx"]), out rxPort);
                    int.TryParse(Convert.ToString(row["PuertoEnvio_Tx"]), out txPort);

                    if (!String.IsNullOrEmpty(Convert.ToString(row["BalanzaTradicional"])))
                    {
                        if (Convert.ToString(row["BalanzaTradicional"]) == "20" ||
                            Convert.ToString(row["BalanzaTradicional"]) == "40")
                        {
                            domainBalanza = "500RANGE";
                        }
                        else
                        {
                            domainBalanza = "LSERIES";
                        }
                    }

                    int.TryParse(Convert.ToString(row["Grupo"]), out group);

                    scale = new DibalScale(masterAddress, IpAddress, txPort, rxPort, domainBalanza, display, section, group, pathBackupLogs);

                    oArrayScales.Add(scale);
                    // The array is rebuilt from the list on each row, so after the last row it
                    // holds every scale in row order. With no rows, the empty array created at the
                    // start is returned.
                    myScales = (DibalScale[])oArrayScales.ToArray(typeof(DibalScale));

                }
                return myScales;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one register per row with sendCompleted 0, in file order. An empty cell would
        /// reuse the previous string, but LeeFicheroBackup only stores non-blank lines.
        /// </summary>
        public FrmComunicaciones.DibalRegister[] GetRegisters()
        {
            try
            {
                DibalRegister register;
                DibalRegister[] myRegisters = new DibalRegister[dtRegisters.Rows.Count];
                ArrayList oArrayRegisters = new ArrayList();
                string sRegister = string.Empty;

                foreach (DataRow row in dtRegisters.Rows)
                {
                    if (!String.IsNullOrEmpty(Convert.ToString(row["Register"])))
                    {
                        sRegister = Convert.ToString(row["Register"]);
                    }

                    register = new DibalRegister(sRegister, 0);
                    oArrayRegisters.Add(register);
                    myRegisters = (DibalRegister[])oArrayRegisters.ToArray(typeof(DibalRegister));

                }
                return myRegisters;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Wraps one register string in a one-element array, the shape RegistersSend takes when
        /// sending a single register.
        /// </summary>
        public FrmComunicaciones.DibalRegister[] GetRegister(string registerAux)
        {
            try
            {
                DibalRegister[] myRegisters = new DibalRegister[dtRegisters.Rows.Count];
                ArrayList oArrayRegisters = new ArrayList();
                DibalRegister register = new DibalRegister(registerAux, 0);
                oArrayRegisters.Add(register);
                myRegisters = (DibalRegister[])oArrayRegisters.ToArray(typeof(DibalRegister));
                return myRegisters;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each delegate matches the signature of the method that passes itself to Invoke when
        /// called off the UI thread.
        /// </summary>
        private delegate void SetRegisterDs(int a, string b, string c);

        private delegate void SetResultDs(string a, int b);

        private delegate void SetResultRestore(string a, DibalScale[] n);

        private delegate void SetText(string text);

        /// <summary>
        /// An exact "OK" marks every scale OK, and an exact "No commL.dll" puts that text on every
        /// row. Any other text is split on ';', and a scale becomes ERROR if its IP is one of the
        /// parts or the first part is empty. Example: scales A, B and C with result "B;" give OK,
        /// ERROR and OK. An empty result marks every scale ERROR.
        /// </summary>
        internal void MostrarResultadosRestore(String result, DibalScale[] myScale)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SetResultRestore(MostrarResultadosRestore), new object[] { 
                               result, myScale});
                }
                else
                {
                    int scale = 0;
                    int scaleResult = 0;
                    // The rows are cleared and rebuilt on each call, so the grid shows only the
                    // latest restore outcome.
                    ds.Tables["Result"].BeginLoadData();//Evita el error de "Este objeto ya pertenece a una DataTable."

                    //Para evitar hacer un new dataset y todo su contenido
                    ds.Tables["Result"].Rows.Clear();

                    if (result == "OK")
                    {
                        for (scale = 0; scale < myScale.Length; scale++)
                        {
                            DataRow row = ds.Tables["Result"].NewRow();
                            row["IpAddress"] = myScale[scale].IpAddress;
                            row["Result"] = "OK";
                            ds.Tables["Result"].Rows.Add(row);
                        }
                    }
                    else if (result == "No commL.dll")
                    {
                        for (scale = 0; scale < myScale.Length; scale++)
                        {
                            DataRow row = ds.Tables["Result"].NewRow();
                            row["IpAddress"] = myScale[scale].IpAddress;
                            row["Result"] = "No commL.dll";
                            ds.Tables["Result"].Rows.Add(row);
                        }
                    }
                    else
                    {
                        string[] aux = result.Split(';');
                        for (scale = 0; scale < myScale.Length; scale++)
                        {
                            DataRow row = ds.Tables["Result"].NewRow();
                            row["IpAddress"] = myScale[scale].IpAddress;
                            for (scaleResult = 0; scaleResult < aux.Length; scaleResult++)
                            {
                                // The inner loop sets OK after each part that does not match and
                                // stops at the first match. A scale is left OK only when no part
                                // names it.
                                if (aux[0] == "" ||
                                    aux[scaleResult] == myScale[scale].IpAddress)
                                {
                                    row["Result"] = "ERROR";
                                    break;
                                }

                                row["Result"] = "OK";
                            }
                            ds.Tables["Result"].Rows.Add(row);
                        }
                    }

                    //Evita el error de "Este objeto ya pertenece a una DataTable."
                    ds.Tables["Result"].EndLoadData();

                    //Carga la tabla con el resultado de la comunicación con las balanzas.

                    dgvResult.DataSource = ds.Tables["Result"];
                    // The table is rebound before the refresh so the grid shows the rows rebuilt
                    // above.
                    dgvResult.Refresh();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmComunicaciones));
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.btnAlternar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.RIpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblOperacion = new System.Windows.Forms.Label();
            this.pctExporting = new System.Windows.Forms.PictureBox();
            this.lblNRegisters = new System.Windows.Forms.Label();
            this.lblRRegisters = new System.Windows.Forms.Label();
            this.dgvExportedResult = new System.Windows.Forms.DataGridView();
            this.clmIpAddressResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmExResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvExportedRegisters = new System.Windows.Forms.DataGridView();
            this.clmNumRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmScaleIpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmScaleRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSalir = new System.Windows.Forms.Button();
            this.timerMostrarRestore = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctExporting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExportedResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExportedRegisters)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAlternar
            // 
            this.btnAlternar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlternar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlternar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlternar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAlternar.Location = new System.Drawing.Point(682, 294);
            this.btnAlternar.Name = "btnAlternar";
            this.btnAlternar.Size = new System.Drawing.Size(40, 40);
            this.btnAlternar.TabIndex = 109;
            this.btnAlternar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAlternar.UseVisualStyleBackColor = true;
            this.btnAlternar.Click += new System.EventHandler(this.btnAlternar_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(414, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 19);
            this.label1.TabIndex = 353;
            this.label1.Text = "Operación: Restore";
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.AllowUserToResizeColumns = false;
            this.dgvResult.AllowUserToResizeRows = false;
            this.dgvResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvResult.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RIpAddress,
            this.Result});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvResult.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvResult.Location = new System.Drawing.Point(418, 48);
            this.dgvResult.Name = "grvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvResult.Size = new System.Drawing.Size(368, 112);
            this.dgvResult.TabIndex = 352;
            // 
            // RIpAddress
            // 
            this.RIpAddress.DataPropertyName = "IpAddress";
            this.RIpAddress.HeaderText = "IP Address";
            this.RIpAddress.Name = "RIpAddress";
            this.RIpAddress.ReadOnly = true;
            // 
            // Result
            // 
            this.Result.DataPropertyName = "Result";
            this.Result.FillWeight = 70F;
            this.Result.HeaderText = "Result";
            this.Result.Name = "Result";
            this.Result.ReadOnly = true;
            // 
            // lblOperacion
            // 
            this.lblOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOperacion.AutoSize = true;
            this.lblOperacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperacion.ForeColor = System.Drawing.Color.Blue;
            this.lblOperacion.Location = new System.Drawing.Point(15, 19);
            this.lblOperacion.Name = "lblOperacion";
            this.lblOperacion.Size = new System.Drawing.Size(157, 19);
            this.lblOperacion.TabIndex = 351;
            this.lblOperacion.Text = "Operación: Backup";
            // 
            // pctExporting
            // 
            this.pctExporting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctExporting.Image = ((System.Drawing.Image)(resources.GetObject("pctExporting.Image")));
            this.pctExporting.Location = new System.Drawing.Point(766, -158);
            this.pctExporting.Name = "pctExporting";
            this.pctExporting.Size = new System.Drawing.Size(26, 27);
            this.pctExporting.TabIndex = 350;
            this.pctExporting.TabStop = false;
            this.pctExporting.Visible = false;
            // 
            // lblNRegisters
            // 
            this.lblNRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNRegisters.AutoSize = true;
            this.lblNRegisters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNRegisters.Location = new System.Drawing.Point(369, 19);
            this.lblNRegisters.Name = "lblNRegisters";
            this.lblNRegisters.Size = new System.Drawing.Size(18, 19);
            this.lblNRegisters.TabIndex = 349;
            this.lblNRegisters.Text = "0";
            // 
            // lblRRegisters
            // 
            this.lblRRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRRegisters.AutoSize = true;
            this.lblRRegisters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRRegisters.Location = new System.Drawing.Point(178, 19);
            this.lblRRegisters.Name = "lblRRegisters";
            this.lblRRegisters.Size = new System.Drawing.Size(163, 19);
            this.lblRRegisters.TabIndex = 348;
            this.lblRRegisters.Text = "Received Registers:";
            // 
            // dgvExportedResult
            // 
            this.dgvExportedResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvExportedResult.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvExportedResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExportedResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmIpAddressResult,
            this.clmExResult});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvExportedResult.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvExportedResult.Location = new System.Drawing.Point(19, 48);
            this.dgvExportedResult.Name = "grvExResult";
            this.dgvExportedResult.Size = new System.Drawing.Size(368, 112);
            this.dgvExportedResult.TabIndex = 347;
            // 
            // clmIpAddressResult
            // 
            this.clmIpAddressResult.HeaderText = "IpAddress";
            this.clmIpAddressResult.Name = "IpAddressResult";
            // 
            // clmExResult
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmExResult.DefaultCellStyle = dataGridViewCellStyle7;
            this.clmExResult.HeaderText = "Result";
            this.clmExResult.Name = "ExResult";
            this.clmExResult.Width = 198;
            // 
            // dgvExportedRegisters
            // 
            this.dgvExportedRegisters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvExportedRegisters.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvExportedRegisters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExportedRegisters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmNumRegister,
            this.clmScaleIpAddress,
            this.clmScaleRegister});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvExportedRegisters.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvExportedRegisters.Location = new System.Drawing.Point(19, 166);
            this.dgvExportedRegisters.Name = "grvExRegisters";
            this.dgvExportedRegisters.Size = new System.Drawing.Size(767, 104);
            this.dgvExportedRegisters.TabIndex = 346;
            // 
            // clmNumRegister
            // 
            this.clmNumRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmNumRegister.HeaderText = "NumRegister";
            this.clmNumRegister.Name = "NumRegister";
            this.clmNumRegister.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmNumRegister.Width = 90;
            // 
            // clmScaleIpAddress
            // 
            this.clmScaleIpAddress.HeaderText = "IpAddress";
            this.clmScaleIpAddress.Name = "ScaleIpAddress";
            // 
            // clmScaleRegister
            // 
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmScaleRegister.DefaultCellStyle = dataGridViewCellStyle9;
            this.clmScaleRegister.HeaderText = "Register";
            this.clmScaleRegister.Name = "ScaleRegister";
            this.clmScaleRegister.Width = 945;
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSalir.BackgroundImage")));
            this.btnSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSalir.Enabled = false;
            this.btnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalir.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnSalir.Image = ((System.Drawing.Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSalir.Location = new System.Drawing.Point(746, 294);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(40, 40);
            this.btnSalir.TabIndex = 355;
            this.btnSalir.Tag = "F";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // timerMostrarRestore
            // 
            this.timerMostrarRestore.Interval = 80;
            this.timerMostrarRestore.Tick += new System.EventHandler(this.timerMostrarRestore_Tick);
            // 
            // frmComunicaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(807, 342);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvResult);
            this.Controls.Add(this.lblOperacion);
            this.Controls.Add(this.pctExporting);
            this.Controls.Add(this.lblNRegisters);
            this.Controls.Add(this.lblRRegisters);
            this.Controls.Add(this.dgvExportedResult);
            this.Controls.Add(this.dgvExportedRegisters);
            this.Controls.Add(this.btnAlternar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmComunicaciones";
            this.Load += new System.EventHandler(this.FrmComunicaciones_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctExporting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExportedResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExportedRegisters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Button btnAlternar;
        private Label label1;
        private PictureBox pctExporting;
        private Label lblNRegisters;
        private Label lblRRegisters;
        private DataGridView dgvResult;
        private Label lblOperacion;
        private DataGridView dgvExportedResult;
        private DataGridViewTextBoxColumn clmIpAddressResult;
        private DataGridViewTextBoxColumn clmExResult;
        private DataGridView dgvExportedRegisters;
        private DataGridViewTextBoxColumn clmNumRegister;
        private DataGridViewTextBoxColumn clmScaleIpAddress;
        private DataGridViewTextBoxColumn clmScaleRegister;
        private DataGridViewTextBoxColumn RIpAddress;
        private DataGridViewTextBoxColumn Result;
        /// <summary>
        /// Disabled in the designer, so the user cannot click it at first. frmProgreso_FormClosed
        /// still calls its handler directly to close the form.
        /// </summary>
        protected Button btnSalir;
        /// <summary>
        /// Its 80 ms interval is set in InitializeComponent. ArrancarComunicacion enables it only
        /// for a restore, and EnviaRegistrosBalanzas disables it.
        /// </summary>
        private System.Windows.Forms.Timer timerMostrarRestore;
        
    }
}
