/*
 * Sets up visual styles and DevExpress skins, then upgrades the database named by the "cnnString"
 * connection string before any form opens. Only an OK result goes further. The main form shows its
 * intro, then module access is requested and the licence state decides whether the designer runs.
 * When a machine limit is exceeded, the licences dialog opens and access is requested again. Error
 * and must-upgrade results end the program without opening the designer.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Configuration;
using ManagementLicenses;
using UpgradeDB;

namespace ColorAdvertisingDesigner
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            DevExpress.UserSkins.OfficeSkins.Register();
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();

            bool databaseUpgraded = false;

            System.Resources.ResourceManager mensajes = new System.Resources.ResourceManager(typeof(ColorAdvertisingDesigner.Traducciones.MensajesCDA));

            // Localised messages are handed to the upgrade through the resource manager.
            // databaseUpgraded is passed by ref and not read afterwards.
            switch (Upgrade.UpgradeDatabase(ConfigurationManager.ConnectionStrings["cnnString"].ConnectionString, mensajes, ref databaseUpgraded))
            {
                case Upgrade.RESULT.CORRECT:
                    FrmPrincipal f = new FrmPrincipal();
                    f.MostrarIntro();

                    ModuleAccess desdLicences = new ModuleAccess();
                    desdLicences.AccederModulo("DFS_DLD", true);

                    if ((desdLicences.Estado == ModuleAccess.ESTADO.NO_ACTIVADO) || (desdLicences.Estado == ModuleAccess.ESTADO.ERROR))
                    {
                        FrmLicencias objFrmEstadoLicencia = new FrmLicencias();

                        objFrmEstadoLicencia.ShowInTaskbar = true;
                        objFrmEstadoLicencia.StartPosition = FormStartPosition.CenterScreen;
                        objFrmEstadoLicencia.ShowDialog();

                        // Access is requested again after the dialog, so Estado reflects any
                        // change made there before the next check.
                        desdLicences.AccederModulo("DFS_DLD", false);
                    }
                                  
                    // The designer runs in the trial, free or activated state. Any other state,
                    // including one still not activated after the dialog, skips it.
                    if ((desdLicences.Estado == ModuleAccess.ESTADO.PRUEBA) || (desdLicences.Estado == ModuleAccess.ESTADO.GRATIS) || (desdLicences.Estado == ModuleAccess.ESTADO.ACTIVADO))
                    {
                        // Only the first argument is used, as the design to load; any further
                        // arguments are ignored.
                        if (args.Length >= 1)
                            f.InitialDesign = args[0];

                        System.Windows.Forms.Application.Run(f); // FrmPrincipal
                    }
                    else
                    {
                        f.FormularioVisualizado = true;
                        System.Windows.Forms.Application.Exit();
                    }
                    break;
                case Upgrade.RESULT.INCORRECT:
                    System.Windows.Forms.Application.Exit();
                    break;

                case Upgrade.RESULT.UPGRADING:
                    // The program exits right after this warning, without opening the designer.
                    DevExpress.XtraEditors.XtraMessageBox.Show(ColorAdvertisingDesigner.Traducciones.MensajesCDA.Actualizando, ColorAdvertisingDesigner.Traducciones.MensajesCDA.TituloMensaje, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    System.Windows.Forms.Application.Exit();
                    break;
            }

        }
    }
}
