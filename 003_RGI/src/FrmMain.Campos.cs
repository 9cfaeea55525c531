/*
 * Campos de FrmMain que sus propiedades y métodos usan y que ninguna otra pieza de la clase
 * declara, y los delegados con que los métodos Set* se llaman a sí mismos por Invoke desde otro hilo.
 */
namespace RGI
{
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmMain : Form
    {
        /// <summary>Se pide el cierre del programa: los bucles de importación y exportación terminan.</summary>
        internal static bool cerrarAplicacion = false;
        /// <summary>Cada cuántos registros los bucles de importación ceden el hilo (Thread.Sleep(1)).</summary>
        private static int frecuenciaSleep = 50;
        private static string nombreFicheroIntegracion = string.Empty;
        private static string pathCompletoFicheroIntegracion = string.Empty;
        private static bool esKBBorrado = false;
        private static List<GeneralIntegration.FileConfig.User> lstUsuarios = new List<GeneralIntegration.FileConfig.User>();
        private static List<string> lstLineasErrorBrarito = new List<string>();
        private static DataTable dtGrupoArticulos;

        /// <summary>El bloqueo semaforo_rgi de MySQL lo tiene esta importación (se suelta al acabar).</summary>
        private bool semaforoRgiBloqueado = false;
        /// <summary>Posición en el ciclo de seis registros de los ficheros de fin de día Mitevia.</summary>
        private int contadorMitevia = 0;
        /// <summary>Orden de parar la recogida de ventas (menú parar / cierre).</summary>
        internal static bool ordenPararExportacion = false;

        private delegate void ActualizarSetContadorExportacion();
        private delegate void ActualizarSetResultadosExportacion();
        private delegate void ActualizarSetContadorExportacionTrazabilidad();
        private delegate void ActualizarSetRegistroExportacion(string mensaje);
        private delegate void CambiarEstadoTimer(Timer timer, bool estado);
    }
}
