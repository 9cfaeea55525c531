/*
 * Starts the designer. It first sets up visual styles and DevExpress skins, then runs the database
 * upgrade on the "cnnString" connection string. Only when the upgrade returns CORRECT does it point
 * data access at the configured connection, show the main form's intro and check the licence
 * module. A deleted licence opens the licence form once and is then checked again. A demo, valid
 * or valid imported licence runs the main form, first opening a file passed as the first argument.
 * Any other licence state, an upgrade error or a finished upgrade ends the program without a
 * message loop; the finished upgrade shows a warning first.
 */
using FrmLicencias = ColorAdvertisingDesigner.FrmLicencias;
using System;
using System.Windows.Forms;
using DevExpress.UserSkins;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using System.Resources;
using System.Configuration;
using UpgradeDB;

/// <summary>
/// Main namespace of the project
/// </summary>
namespace SyvaDex
{
    static class Program
    {
        /// <summary>
        /// Main process of the program
        /// </summary>
        /// <param name="args"></param>
        [STAThread]
        static void Main(string[] args)
        {
            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Skins are registered and form skinning is enabled before the first form is built, so
            // every form picks them up.
            OfficeSkins.Register();
            BonusSkins.Register();
            SkinManager.EnableFormSkins();

            // The upgrade gets this resource manager so that its own messages come from the
            // translated message resources.
            ResourceManager rm = new ResourceManager(SyvaDex.Traducciones.MensajesPRISAVIA.ResourceManager.BaseName, typeof(SyvaDex.Traducciones.MensajesPRISAVIA).Assembly);
            Boolean updated = false;
            
            Upgrade.RESULT upgradeResult = Upgrade.UpgradeDatabase(ConfigurationManager.ConnectionStrings["cnnString"].ConnectionString, rm, ref updated);
            
            if (upgradeResult == Upgrade.RESULT.CORRECT)
            {
                // Runs only after a CORRECT result, so data access is never pointed at a database
                // the upgrade has not accepted.
                BD.AccesoDatosGenerico.ConnectionString = Configuracion.CadenaConexion;

                FrmPubliGrafica frmPrincipal = new FrmPubliGrafica();
                frmPrincipal.MostrarIntro();
                ManagementLicenses.ModuleAccess accesoModulo = new ManagementLicenses.ModuleAccess();
                accesoModulo.AccederModulo("DFS_DLD", true);

                if (accesoModulo.Estado == ManagementLicenses.ModuleAccess.ESTADO.NO_ACTIVADO || accesoModulo.Estado == ManagementLicenses.ModuleAccess.ESTADO.ERROR )
                {
                    FrmLicencias frmAux = new FrmLicencias() { ShowInTaskbar = true, StartPosition = FormStartPosition.CenterScreen };
                    frmAux.ShowDialog();
                    // Checks the module again after the licence form closes; this new state
                    // decides the branch below.
                    accesoModulo.AccederModulo("DFS_DLD", false);
                }

                // A state that is still a deleted licence after the retry does not match here and
                // falls to the else branch.
                if (accesoModulo.Estado == ManagementLicenses.ModuleAccess.ESTADO.PRUEBA ||
                    accesoModulo.Estado == ManagementLicenses.ModuleAccess.ESTADO.ACTIVADO ||
                    accesoModulo.Estado == ManagementLicenses.ModuleAccess.ESTADO.GRATIS) 
                {
                    if (args.Length != 0)
                    {
                        // Only the first argument is used, and the file is opened before the
                        // message loop starts, so the form first appears with the design already
                        // loaded.
                        frmPrincipal.Open(args[0]);
                    }

                    Application.Run(frmPrincipal);
                    
                }
                else
                {
                    frmPrincipal.FormularioVisualizado = true;
                    Application.Exit();
                }
            }
            else
            {
                if (upgradeResult == Upgrade.RESULT.INCORRECT)
                {
                    // No message loop is running, so Main returns right after this call and the
                    // process ends.
                    Application.Exit();
                }

                else if (upgradeResult == Upgrade.RESULT.UPGRADING)
                {
                    // The program closes after the upgrade, so the user has to start it again.
                    XtraMessageBox.Show(SyvaDex.Traducciones.MensajesPRISAVIA.Actualizando, SyvaDex.Traducciones.MensajesPRISAVIA.TituloMensaje, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Exit();
                }
            }
        }
    }
}
