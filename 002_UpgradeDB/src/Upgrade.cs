/*
 * Runs an interactive, guarded schema upgrade of a MySQL database, using static state that the UI
 * thread and one worker thread share. UpgradeDatabase takes the Actualizando flag in sys_version
 * and checks that three expected columns exist. It then compares the version stored in sys_version
 * with a number derived from the executing assembly and, after two confirmations, starts
 * UpgradeThread while pumping window messages until the static fin flag is set. UpgradeThread
 * makes a backup, then runs every step script from the stored version up to the installed one
 * inside one transaction, writing the new version and a log row so that they commit with the
 * changes. Every path that took the flag runs the ini check, with a possible service restart, and
 * then clears the flag through FinActualizando.
 */
namespace UpgradeDB
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    using Microsoft.Win32;

    using MySql.Data.MySqlClient;

    /// <summary>
    /// Holds no instance state: every member is static, so only one upgrade can be in progress per
    /// process, and values left by one call, such as frm, fin and eCorrecto, are still present when
    /// the next call starts.
    /// </summary>
    public class Upgrade
    {
        /// <summary>
        /// Outcome returned by UpgradeDatabase. CORRECT means the database is now at or above the
        /// installed version. INCORRECT covers a refusal by the user, a failed marker check and any
        /// error. UPGRADING means another process already held the Actualizando flag, so nothing
        /// was touched.
        /// </summary>
        public enum RESULT { INCORRECT, CORRECT, UPGRADING };
        /// <summary>
        /// Progress window created on the UI thread in UpgradeDatabase. The worker thread writes
        /// its Texto and Stopped members, and UpgradeDatabase closes and disposes it in its finally
        /// block.
        /// </summary>
        static FrmUpgrade frm = null;
        /// <summary>
        /// Shared result slot. UpgradeDatabase writes it on every branch it decides itself,
        /// UpgradeThread writes it when the upgrade succeeds or fails, and UpgradeDatabase returns
        /// whatever was written last.
        /// </summary>
        private static Upgrade.RESULT eCorrecto = RESULT.INCORRECT;
        /// <summary>
        /// Exit condition of the message loop in UpgradeDatabase. UpgradeThread sets it only after
        /// a successful commit, and frm_FormClosed sets it when the progress window closes. It is
        /// static, so each upgrade run has to reset it before starting.
        /// </summary>
        private static bool fin = false;
        /// <summary>
        /// Source of localized texts. When it is null, every message falls back to the English
        /// literals written in this class.
        /// </summary>
        static ResourceManager resource;
        /// <summary>
        /// Installed version computed by GetVersionDll. It is the exclusive upper bound of the step
        /// loop and the value written to sys_version on success.
        /// </summary>
        private static int versiondll;
        /// <summary>
        /// Version read from sys_version by GetVersionDB. It is the first step the loop runs and
        /// the "from" part of the log row.
        /// </summary>
        private static int versiondb;

        /// <summary>
        /// Nombre del fichero de configuración de MySQL.
        /// </summary>
        internal static string sIniConfig = "my.ini";

        /// <summary>
        /// Variable que marca si se está actualizando la base de datos.
        /// </summary>
        private static bool actualizandoBD = false;

        /// <summary>
        /// Entry point, called on the UI thread. The connection string is parsed and stored for the
        /// shared data access layer. The ref flag reports whether the marker columns were found; it
        /// is false whenever the flag check failed or found another upgrade running. The call does
        /// not return until the worker has finished or its window has been closed.
        /// </summary>
        public static RESULT UpgradeDatabase(string cadenaconexion_, ResourceManager resource_, ref bool marcaLANLAREL)
        {
            // Stored in a static field so that UpgradeThread, which takes no arguments, can build
            // its progress messages from the same resources.
            resource = resource_;

            // The suite's strings may carry its "provider" keyword, which MySql.Data refuses.
            System.Data.Common.DbConnectionStringBuilder claves = new System.Data.Common.DbConnectionStringBuilder();
            claves.ConnectionString = cadenaconexion_;
            claves.Remove("provider");
            cadenaconexion_ = claves.ConnectionString;

            // Every later query in this class, including the flag, marker and version checks, runs
            // through AccesoDatosGenerico with this connection string. The Database part of the
            // builder supplies the schema name used in the information_schema queries.
            AccesoDatosGenerico.Cadenaconexion = new MySqlConnectionStringBuilder(cadenaconexion_);
            string mensaje;
            string titulo;
            // Dialog title used by every message box in this method, whether it asks a question or
            // reports an error.
            if (resource == null)
                titulo = "Database upgrade";
            else
                titulo = resource.GetString("ActualizableDB");

            // Reset before the try block, so the UPGRADING and exception paths that never reach
            // the marker check report false.
            marcaLANLAREL = false;
            try
            {
                // The flag is checked and claimed before anything else, even before the marker
                // check. On a schema without sys_version, the ALTER or UPDATE inside the check
                // throws, and the catch below then skips FinActualizando because actualizandoBD is
                // still false.
                if (!FlagActualizandoBD(cadenaconexion_, AccesoDatosGenerico.Cadenaconexion.Database.ToString()))
                {
                    // Set only once this call owns the flag. The catch block relies on it so that
                    // it never clears a flag that another program set.
                    actualizandoBD = true;
                    // The marker is tested before any version is read, so GetVersionDB is never
                    // run against a schema that lacks the expected columns.
                    marcaLANLAREL = GetMarcaDFSDB(cadenaconexion_, AccesoDatosGenerico.Cadenaconexion.Database.ToString());
                    if (marcaLANLAREL == true)
                    {
                        // Read from the assembly; see GetVersionDll for how the three-digit number
                        // is formed.
                        versiondll = GetVersionDll();
                        // Read inside the database through the shared connection. A value that
                        // does not parse comes back as 0, which is below every installed version
                        // and so leads to an upgrade offer.
                        versiondb = GetVersionDB();
                        // Only a strictly older database is upgraded. An equal or newer one is
                        // reported as CORRECT without any change, so this tool never downgrades.
                        if (versiondb < versiondll)
                        {
                            // The resource string has placeholders [1], [2] and [3] (or {0}, {1}, {2}); they are
                            // replaced by the database version, the installed version and the
                            // quoted path Application.StartupPath plus \BackupBD.
                            if (resource == null)
                                mensaje = "The database version " + Convert.ToString(versiondb) + " is less than the installation version " + Convert.ToString(versiondll) + ". It'll make a backup of the database in the directory \"" + Application.StartupPath + @"\BackupBD" + "\". Do you want to upgrade?";
                            else
                                mensaje = string.Format(resource.GetString("SeguroActualizarDB1").Replace("[1]", Convert.ToString(versiondb)).Replace("[2]", Convert.ToString(versiondll)).Replace("[3]", "\"" + Application.StartupPath + @"\BackupBD" + "\""), versiondb, versiondll, Application.StartupPath + @"\BackupBD");

                            // The first question covers the backup and the upgrade. Answering No
                            // falls through to INCORRECT, but the ini check and the flag release
                            // after this block still run.
                            if (CustomMessageBox.Show(mensaje, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                if (resource == null)
                                    mensaje = "Remind that once it is updated, it could only run programmes with a higher or same installable version than " + Convert.ToString(versiondll);
                                else
                                    mensaje = string.Format(resource.GetString("SeguroActualizarDB2").Replace("[1]", Convert.ToString(versiondll)), versiondll, Application.StartupPath + @"\BackupBD");

                                // The second question warns that afterwards only programs at this
                                // installed version or higher can be used. Both answers must be
                                // Yes before the worker starts.
                                if (CustomMessageBox.Show(mensaje, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // Created on the UI thread, so it belongs to this thread's
                                    // message loop. Its FormClosed handler is attached before
                                    // Show, so a close at any moment sets fin.
                                    frm = new FrmUpgrade(resource);
                                    frm.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                                    frm.Show();
                                    // Reset because the field is static and a previous call may
                                    // have left it true, which would make the wait loop below exit
                                    // at once.
                                    fin = false;
                                    // The worker thread would otherwise start with the default UI
                                    // culture. ResourceManager.GetString looks up strings for
                                    // CurrentUICulture, so copying it keeps the progress texts in
                                    // the same language as the dialogs.
                                    CultureInfo culturaUI = Thread.CurrentThread.CurrentUICulture;
                                    Thread th = new Thread(UpgradeThread);
                                    th.CurrentUICulture = culturaUI;
                                    // From here on, the worker uses the shared connection while
                                    // this thread only pumps messages. No other database call is
                                    // made on this thread until fin is set.
                                    th.Start();
                                    // Busy-waits while processing window messages so the progress
                                    // window keeps repainting. The loop ends on a successful
                                    // commit or when the window is closed. After a failure, fin
                                    // stays false and the error text stays on screen until the
                                    // user closes the window.
                                    while (!fin)
                                        Application.DoEvents();
                                }
                                else
                                    eCorrecto = RESULT.INCORRECT;
                            }
                            else
                                eCorrecto = RESULT.INCORRECT;
                        }
                        else
                            eCorrecto = RESULT.CORRECT;
                    }
                    else
                    {
                        // Reached when fewer than three marker columns were found. No version is
                        // read and nothing is changed, apart from the flag column that
                        // FlagActualizandoBD may have added.
                        eCorrecto = RESULT.INCORRECT;
                        if (resource == null)
                            mensaje = "Error updating database" + "\n" + "The database is not a LANLAREL database";
                        else
                        {
                            mensaje = resource.GetString("ErrorAlActualizarDB") + "\n" + resource.GetString("NoMarcaLANLAREL");
                        }
                        CustomMessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }

                    // Runs on every path where this call holds the flag: after an upgrade, after a
                    // refusal, after a failed marker check, and when no upgrade was needed. A true
                    // result means the ini file was rewritten, which triggers the restart below.
                    if (ActualizaMaxAllowedPacket())
                    {
                        // Restarts the service named "MySQL" so the rewritten ini values are read.
                        // Any exception it throws is handled by the catch of this method.
                        cService s = new cService();
                        s.ReIniciarServicio("MySQL");
                    }

                    // Releases the flag on the normal path. After a failed upgrade, UpgradeThread
                    // has already released it, so this repeats the same UPDATE to 0.
                    FinActualizando();
                }
                else
                    eCorrecto = RESULT.UPGRADING;
            }
            catch (Exception e)
            {
                // Clears the flag only when this call set it. The flag check itself can throw
                // before actualizandoBD is true, and then the flag is left as it was. A failure to
                // clear it (the server out of reach) is ignored so that the error is still shown.
                if (actualizandoBD)
                {
                    try
                    {
                        FinActualizando();
                    }
                    catch (Exception)
                    {
                    }
                }
                // Any exception from the flag check, marker check, version reads, ini update or
                // service restart ends here and is shown in a message box together with its
                // Message text.
                eCorrecto = RESULT.INCORRECT;
                if (resource == null)
                    mensaje = "Error updating database" + "\n" + e.Message;
                else
                    mensaje = resource.GetString("ErrorAlActualizarDB") + "\n" + e.Message;

                CustomMessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            finally
            {
                // Runs on every exit, including UPGRADING, so the shared connection is closed even
                // when nothing was changed.
                AccesoDatosGenerico.CerrarConexion();
                // frm is static and is not reset to null after disposal, so on a later call that
                // did not create a new window it still refers to the window disposed here.
                if (frm != null)
                {
                    frm.Close();
                    frm.Dispose();
                }
            }

            // Holds the value from the branch taken above or, after an upgrade, the value the
            // worker thread wrote.
            return eCorrecto;
        }

        /// <summary>
        /// Derives a three-digit integer from the executing assembly's version, which is compared
        /// with the number stored in sys_version.
        /// </summary>
        private static int GetVersionDll()
        {
            int numero;
            int.TryParse(Convert.ToString(Assembly.GetExecutingAssembly().GetName().Version).Replace(".", string.Empty).Substring(0, 3), out numero);
            return numero;
        }

        /// <summary>
        /// Reads the stored schema version from row 1 of sys_version.
        /// </summary>
        private static int GetVersionDB()
        {
            // TryParse always writes its out argument, so this -1 never survives: a NULL, missing
            // or non-numeric value ends as 0.
            int numero = -1;
            // The scalar result is converted to text before parsing, so it does not matter whether
            // the column type is numeric or text.
            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT Version FROM sys_version where Id=1")), out numero);
            // A stored 1 is reported as 100. The step loop then starts at 100, so UpgradeTo101
            // runs once and the log row reads "VERSION 100 TO ...".
            if (numero == 1)
                numero = 100;
            return numero;
        }

        /// <summary>
        /// Worker thread body. It reads versiondb, versiondll, resource and frm from the static
        /// fields set by UpgradeDatabase, and reports back only through eCorrecto, fin and the
        /// progress window.
        /// </summary>
        private static void UpgradeThread()
        {
            string mensaje;
            // Stays null until the backup has finished, so a failure during the backup reaches the
            // catch with nothing to roll back.
            IDbTransaction transaccion = null;
            try
            {
                // The status text is set before the backup starts, because the backup is the first
                // long operation.
                if (resource == null)
                    frm.Texto = "Doing database backup...";
                else
                    frm.Texto = resource.GetString("HaciendoBackupDB");

                // The returned folder is used only by UpgradeTo101. The backup is made before the
                // transaction begins, so it is not part of what a rollback undoes.
                string folder = OperationsDB.GenerateBackupDB();

                // Every step script, the new version and the success log row go through this one
                // transaction on the shared connection, so they are committed together or rolled
                // back together.
                transaccion = AccesoDatosGenerico.Connection.BeginTransaction();

                // Steps run one at a time in ascending order, and each i stands for the change
                // from version i to i+1. For example, with a database at 120 and an installed
                // version 123, the loop visits 120, 121 and 122.
                for (int i = versiondb; i < versiondll; i++)
                {
                    string cambios = string.Empty;
                    // Every version below 101, including the 0 that comes from an unreadable
                    // value, is handled by one combined step up to 101.
                    if (i < 101)
                    {
                        if (resource == null)
                            frm.Texto = "Updating database version 0 to 101...";
                        else
                        {
                            // The ActualizandoDB resource must contain two asterisks. The text
                            // before the first one, the "from" number, the text between them and
                            // the "to" number are joined, and anything after the second asterisk
                            // is dropped. Without an asterisk, Substring gets a negative length
                            // and throws, and the step fails.
                            mensaje = resource.GetString("ActualizandoDB");
                            int first = mensaje.IndexOf('*');
                            int last = mensaje.LastIndexOf('*');
                            // For example, a template "Updating * to *" gives "Updating 0 to 101".
                            // Every case below builds its message the same way with its own pair
                            // of numbers.
                            mensaje = mensaje.Substring(0, first) + Convert.ToString(0) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(101);
                            frm.Texto = mensaje;
                        }
                        // This is the only step that is given the backup folder. It is not given
                        // the transaction, so whatever it runs does not go through transaccion.
                        ChangesDB.UpgradeTo101(folder);
                        // Forces the loop to continue at 101 after i++, whatever the starting
                        // value was. A database at 0 and one at 100 both go through this step
                        // exactly once and then continue with case 101.
                        i = 100;
                    }
                    else
                    {
                        // Picks the script for the change from version i to i+1. An i that has no
                        // case leaves cambios empty, so that step runs no SQL, but the loop and
                        // the final version write still go ahead.
                        switch (i)
                        {
                            // A database stored at 101 starts here. Each case shows the message
                            // and only fetches the script; the script is executed after the
                            // switch.
                            case 101:
                                if (resource == null)
                                    frm.Texto = "Updating database version 101 to 102...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(101) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(102);
                                    frm.Texto = mensaje;
                                }
                                // Only the SQL text is fetched here. It is executed after the
                                // switch inside the shared transaction, so a failure in any later
                                // step also undoes this one.
                                cambios = ChangesDB.GetChanges_101_to_102();
                                break;
                            // This and the following cases repeat the 101 pattern; only the two
                            // numbers in the message and the ChangesDB method differ. Adding a
                            // step means adding a case for the next i and raising the assembly
                            // version so that GetVersionDll reaches it.
                            case 102:
                                if (resource == null)
                                    frm.Texto = "Updating database version 102 to 103...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(102) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(103);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_102_to_103();
                                break;
                            case 103:
                                if (resource == null)
                                    frm.Texto = "Updating database version 103 to 104...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(103) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(104);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_103_to_104();
                                break;
                            case 104:
                                if (resource == null)
                                    frm.Texto = "Updating database version 104 to 105...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(104) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(105);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_104_to_105();
                                break;
                            case 105:
                                if (resource == null)
                                    frm.Texto = "Updating database version 105 to 106...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(105) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(106);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_105_to_106();
                                break;
                            case 106:
                                if (resource == null)
                                    frm.Texto = "Updating database version 106 to 107...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(106) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(107);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_106_to_107();
                                break;
                            case 107:
                                if (resource == null)
                                    frm.Texto = "Updating database version 107 to 108...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(107) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(108);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_107_to_108();
                                break;
                            case 108:
                                if (resource == null)
                                    frm.Texto = "Updating database version 108 to 109...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(108) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(109);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_108_to_109();
                                break;
                            case 109:
                                if (resource == null)
                                    frm.Texto = "Updating database version 109 to 110...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(109) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(110);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_109_to_110();
                                break;
                            case 110:
                                if (resource == null)
                                    frm.Texto = "Updating database version 110 to 111...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(110) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(111);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_110_to_111();
                                break;
                            case 111:
                                if (resource == null)
                                    frm.Texto = "Updating database version 111 to 112...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(111) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(112);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_111_to_112();
                                break;
                            case 112:
                                if (resource == null)
                                    frm.Texto = "Updating database version 112 to 113...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(112) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(113);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_112_to_113();
                                break;
                            case 113:
                                if (resource == null)
                                    frm.Texto = "Updating database version 113 to 114...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(113) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(114);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_113_to_114();
                                break;
                            case 114:
                                if (resource == null)
                                    frm.Texto = "Updating database version 114 to 115...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(114) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(115);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_114_to_115();
                                break;
                            case 115:
                                if (resource == null)
                                    frm.Texto = "Updating database version 115 to 116...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(115) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(116);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_115_to_116();
                                break;
                            case 116:
                                if (resource == null)
                                    frm.Texto = "Updating database version 116 to 117...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(116) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(117);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_116_to_117();
                                break;
                            case 117:
                                if (resource == null)
                                    frm.Texto = "Updating database version 117 to 118...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(117) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(118);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_117_to_118();
                                break;
                            case 118:
                                if (resource == null)
                                    frm.Texto = "Updating database version 118 to 119...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(118) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(119);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_118_to_119();
                                break;
                            case 119:
                                if (resource == null)
                                    frm.Texto = "Updating database version 119 to 120...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(119) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(120);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_119_to_120();
                                break;
                            // Continuing the 120 example: this case runs first, then 121 and 122.
                            // After the loop, UpgradeVersionDB stores 123 and the log row reads
                            // "VERSION 120 TO 123".
                            case 120:
                                if (resource == null)
                                    frm.Texto = "Updating database version 120 to 121...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(120) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(121);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_120_to_121();
                                break;
                            case 121:
                                if (resource == null)
                                    frm.Texto = "Updating database version 121 to 122...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(121) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(122);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_121_to_122();
                                break;
                            case 122:
                                if (resource == null)
                                    frm.Texto = "Updating database version 122 to 123...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(122) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(123);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_122_to_123();
                                break;
                            case 123:
                                if (resource == null)
                                    frm.Texto = "Updating database version 123 to 124...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(123) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(124);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_123_to_124();
                                break;
                            case 124:
                                if (resource == null)
                                    frm.Texto = "Updating database version 124 to 125...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(124) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(125);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_124_to_125();
                                break;
                            case 125:
                                if (resource == null)
                                    frm.Texto = "Updating database version 125 to 126...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(125) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(126);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_125_to_126();
                                break;
                            case 126:
                                if (resource == null)
                                    frm.Texto = "Updating database version 126 to 127...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(126) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(127);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_126_to_127();
                                break;
                            case 127:
                                if (resource == null)
                                    frm.Texto = "Updating database version 127 to 128...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(127) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(128);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_127_to_128();
                                break;
                            case 128:
                                if (resource == null)
                                    frm.Texto = "Updating database version 128 to 129...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(128) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(129);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_128_to_129();
                                break;
                            case 129:
                                if (resource == null)
                                    frm.Texto = "Updating database version 129 to 130...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(129) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(130);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_129_to_130();
                                break;
                            case 130:
                                if (resource == null)
                                    frm.Texto = "Updating database version 130 to 131...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(130) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(131);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_130_to_131();
                                break;
                            case 131:
                                if (resource == null)
                                    frm.Texto = "Updating database version 131 to 132...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(131) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(132);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_131_to_132();
                                break;
                            case 132:
                                if (resource == null)
                                    frm.Texto = "Updating database version 132 to 133...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(132) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(133);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_132_to_133();
                                break;
                            case 133:
                                if (resource == null)
                                    frm.Texto = "Updating database version 133 to 134...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(133) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(134);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_133_to_134();
                                break;
                            case 134:
                                if (resource == null)
                                    frm.Texto = "Updating database version 134 to 135...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(134) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(135);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_134_to_135();
                                break;
                            case 135:
                                if (resource == null)
                                    frm.Texto = "Updating database version 135 to 136...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(135) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(136);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_135_to_136();
                                break;
                            case 136:
                                if (resource == null)
                                    frm.Texto = "Updating database version 136 to 137...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(136) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(137);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_136_to_137();
                                break;
                            case 137:
                                if (resource == null)
                                    frm.Texto = "Updating database version 137 to 138...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(137) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(138);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_137_to_138();
                                break;
                            case 138:
                                if (resource == null)
                                    frm.Texto = "Updating database version 138 to 139...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(138) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(139);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_138_to_139();
                                break;
                            case 139:
                                if (resource == null)
                                    frm.Texto = "Updating database version 139 to 140...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(139) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(140);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_139_to_140();
                                break;
                            // Each script runs on the same connection after the ones before it, so
                            // a step may rely on tables or columns created by earlier steps in the
                            // same run.
                            case 140:
                                if (resource == null)
                                    frm.Texto = "Updating database version 140 to 141...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(140) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(141);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_140_to_141();
                                break;
                            case 141:
                                if (resource == null)
                                    frm.Texto = "Updating database version 141 to 142...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(141) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(142);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_141_to_142();
                                break;
                            case 142:
                                if (resource == null)
                                    frm.Texto = "Updating database version 142 to 143...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(142) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(143);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_142_to_143();
                                break;
                            case 143:
                                if (resource == null)
                                    frm.Texto = "Updating database version 143 to 144...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(143) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(144);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_143_to_144();
                                break;
                            case 144:
                                if (resource == null)
                                    frm.Texto = "Updating database version 144 to 145...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(144) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(145);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_144_to_145();
                                break;
                            case 145:
                                if (resource == null)
                                    frm.Texto = "Updating database version 145 to 146...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(145) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(146);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_145_to_146();
                                break;
                            case 146:
                                if (resource == null)
                                    frm.Texto = "Updating database version 146 to 147...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(146) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(147);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_146_to_147();
                                break;
                            case 147:
                                if (resource == null)
                                    frm.Texto = "Updating database version 147 to 148...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(147) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(148);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_147_to_148();
                                break;
                            case 148:
                                if (resource == null)
                                    frm.Texto = "Updating database version 148 to 149...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(148) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(149);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_148_to_149();
                                break;
                            case 149:
                                if (resource == null)
                                    frm.Texto = "Updating database version 149 to 150...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(149) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(150);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_149_to_150();
                                break;
                            case 150:
                                if (resource == null)
                                    frm.Texto = "Updating database version 150 to 151...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(150) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(151);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_150_to_151();
                                break;
                            case 151:
                                if (resource == null)
                                    frm.Texto = "Updating database version 151 to 152...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(151) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(152);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_151_to_152();
                                break;
                            case 152:
                                if (resource == null)
                                    frm.Texto = "Updating database version 152 to 153...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(152) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(153);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_152_to_153();
                                break;
                            case 153:
                                if (resource == null)
                                    frm.Texto = "Updating database version 153 to 154...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(153) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(154);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_153_to_154();
                                break;
                            case 154:
                                if (resource == null)
                                    frm.Texto = "Updating database version 154 to 155...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(154) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(155);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_154_to_155();
                                break;
                            case 155:
                                if (resource == null)
                                    frm.Texto = "Updating database version 155 to 156...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(155) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(156);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_155_to_156();
                                break;
                            case 156:
                                if (resource == null)
                                    frm.Texto = "Updating database version 156 to 157...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(156) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(157);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_156_to_157();
                                break;
                            case 157:
                                if (resource == null)
                                    frm.Texto = "Updating database version 157 to 158...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(157) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(158);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_157_to_158();
                                break;
                            case 158:
                                if (resource == null)
                                    frm.Texto = "Updating database version 158 to 159...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(158) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(159);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_158_to_159();
                                break;
                            case 159:
                                if (resource == null)
                                    frm.Texto = "Updating database version 159 to 160...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(159) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(160);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_159_to_160();
                                break;
                            case 160:
                                if (resource == null)
                                    frm.Texto = "Updating database version 160 to 161...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(160) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(161);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_160_to_161();
                                break;
                            case 161:
                                if (resource == null)
                                    frm.Texto = "Updating database version 161 to 162...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(161) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(162);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_161_to_162();
                                break;
                            case 162:
                                if (resource == null)
                                    frm.Texto = "Updating database version 162 to 163...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(162) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(163);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_162_to_163();
                                break;
                            case 163:
                                if (resource == null)
                                    frm.Texto = "Updating database version 163 to 164...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(163) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(164);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_163_to_164();
                                break;
                            case 164:
                                if (resource == null)
                                    frm.Texto = "Updating database version 164 to 165...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(164) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(165);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_164_to_165();
                                break;
                            case 165:
                                if (resource == null)
                                    frm.Texto = "Updating database version 165 to 166...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(165) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(166);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_165_to_166();
                                break;
                            case 166:
                                if (resource == null)
                                    frm.Texto = "Updating database version 166 to 167...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(166) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(167);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_166_to_167();
                                break;
                            case 167:
                                if (resource == null)
                                    frm.Texto = "Updating database version 167 to 168...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(167) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(168);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_167_to_168();
                                break;
                            case 168:
                                if (resource == null)
                                    frm.Texto = "Updating database version 168 to 169...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(168) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(169);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_168_to_169();
                                break;
                            case 169:
                                if (resource == null)
                                    frm.Texto = "Updating database version 169 to 170...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(169) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(170);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_169_to_170();
                                break;
                            case 170:
                                if (resource == null)
                                    frm.Texto = "Updating database version 170 to 171...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(170) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(171);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_170_to_171();
                                break;
                            case 171:
                                if (resource == null)
                                    frm.Texto = "Updating database version 171 to 172...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(171) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(172);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_171_to_172();
                                break;
                            case 172:
                                if (resource == null)
                                    frm.Texto = "Updating database version 172 to 173...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(172) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(173);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_172_to_173();
                                break;
                            // Highest step with a case. An installed version above 174 makes the
                            // loop visit values with no case, run nothing for them, and still
                            // store that version.
                            case 173:
                                if (resource == null)
                                    frm.Texto = "Updating database version 173 to 174...";
                                else
                                {
                                    mensaje = resource.GetString("ActualizandoDB");
                                    int first = mensaje.IndexOf('*');
                                    int last = mensaje.LastIndexOf('*');
                                    mensaje = mensaje.Substring(0, first) + Convert.ToString(173) + mensaje.Substring(first + 1, last - first - 1) + Convert.ToString(174);
                                    frm.Texto = mensaje;
                                }
                                cambios = ChangesDB.GetChanges_173_to_174();
                                break;
                        }
                        // An empty script is skipped rather than sent. Every non-empty script is
                        // passed to the transactional overload, so it is bound to transaccion.
                        if (!string.IsNullOrEmpty(cambios))
                            AccesoDatosGenerico.EjecutaNonQuery(transaccion, cambios.ToString());  
                    }
                }
                // Written only after every step has run, so a failing step leaves the stored
                // version unchanged once the rollback happens.
                UpgradeVersionDB(transaccion, versiondll);
                // Logged inside the same transaction as the changes, so the success row exists
                // only if the commit succeeds.
                RegistraActualizacion(transaccion, versiondb, versiondll, true);
                // Makes the changes, the new version and the log row permanent together. From this
                // point the database and the installed version match.
                transaccion.Commit();
                // Cleared so that, if anything below throws, the catch never tries to roll back a
                // transaction that has already been committed.
                transaccion = null;
                eCorrecto = RESULT.CORRECT;
                // Releases the message loop in UpgradeDatabase, which then runs the ini check and
                // clears the flag. This is the only place the worker sets fin.
                fin = true;
            }
            catch (Exception e)
            {
                // transaccion is null if the failure happened before BeginTransaction or after the
                // commit, so the rollback runs only for a transaction still in progress.
                if (transaccion != null)
                {
                    // Undoes every step script, the version write and the success log row that ran
                    // so far. The backup made before the transaction is not affected. After a lost
                    // connection the server has already undone them and Rollback throws; that is
                    // ignored so that the failure below is still recorded and shown.
                    try
                    {
                        transaccion.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                    transaccion = null;
                }
                eCorrecto = RESULT.INCORRECT;
                // transaccion is always null at this point, so the failure row goes through the
                // non-transactional path and stays in the table despite the rollback.
                RegistraActualizacion(transaccion, versiondb, versiondll, false);
                // Clears the flag on the failure path. On success, the flag is cleared later by
                // UpgradeDatabase instead. With the server still out of reach this throws; that is
                // ignored, as an exception leaving this thread would end the process, and
                // UpgradeDatabase clears the flag again.
                try
                {
                    FinActualizando();
                }
                catch (Exception)
                {
                }
                if (resource == null)
                {
                    mensaje = "Error updating database" + "\n" + e.Message;
                }
                else
                {
                    mensaje = resource.GetString("ErrorAlActualizarDB") + "\n" + e.Message;
                }
                // The error goes to the progress window instead of a message box. fin stays false,
                // so UpgradeDatabase keeps waiting until that window is closed.
                frm.Texto = mensaje;
                frm.Stopped = true;
            }
        }

        /// <summary>
        /// Actualiza la versión de la BD.
        /// </summary>
        /// <param name="transaccion_"></param>
        /// <param name="nuevaversion_"></param>
        private static void UpgradeVersionDB(IDbTransaction transaccion, int nuevaversion_)
        {
            // Only row 1 of sys_version holds the version, the same row that GetVersionDB and the
            // flag code use. The value is an int, so the concatenated SQL contains only digits.
            string sql = "UPDATE sys_version SET Version = " + nuevaversion_ + " WHERE Id=1";
            AccesoDatosGenerico.EjecutaNonQuery(transaccion, sql);
        }

        /// <summary>
        /// Registra en la tabla de actualizaciones el proceso de actualización de la BD.
        /// </summary>
        /// <param name="transaccion_"></param>
        /// <param name="versionanterior_"></param>
        /// <param name="versionnueva_"></param>
        /// <param name="resultado_"></param>
        private static void RegistraActualizacion(IDbTransaction transaccion, int versionanterior, int versionnueva, bool resultado)
        {
            // Every exception is swallowed, so a failure to log can neither undo a successful
            // upgrade nor replace the original error on the failure path.
            try
            {
                // For example, versions 120 and 123 give the description "VERSION 120 TO 123".
                string version = "VERSION " + versionanterior + " TO " + versionnueva;
                // Convert.ToInt32 turns true into 1 and false into 0, so the Ok column gets 1 for
                // a success and 0 for a failure.
                string sql = "INSERT INTO sys_registra_version (Descripcion, Ok) VALUES ('" + version + "', " + Convert.ToInt32(resultado) + ");";
                // With a transaction, the row is committed or rolled back with the upgrade.
                // Without one, it is written on its own, which is how a failure row survives the
                // rollback.
                if (transaccion != null)
                {
                    AccesoDatosGenerico.EjecutaNonQuery(transaccion, sql);
                }
                else
                {
                    AccesoDatosGenerico.EjecutaNonQuery(sql);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Realiza la comprobación de si la BD tiene la marca que la identifica como BD LANLAREL.
        /// </summary>
        /// <param name="cadenaconexion_"></param>
        /// <param name="baseDatos_"></param>
        /// <returns></returns>
        private static bool GetMarcaDFSDB(string cadenaconexion_, string baseDatos_)
        {
            int numero;
            bool marca = false;
            // The schema name is placed inside quoted SQL literals, so it is escaped first.
            string baseDatos = MySqlHelper.EscapeString(baseDatos_);
            // Counts matching rows in information_schema for three columns: IdArticulo and
            // MinutosCaducidad in dat_articulo, and Version in sys_version, all in the connected
            // schema. Each column matches at most one row, so the count ranges from 0 to 3.
            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT count(*) " +
                                                                              "FROM information_schema.`COLUMNS` " +
                                                                              "WHERE " +
                                                                              "(`TABLE_SCHEMA` = '" + baseDatos + "' " +
                                                                                "AND `TABLE_NAME` = 'dat_articulo' " +
                                                                                "AND (`COLUMN_NAME` = 'IdArticulo' " +
                                                                                     "OR `COLUMN_NAME` = 'MinutosCaducidad') " +
                                                                              ") OR (`TABLE_SCHEMA` = '" + baseDatos + "' " +
                                                                                    "AND `TABLE_NAME` = 'sys_version' " +
                                                                                    "AND `COLUMN_NAME` = 'Version')")), out numero);

            // All three columns must exist. For example, a schema lacking MinutosCaducidad counts
            // 2 and is rejected.
            if (numero > 2)
            {                
                marca = true;
            }
            return marca;
        }

        /// <summary>
        /// Comprueba si la BD está en proceso de actualizándose por otro programa.
        /// </summary>
        /// <param name="cadenaconexion_"></param>
        /// <param name="baseDatos_"></param>
        /// <returns></returns>
        private static bool FlagActualizandoBD(string cadenaconexion_, string baseDatos_)
        {
            int numero;
            int valor = 0;
            bool actualizando = false;

            //Comprobamos que exista el campo Actualizando en la tabla sys_version
            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT count(*) " +
                                                                              "FROM information_schema.`COLUMNS` " +
                                                                              "WHERE " +
                                                                              "(`TABLE_SCHEMA` = '" + MySqlHelper.EscapeString(baseDatos_) + "' " +
                                                                                "AND `TABLE_NAME` = 'sys_version' " +
                                                                                "AND `COLUMN_NAME` = 'Actualizando')")), out numero);
            // The column is read only if it exists. Reading a missing column would fail, so its
            // absence is handled by adding it instead.
            if (numero >= 1)
            {
                // A NULL or non-numeric value parses as 0 and counts as "not updating".
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT Actualizando from sys_version WHERE Id = 1")), out valor);

                // Only the exact value 1 means another program holds the flag. Any other number
                // lets this call take it.
                if (valor == 1)
                {
                    actualizando = true;
                }
            }
            else
            {
                // Adds the column with default 0 to schemas that lack it, so the UPDATE below has
                // a column to set. The change stays in the table even if the later marker check
                // rejects the database.
                AccesoDatosGenerico.EjecutaNonQuery("ALTER table sys_version ADD Actualizando tinyint(1) default '0';");
            }

            // Runs both when the flag was 0 and when the column was just added. The return value
            // false therefore means that this call now holds the flag.
            if (!actualizando)
            {
                // Claims the flag on row 1 outside any transaction, so other processes see it at
                // once. Only FinActualizando resets it.
                AccesoDatosGenerico.EjecutaNonQuery("UPDATE sys_version SET Actualizando = 1 WHERE Id = 1;");
            }
            return actualizando;
        }

        /// <summary>
        /// Finaliza el procedimiento de actualización de la BD.
        /// </summary>
        private static void FinActualizando()
        {
            // Runs without a transaction, so the reset takes effect whether or not an upgrade
            // transaction was rolled back.
            AccesoDatosGenerico.EjecutaNonQuery("UPDATE sys_version SET Actualizando = 0 WHERE Id = 1;");
            // Tells the catch in UpgradeDatabase that the flag no longer needs releasing.
            actualizandoBD = false;
        }

        /// <summary>
        /// Gestiona el evento de cierre del formulario que muestra todos las fases de la actualizacion.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window always ends the wait loop in UpgradeDatabase, whether the worker
            // succeeded, failed or is still running.
            fin = true;
        }

        /// <summary>
        /// Comprueba que la configuración de MySQL tiene el tamaño de paquete permitido adecuado
        /// y si no es así la actualiza.
        /// </summary>
        private static bool ActualizaMaxAllowedPacket()
        {
            // Becomes true as soon as either section is rewritten. The caller uses it to decide
            // whether to restart the service.
            bool modificado = false;
            try
            {
                cIniArray miIni = new cIniArray();
                // Joined by plain concatenation, so the path is only right if the Location value
                // ends with a separator. An empty location leaves just the file name, which is
                // resolved against the current directory.
                string ruta = ObtenerRutaMySQL() + sIniConfig;
                string seccion = "mysql";
                string variable = "max_allowed_packet";
                // The target is kept as text and compared as text. Any other spelling of the
                // setting, or a missing entry, counts as different.
                string valor = "8589934592";
                string valorini = string.Empty;
                // valorini is passed in empty and then replaced by what IniGet returns for the
                // [mysql] section.
                valorini = miIni.IniGet(ruta, seccion, variable, valorini);
                // An exact, case-sensitive string comparison. Only a different value leads to a
                // write, so running this repeatedly rewrites nothing once both sections already
                // hold the target.
                if (!valorini.Equals(valor))
                {
                    modificado = true;
                    //modifica el valor en el fichero ini
                    miIni.IniWrite(ruta, seccion, variable, valor);
                }
                // The [mysqld] section is checked separately from [mysql]. Either one differing is
                // enough to rewrite that section and report a change.
                seccion = "mysqld";
                valorini = string.Empty;
                valorini = miIni.IniGet(ruta, seccion, variable, valorini);
                if (!valorini.Equals(valor))
                {
                    modificado = true;
                    //modifica el valor en el fichero ini
                    miIni.IniWrite(ruta, seccion, variable, valor);
                }
            }
            catch (Exception e)
            {
                // Passes the exception on to UpgradeDatabase, whose catch releases the flag and
                // shows the message.
                throw e;
            }
            // False means the file already held the target in both sections, so no restart is
            // needed.
            return modificado;
        }

        /// <summary>
        /// Obtiene la ruta de instalación de MySQL.
        /// </summary>
        /// <returns></returns>
        private static string ObtenerRutaMySQL()
        {
            // Stays empty when neither registry key exists, which leaves ActualizaMaxAllowedPacket
            // with a bare file name.
            string ruta = string.Empty;
            // Looks first in the registry view this process sees by default. A key that exists but
            // has no Location value makes ToString throw, and the exception reaches
            // UpgradeDatabase.
            RegistryKey k = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MySQL AB\MySQL Server 5.0\");
            if (k != null)
            {
                ruta = k.GetValue("Location").ToString();
            }
            else
            {
                // Second attempt under the WOW6432Node branch, where 32-bit software keeps its
                // keys on 64-bit Windows.
                k = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432node\MySQL AB\MySQL Server 5.0\");
                if (k != null)
                {
                    ruta = k.GetValue("Location").ToString();
                }
            }
            // Returned exactly as stored in the registry, with no trailing separator added and no
            // check that the folder exists.
            return ruta;
        }
    }
}
