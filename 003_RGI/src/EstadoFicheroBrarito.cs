/*
 * Holds the counters and result state for one kind of integration file and formats them as a
 * pipe-separated summary line. Callers set the CRT record count, records read and records
 * processed, and the error count is derived from the last two.
 */
using System;

namespace RGI
{
    /// <summary>
    /// Estado del procesado de un fichero de integración
    /// </summary>
    class EstadoFicheroBrarito
    {
        #region Enumerados

        public enum ESTADO
        {
            OK = 0,
            ERROR_NUMERO_REGISTROS = 1,
            NO_PROCESADO = 2,
            CON_ERRORES = 3,
            ERROR_TIENDA = 4,
            ERROR_FECHA = 5,
            ERROR_COMUNICACION = 6
        }

        public enum TIPO
        {
            TEC = 0,
            GPO = 1,
            IMG = 2,
            CRT = 3
        }

        #endregion

        #region Atributos

        private int numRegCRT;
        private int numRegLeidos;
        private int numRegProcesados;
        private TIPO tipo;
        /// <summary>
        /// A new object reports state 2 (NO_PROCESADO) until a caller sets another state.
        /// </summary>
        private ESTADO estado = ESTADO.NO_PROCESADO;

        #endregion

        #region Propiedades

        public int NumRegCRT
        {
            get { return numRegCRT; }
            set { numRegCRT = value; }
        }

        public int NumRegLeidos
        {
            get { return numRegLeidos; }
            set { numRegLeidos = value; }
        }

        public int NumRegProcesados
        {
            get { return numRegProcesados; }
            set { numRegProcesados = value; }
        }

        public int NumRegError
        {
            // An absolute difference, so it is never negative: 5 read and 3 processed give 2, and
            // 3 read with 5 processed also give 2.
            get { return Math.Abs(numRegLeidos - numRegProcesados); }
        }

        public ESTADO Estado
        {
            get { return estado; }
            set { estado = value; }
        }

        public TIPO Tipo
        {
            get { return tipo; }
        }

        #endregion

        #region Constructor

        public EstadoFicheroBrarito(TIPO tipo_)
        {
            tipo = tipo_;
        }

        #endregion

        #region Métodos Públicos

        public override string ToString()
        {
            string formatoNumero = new string('0', 10);

            // Example: GPO, state OK, 5 read and 3 processed gives
            // 01|GPO|00|0000000005|0000000003|0000000002|. The type prints by its enum name, and
            // the state prints as two digits whose format string also supplies the following pipe.
            return "01|" + Convert.ToString(tipo) + "|"
                + Convert.ToInt16(estado).ToString("00|")
                + NumRegLeidos.ToString(formatoNumero) + "|"
                + NumRegProcesados.ToString(formatoNumero) + "|"
                + NumRegError.ToString(formatoNumero) + "|";
        }

        #endregion
    }
}
