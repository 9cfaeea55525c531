/*
 * Holds process-wide settings that the other classes share: client and hardware flags, the company
 * loaded once from DataCompany.xml in the startup folder, and ids that other code reads or
 * overwrites. Examples are IdEmpresa, which the lot queries filter on, and idTiendaMono, which the
 * licence check sets.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using CommonClasses;
using ConfigCompany;

namespace CommonClasses
{
    public static class Globales
    {
        public enum Cliente
        {
            GENERAL = 0,
            ZALRENO = 1,
            ALTAREL = 2,
            BELTALIX = 3,
            BRARITO = 4,
            TORMELIA = 5,
            MITEVIA = 6,
            // Customers whose own formats RGI handles; CURRENT_CUSTOMER in RGI.exe.config holds the number.
            ACY = 7, FOLDER = 8, TORMELIA_OS = 9, Syvonia = 10, Evnoria = 11, Briravia = 12, ZALNERIX = 13,
            SYTANIA = 14, SABECOP = 15, Quarovia = 16, QUARIRO_DOCE = 17, PRIRONEX = 18, PRILATOR = 19,
            PRIDATIA = 20, LANNENEX = 21, Ixrelix = 22, BrileRix = 23, Brarito_Polonia = 24, BRINELIO = 25,
            BELTADOR = 26, ALRERIA = 27
        }

        public static bool PC_Chino = false;
        public static bool CS_1000 = false;

        public static bool CulturaPersa
        {
            // Matches the UI culture name exactly, so "fa" gives true while a regional name such
            // as "fa-IR" gives false.
            get { return (Thread.CurrentThread.CurrentUICulture.Name.Equals("fa")) ? true : false; }
        }

        public static bool EsEvlanix
        {
            // True only when a company was loaded and its lower-cased name contains the marker
            // anywhere; EsValrorex below follows the same rule.
            get { return company.Existe && !string.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("evlanix") ? true : false; }
        }

        public static bool EsValrorex
        {
            get { return company.Existe && !string.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("valrorex") ? true : false; }
        }

        public static int idTiendaMono = 1;
        public static bool exportarSeleccionadas = false;
        public static bool flgImagenesPorBalanza = false;
        public static int IdEmpresa = 1;
        /// <summary>
        /// Loaded during type initialisation, before any Es* property can be read.
        /// </summary>
        public static Company company = Company.Cargar(Application.StartupPath + "\\DataCompany.xml");
        public static string DORROREL_Valrorex = "S61ED";
        public static string RGI_Valrorex = "S61RED";
        public static string DFS_Valrorex = "S61MATE";
    }
}
