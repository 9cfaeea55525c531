/*
 * Starts the editor by applying visual styles and DevExpress skins, checking two configuration
 * files and upgrading the database. It then shows the splash form and builds the main MDI form.
 * Depending on static flags of FrmPrincipal, the main form runs at once or only after a module
 * licence check; either way it first opens the file passed as the first argument, if there is one.
 * A configuration error while reading settings restarts the application.
 */
using System;
using System.Windows.Forms;
using JALNENOR;
using System.Resources;
using DevExpress.Skins;
using System.Configuration;
using UpgradeDB;
using DevExpress.UserSkins;
using Application = System.Windows.Forms.Application;

using DevExpress.XtraEditors;
using ManagementLicenses;
using JALNENOR.Traducciones;
using LN;
using BD;
using BackupConfig;
using ColorAdvertisingDesigner;

namespace JALNENOR
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Visual styles and the text rendering default must be set before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Look and feel:
            DevExpress.UserSkins.OfficeSkins.Register();
            DevExpress.UserSkins.BonusSkins.Register();
            // The skin libraries are registered, and form skins enabled, before any form is built,
            // so every form can use them.
            SkinManager.EnableFormSkins();

            try
            {
                // The application's own configuration file and the one for
                // ComunicacionesBalPCInterface.exe in the startup folder are both checked.
                BackUp.ComprobarConfig();                
                BackUp.ComprobarConfig(Application.StartupPath + "\\ComunicacionesBalPCInterface.exe.config");
                bool mensajePerd = false;

                ResourceManager manager = new ResourceManager("JALNENOR.Traducciones.MensajesNORVOVIK", typeof(MensajesNORVOVIK).Assembly);
                // The "cnnString" connection string must exist, since ToString is called on the
                // entry directly. The resource manager is passed so the upgrade can use the
                // translated messages.
                UpgradeDB.Upgrade.RESULT estadoUpgradeBD = Upgrade.UpgradeDatabase(ConfigurationManager.ConnectionStrings["cnnString"].ToString(), manager, ref mensajePerd);
                if (estadoUpgradeBD == Upgrade.RESULT.CORRECT)
                {
                    FrmIntro frmPresentation = new FrmIntro();
                    frmPresentation.Show();
                    // DoEvents lets the splash form paint before the slower construction of the
                    // main form.
                    Application.DoEvents();

                    FrmPrincipal formMDI = new FrmPrincipal(frmPresentation);

                    // These flags skip the licence check entirely.
                    if (FrmPrincipal.EsValrorex || FrmPrincipal.EsEvlanix || FrmPrincipal.EsDorretor)
                    {

                        if (args.Length > 0)
                        {
                            formMDI.Open(args[0]);
                        }
                        Application.Run(formMDI);                        
                    }
                    else
                    {
                        ModuleAccess accesorModulosLicencias  = new ModuleAccess();

                        if (FrmPrincipal.EsIndutrial)
                        {
                            // The module is queried once. The NO_ACTIVADO and ERROR states show
                            // the licence form modally and query again with false before the
                            // state is tested.
                            accesorModulosLicencias.AccederModulo("SOF_IND", true);
                            if (accesorModulosLicencias.Estado == ModuleAccess.ESTADO.NO_ACTIVADO || accesorModulosLicencias.Estado == ModuleAccess.ESTADO.ERROR)
                            {                                
                                FrmLicencias frmLicencias = new FrmLicencias();
                                frmLicencias.ShowInTaskbar = true;
                                frmLicencias.StartPosition = FormStartPosition.CenterScreen;
                                frmLicencias.ShowDialog();
                                accesorModulosLicencias.AccederModulo("SOF_IND", false);
                            }
                            // The main form runs only for the listed states; any other state lets
                            // Main return, and the application ends.
                            if (accesorModulosLicencias.Estado == ModuleAccess.ESTADO.ACTIVADO_IND || accesorModulosLicencias.Estado == ModuleAccess.ESTADO.PRUEBA || accesorModulosLicencias.Estado == ModuleAccess.ESTADO.GRATIS)
                            {
                                if (args.Length > 0)
                                {
                                    formMDI.Open(args[0]);
                                }
                                Application.Run(formMDI);
                            }
                        }
                        else
                        {
                            accesorModulosLicencias.AccederModulo("DFS_NORVOVIK", true);
                            if (accesorModulosLicencias.Estado == ModuleAccess.ESTADO.NO_ACTIVADO || accesorModulosLicencias.Estado == ModuleAccess.ESTADO.ERROR)
                            {                                
                                FrmLicencias frmLicencias = new FrmLicencias();
                                frmLicencias.ShowInTaskbar = true;
                                frmLicencias.StartPosition = FormStartPosition.CenterScreen;
                                frmLicencias.ShowDialog();
                                accesorModulosLicencias.AccederModulo("DFS_NORVOVIK", false);
                            }
                            if (accesorModulosLicencias.Estado == ModuleAccess.ESTADO.GRATIS || accesorModulosLicencias.Estado == ModuleAccess.ESTADO.PRUEBA || accesorModulosLicencias.Estado == ModuleAccess.ESTADO.ACTIVADO)
                            {
                                if (args.Length > 0)
                                {
                                    formMDI.Open(args[0]);
                                }
                                Application.Run(formMDI);
                            }
                        }
                    }
                }
                else if (estadoUpgradeBD == Upgrade.RESULT.INCORRECT)
                {
                    // A cancelled upgrade ends without a message, NO_FLAG shows a warning first,
                    // and any other result simply lets Main return.
                    Application.Exit();
                }
                else if (estadoUpgradeBD == Upgrade.RESULT.UPGRADING)
                {
                    XtraMessageBox.Show(MensajesNORVOVIK.Actualizando, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Exit();
                }
            }
            catch (ConfigurationErrorsException)
            {
                // Al instalar por primera vez, el archivo de configuracion contiene un error al intentar leer el
                // parametro clientSettingsProviderServiceUri (depende de FrmInstall). Hemos de reiniciar la aplicacion
                // para que pueda cargar el archivo de configuracion que actualiza FrmInstall, una vez instalado todo.
                Application.Restart();
            }            
        }
    }
}
