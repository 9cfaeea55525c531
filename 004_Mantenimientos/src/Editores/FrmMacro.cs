/*
 * Editor of a macro (dat_macro): code, name, key, key combination and password; changes are queued
 * in dat_macro_t_b. Its static helpers keep the scales' macro groups in step: a macro that enters
 * or leaves a group (dat_macro_inter) is queued for every scale of that group, a group given to or
 * taken from a scale queues all its macros for that scale, and the scale's IdGrupoMacros is saved.
 */
using System;
using System.Data;
using System.Data.Common;
using GarbeLor;

namespace Mantenimientos
{
    public class FrmMacro : EditorTabla
    {
        public FrmMacro()
            : base()
        {
            InitializeComponent();
        }

        public FrmMacro(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tablaEnvio = "dat_macro_t_b";
            AgregarCampo("IdMacro", "Numero", true, true);
            AgregarCampo("NombreMacro", "Texto", true, false);
            AgregarCampo("Tecla", "Texto", false, false);
            AgregarCampo("Combinacion", "Texto", false, false);
            AgregarCampo("Password", "Texto", false, false);
            Name = "FrmMacro";
        }

        private const string COLA_MACRO = "INSERT INTO dat_macro_t_b (IdMacro, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) ";
        private const string DUPLICADO = " ON DUPLICATE KEY UPDATE Operacion = VALUES(Operacion), Modificado = VALUES(Modificado), Usuario = VALUES(Usuario);";

        /// <summary>Deja la macro en la cola de cada balanza que tiene asignado el grupo.</summary>
        public static void MarcarMacroEnGrupoModificada(int idMacro, int idGrupo, char operacion)
        {
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, COLA_MACRO +
                "SELECT ?IdMacro, IdEmpresa, IdTienda, IdBalanza, 1, ?Operacion, ?Usuario FROM dat_balanza WHERE IdEmpresa = ?IdEmpresa AND IdGrupoMacros = ?IdGrupo" + DUPLICADO);
            AccesoDatosGenerico.AddParametro(cmd, "IdMacro", idMacro);
            AccesoDatosGenerico.AddParametro(cmd, "Operacion", operacion.ToString());
            AccesoDatosGenerico.AddParametro(cmd, "Usuario", Globales.UsuarioActual.NombreUsuario);
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", Globales.IdEmpresa);
            AccesoDatosGenerico.AddParametro(cmd, "IdGrupo", idGrupo);
            cmd.ExecuteNonQuery();
        }

        /// <summary>Deja en la cola de la balanza todas las macros del grupo.</summary>
        public static void MacarGrupoMacroModificado(int idEmpresa, int idTienda, int idBalanza, int idGrupo, char operacion)
        {
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, COLA_MACRO +
                "SELECT IdMacro, IdEmpresa, ?IdTienda, ?IdBalanza, 1, ?Operacion, ?Usuario FROM dat_macro_inter WHERE IdEmpresa = ?IdEmpresa AND IdGrupo = ?IdGrupo" + DUPLICADO);
            AccesoDatosGenerico.AddParametro(cmd, "IdTienda", idTienda);
            AccesoDatosGenerico.AddParametro(cmd, "IdBalanza", idBalanza);
            AccesoDatosGenerico.AddParametro(cmd, "Operacion", operacion.ToString());
            AccesoDatosGenerico.AddParametro(cmd, "Usuario", Globales.UsuarioActual.NombreUsuario);
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", idEmpresa);
            AccesoDatosGenerico.AddParametro(cmd, "IdGrupo", idGrupo);
            cmd.ExecuteNonQuery();
        }

        /// <summary>Guarda el grupo de macros de la balanza ("null" lo quita).</summary>
        public static void CambiarGrupoMacroBalanza(int idEmpresa, int idTienda, int idBalanza, string idGrupo)
        {
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection,
                "UPDATE dat_balanza SET IdGrupoMacros = ?IdGrupo WHERE IdEmpresa = ?IdEmpresa AND IdTienda = ?IdTienda AND IdBalanza = ?IdBalanza");
            AccesoDatosGenerico.AddParametro(cmd, "IdGrupo", idGrupo == "null" ? (object)DBNull.Value : Convert.ToInt32(idGrupo));
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", idEmpresa);
            AccesoDatosGenerico.AddParametro(cmd, "IdTienda", idTienda);
            AccesoDatosGenerico.AddParametro(cmd, "IdBalanza", idBalanza);
            cmd.ExecuteNonQuery();
        }
    }
}
