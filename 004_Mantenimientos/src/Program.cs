/*
 * Start of the maintenance program: checks the database (FrmReAccesoBDInicial when it can't be
 * reached), upgrades it (UpgradeDB), shows the login (FrmAcceso) and then the main window
 * frmPrincipalManten with the user's start menu from sys_seg_menu and the shop/scale panel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using UpgradeDB;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Mantenimientos.Tests")]

namespace Mantenimientos
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Directory.SetCurrentDirectory(Application.StartupPath);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!ComprobarBaseDatos())
                return;

            FrmAcceso frmAcceso = new FrmAcceso();
            if (frmAcceso.ShowDialog() != DialogResult.OK)
                return;

            Application.Run(CrearVentanaPrincipal());
        }

        /// <summary>
        /// Conecta con la base de datos de la configuración (o la que elija el usuario en
        /// FrmReAccesoBDInicial si no se puede) y la actualiza a la versión del programa.
        /// </summary>
        internal static bool ComprobarBaseDatos()
        {
            try
            {
                AccesoDatosGenerico.Connection = AccesoDatosGenerico.CreateConnection(null);
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                if (new FrmReAccesoBDInicial(false).ShowDialog() != DialogResult.OK)
                    return false;
            }

            bool cambioConfiguracion = false;
            Upgrade.RESULT resultado = Upgrade.UpgradeDatabase(Globales.Config.CadenaConexion.ToString(), AccesoMensajes.GetResource(), ref cambioConfiguracion);
            if (resultado == Upgrade.RESULT.UPGRADING)
            {
                GarbeLor.CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("Actualizando"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return resultado == Upgrade.RESULT.CORRECT;
        }

        /// <summary>
        /// Ventana principal con el menú de arranque del usuario y el panel de tiendas y balanzas
        /// (la del cliente Brarito cuando DataCompany.xml lo nombra y entra su usuario).
        /// </summary>
        internal static frmPrincipalManten CrearVentanaPrincipal()
        {
            // Este PC comunica con las balanzas cuando tiene la dirección del PC de la empresa, a la
            // que responden; si no, las comunicaciones quedan como órdenes para RGI.
            Globales.PCServidor = EsDireccionDeEstePC(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection,
                "SELECT Dir_IP FROM dat_empresa WHERE IdEmpresa = " + Globales.IdEmpresa)));
            // the settings' "generate the .tx file offline" (FrmConfiguracionDFS) as last saved
            string txOffline = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "SELECT GenerarFicheroTxOffline FROM dat_configuracion_dfs")).ToLower();
            Globales.bGenerarFicheroTxOffline = txOffline == "1" || txOffline == "true";
            frmPrincipalManten frmPrincipal = Globales.EsBraritoCliente
                ? new Customers.FrmPrincipalMantenBrarito(Globales.UsuarioActual.IdMenuArranque, true)
                : new frmPrincipalManten(Globales.UsuarioActual.IdMenuArranque, true);
            frmPrincipal.CargarFormulario();
            frmPrincipal.CargarMenuDesign();
            return frmPrincipal;
        }

        private static bool EsDireccionDeEstePC(string direccion)
        {
            System.Net.IPAddress ip;
            if (!System.Net.IPAddress.TryParse(FuncionesGenerales.IPSinCeros(direccion), out ip))
                return false;
            return System.Net.IPAddress.IsLoopback(ip) || System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(n => n.GetIPProperties().UnicastAddresses).Any(u => u.Address.Equals(ip));
        }
    }
}
