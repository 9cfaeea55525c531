/*
 * Codes of the sales records that the scales send and of the line behaviours stored with the
 * tickets: record types of the sale lines (LA, LY, HV, HT, HA), the operation code of a line, its
 * state, the behaviour of the article type (dat_tipo.Comportamiento: 0 weighed, 1 by units), the
 * in-line total discount flag, the lot kind (T finished, E in progress) and the DL marker.
 */
namespace ComunicacionesBalPC.ComunicacionesL
{
    public static class REGISTRO
    {
        public const string LINEATICKET_VENTALINEAL_SS = "LA";
        public const string LINEATICKET_VENTALINEALY_SS = "LY";
        public const string LINEATICKET_VENTALINEALYTALLAS_SS = "HV";
        public const string LINEATICKET_VENTALINEALTEMPERATURA_SS = "HT";
        public const string LINEATICKET_VENTALINEALYLOTES_SS = "HA";
        /// <summary>State digit of a line sold as an estimate (broken down later).</summary>
        public const int LINEATICKET_VENTALINEAL_ESTADOLINEA_DESGLOSE = 1;

        public static class OPERACION
        {
            public const string PESADA = "0";
            public const string REPESADA = "1";
            public const string REPESADA_PLATO_OFICIAL = "2";
            public const string REPESADA_MANUAL = "3";
            public const string DEVOLUCION = "4";
            public const string REPESADA_DEVOLUCION = "5";
            public const string UNIDADES = "6";
        }
    }

    public static class BAL_LINEA
    {
        public enum COMPORTAMIENTO { PESABLE = 0, VENTA_UNIDAD = 1 }
        public enum ESTADO { NORMAL = 0, VENTAESTIMADA = 1 }
    }

    public static class BAL_TICKET
    {
        public enum DESCUENTOTOTALENLINEA { NO = 0, SI = 1 }
    }

    public static class BAL_ELEMASOCIADO
    {
        public static class TIPO_LOTE
        {
            public const string TERMINADO = "T";
        }
    }

    public enum ArticulosLP { Peso = 0, Fijo = 1 }

    public enum Marcas { DL }
}
