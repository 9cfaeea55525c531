/*
 * Record builders called from the other parts of Registros and from ComunicacionesCS1000.FuncionesComunes: GL as text (the
 * logos, from GenerarGL_EnBytes), LH (one screen of a graphic advertising group: operation,
 * screen 1-10 and logo number) and PG (the simple graphic advertising of the ticket screen: one
 * record per scene with its type and three texts). Records are 130 characters; the byte forms
 * carry address "00" and group "00" like the clearing PG record of GenerarRegistrosPublicidad-
 * Grafica500Simple.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        public static List<string> GenerarGL(Balanza.TIPO_DISPLAY tipoDisplay, Balanza.TIPO_BALANZA oTipoBalanza, String sDirLogica, String sGrupo, DataRow[] drLogos, LogApp oLog)
        {
            List<string> lstRegistros = new List<string>();
            foreach (byte[] reg in GenerarGL_EnBytes(tipoDisplay, oTipoBalanza, sDirLogica, sGrupo, drLogos, oLog))
                lstRegistros.Add(Encoding.UTF8.GetString(reg));
            return lstRegistros;
        }

        /// <summary>
        /// GL records of every active logo with a bitmap, the advertising logos (TipoLogo 4)
        /// first, as GenerarRegistrosLogos orders them.
        /// </summary>
        public static List<string> GenerarGL(Balanza.TIPO_BALANZA oTipoBalanza, Balanza.TIPO_DISPLAY tipoDisplay, String sDirLogica, String sGrupo, IDbConnection oConexion, LogApp oLog)
        {
            string sBmp = oTipoBalanza == Balanza.TIPO_BALANZA.D900 ? "BmpStar" : "Bmp500";
            DataTable dtLogos = AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT * FROM dat_logos WHERE Operacion<>'B' AND Activo=1 AND " + sBmp + " IS NOT NULL").Tables[0];
            List<string> lstRegistros = new List<string>();
            DataRow[] drPublicidad = dtLogos.Select("TipoLogo = 4");
            if (drPublicidad.Length > 0 && tipoDisplay != Balanza.TIPO_DISPLAY.ALFANUMERICA)
                lstRegistros.AddRange(GenerarGL(tipoDisplay, oTipoBalanza, sDirLogica, sGrupo, drPublicidad, oLog));
            DataRow[] drResto = dtLogos.Select("TipoLogo <> 4");
            if (drResto.Length > 0)
                lstRegistros.AddRange(GenerarGL(tipoDisplay, oTipoBalanza, sDirLogica, sGrupo, drResto, oLog));
            return lstRegistros;
        }

        /// <summary>
        /// LH: address, "LH", group, operation (A, or B to delete the screen), screen (2), logo
        /// number (3), zeros to 130.
        /// </summary>
        public static List<string> GenerarLH(Balanza.TIPO_BALANZA oTipoBalanza, String sDirLogica, String sGrupo, DataRow drPantalla, IDbConnection oConexion, LogApp oLog)
        {
            string sOperacion = Convert.ToString(drPantalla["OperacionReal"]) == "B" ? "B" : "A";
            int iPantalla, iLogo = 0;
            int.TryParse(Convert.ToString(drPantalla["IdPantalla"]), out iPantalla);
            if (drPantalla.Table.Columns.Contains("IdLogo"))
                int.TryParse(Convert.ToString(drPantalla["IdLogo"]), out iLogo);
            string sRegistro = sDirLogica + "LH" + sGrupo + sOperacion + iPantalla.ToString("D2") + iLogo.ToString("D3");
            return new List<string> { FuncionesComunes.RellenarCadenaConCeros(sRegistro, 130, oLog) };
        }

        public static List<byte[]> GenerarLH_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drPantalla, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstRegistros = new List<byte[]>();
            foreach (string sRegistro in GenerarLH(oTipoBalanza, "00", "00", drPantalla, oConexion, oLog))
                lstRegistros.Add(Encoding.UTF8.GetBytes(sRegistro));
            return lstRegistros;
        }

        /// <summary>
        /// PG: "00PG00", operation A, scene (1-5), advertising type (2), the scene's three texts
        /// in 40 blank-padded characters each.
        /// </summary>
        public static List<string> GenerarPG(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drGrafico, IDbConnection oConexion, LogApp oLog)
        {
            List<string> lstRegistros = new List<string>();
            int iTipo;
            int.TryParse(Convert.ToString(drGrafico["IdTipo"]), out iTipo);
            for (int iEscena = 1; iEscena <= 5; iEscena++)
            {
                StringBuilder sb = new StringBuilder("00PG00A" + iEscena + iTipo.ToString("D2"));
                for (int iTexto = 1; iTexto <= 3; iTexto++)
                {
                    string sTexto = Convert.ToString(drGrafico["Escena" + iEscena + "Texto" + iTexto]);
                    sb.Append(FuncionesComunes.RellenarCadenaConBlancos(sTexto.Length > 40 ? sTexto.Substring(0, 40) : sTexto, 40, oLog));
                }
                lstRegistros.Add(sb.ToString());
            }
            return lstRegistros;
        }
    }
}
