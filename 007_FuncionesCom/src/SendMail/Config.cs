/*
 * E-mail alert settings: the single row of dat_avisos_email. The flags say after which
 * operations an alert is sent (Importacion/Exportacion for integration, the others for each
 * communication), OpcionesEnvio when (always, or only when a scale failed, optionally listing the
 * failed scales only), Texto is the opening of the body; the rest is the mail server and the
 * addresses.
 */
using System;
using System.Data;

namespace SendMail
{
    public class Config
    {
        /// <summary>
        /// These are the numbers stored in the OpcionesEnvio column.
        /// </summary>
        public enum OPCIONES_ENVIO { AVISO_ERROR_TOTAL = 1, AVISO_ERROR_BALANZAS = 2, AVISO_ERROR_BALANZAS_3 = 3 }

        public bool Importacion { get; set; }
        public bool Exportacion { get; set; }
        public bool EnvioModificaciones { get; set; }
        public bool RecogidaVentas { get; set; }
        public bool FinDia { get; set; }
        public bool Inicializacion { get; set; }
        public bool EnvioFicheros { get; set; }
        public OPCIONES_ENVIO OpcionesEnvio { get; set; }
        /// <summary>
        /// These defaults apply only with the parameterless constructor. The row constructor
        /// overwrites every text property.
        /// </summary>
        public string Texto { get; set; } = "";
        public string Asunto { get; set; } = "";
        public string SMTP { get; set; } = "";
        public int PortSMTP { get; set; } = 25;
        public bool SSL { get; set; }
        public string NombreUsuario { get; set; } = "";
        public string Contrasenia { get; set; } = "";
        public string Email { get; set; } = "";
        public string Destinatarios { get; set; } = "";
        public string CC { get; set; } = "";
        public string CCO { get; set; } = "";

        public Config()
        {
        }

        /// <summary>
        /// Every column is read through Valor, so a missing column or a null value never throws
        /// here.
        /// </summary>
        public Config(DataRow fila)
        {
            Importacion = Bandera(fila, "Importacion");
            Exportacion = Bandera(fila, "Exportacion");
            EnvioModificaciones = Bandera(fila, "EnvioModificaciones");
            RecogidaVentas = Bandera(fila, "RecogidaVentas");
            FinDia = Bandera(fila, "FinDia");
            Inicializacion = Bandera(fila, "Inicializacion");
            EnvioFicheros = Bandera(fila, "EnvioFicheros");
            // A missing or null column gives 0, which no member of OPCIONES_ENVIO names.
            OpcionesEnvio = (OPCIONES_ENVIO)Convert.ToInt32(Valor(fila, "OpcionesEnvio") ?? 0);
            // Convert.ToString turns the null from Valor into an empty string, so the text
            // properties are never null.
            Texto = Convert.ToString(Valor(fila, "Texto"));
            Asunto = Convert.ToString(Valor(fila, "Asunto"));
            SMTP = Convert.ToString(Valor(fila, "SMTP"));
            // A missing or null port leaves the default of 25.
            if (Valor(fila, "PortSMTP") != null) PortSMTP = Convert.ToInt32(Valor(fila, "PortSMTP"));
            SSL = Bandera(fila, "SSL");
            NombreUsuario = Convert.ToString(Valor(fila, "NombreUsuario"));
            Contrasenia = Convert.ToString(Valor(fila, "Contrasenia"));
            Email = Convert.ToString(Valor(fila, "Email"));
            Destinatarios = Convert.ToString(Valor(fila, "Destinatarios"));
            CC = Convert.ToString(Valor(fila, "CC"));
            CCO = Convert.ToString(Valor(fila, "CCO"));
        }

        private static object Valor(DataRow fila, string campo)
        {
            // Missing columns and DBNull are both turned into null, so callers check only one
            // case.
            return fila.Table.Columns.Contains(campo) && fila[campo] != DBNull.Value ? fila[campo] : null;
        }

        private static bool Bandera(DataRow fila, string campo)
        {
            object v = Valor(fila, campo);
            // Any nonzero number counts as true. A value of 1 gives true, while 0, null or a
            // missing column gives false.
            return v != null && Convert.ToInt32(v) != 0;
        }
    }
}
