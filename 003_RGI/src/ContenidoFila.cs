/*
 * Una fila de venta (cabecera+línea de dat_ticket_*) o de fin de día (dat_fin_de_dia) tal como la
 * recorre la exportación: los datos que la identifican, la clave que agrupa las filas de un mismo
 * ticket o fin de día, y el estado que la exportación va marcando (cabecera/total, error, fichero
 * y carpeta FTP local de destino).
 */
using System;
using System.Data;

namespace RGI
{
    public class ContenidoFila
    {
        public string idTicket;
        public string infoNumTicket;
        public int idEmpresa;
        public int idTienda;
        public int idBalanzaMaestra;
        public int idBalanzaEsclava;
        public int tipoVenta;
        /// <summary>T ticket, E etiqueta (columna Tipo de la cabecera), con la regla del fin de día: "E" es
        /// etiqueta, lo demás ticket.</summary>
        public string tipoTicketEtiqueta;
        /// <summary>Igual para todas las líneas de un ticket: empresa, tienda, balanzas, tipo de venta e id.</summary>
        public string claveTicket;
        public string claveTicketMostrar;

        public bool EsLineaCabecera;
        public bool HayError;
        public bool ExportadoAFichero;
        public string NombreFicheroExportacion = string.Empty;
        public int IdCarpetaFtpLocal;

        public ContenidoFila(DataRow fila)
        {
            idTicket = Texto(fila, "IdTicket");
            infoNumTicket = Texto(fila, "NumTicket");
            idEmpresa = Entero(fila, "IdEmpresa");
            idTienda = Entero(fila, "IdTienda");
            idBalanzaMaestra = Entero(fila, "IdBalanzaMaestra");
            idBalanzaEsclava = Entero(fila, "IdBalanzaEsclava");
            tipoVenta = Entero(fila, "TipoVenta");
            tipoTicketEtiqueta = Texto(fila, "Tipo") == "E" ? "E" : "T";
            claveTicket = idEmpresa + "-" + idTienda + "-" + idBalanzaMaestra + "-" + idBalanzaEsclava + "-" + tipoVenta + "-" + idTicket;
            claveTicketMostrar = idTienda + "/" + idBalanzaMaestra + "/" + infoNumTicket;
        }

        internal static string Texto(DataRow fila, string columna)
        {
            return fila.Table.Columns.Contains(columna) && fila[columna] != DBNull.Value ? Convert.ToString(fila[columna]) : string.Empty;
        }

        internal static int Entero(DataRow fila, string columna)
        {
            int valor;
            int.TryParse(Texto(fila, columna), out valor);
            return valor;
        }
    }

    public class ContenidoFilaFinDia
    {
        public string infoNumFinDia;
        /// <summary>Igual para todas las filas (artículos) de un fin de día.</summary>
        public string claveFinDia;
        public string claveFinDiaMostrar;

        public bool EsLineaTotal;
        public bool HayError;
        public string NombreFicheroExportacion = string.Empty;
        public int IdCarpetaFtpLocal;

        public ContenidoFilaFinDia(DataRow fila)
        {
            infoNumFinDia = ContenidoFila.Texto(fila, "NumFinDeDia");
            int idTienda = ContenidoFila.Entero(fila, "IdTienda"), idBalanza = ContenidoFila.Entero(fila, "IdBalanzaMaestra");
            claveFinDia = ContenidoFila.Entero(fila, "IdEmpresa") + "-" + idTienda + "-" + idBalanza + "-" + ContenidoFila.Texto(fila, "IdFinDeDia");
            claveFinDiaMostrar = idTienda + "/" + idBalanza + "/" + infoNumFinDia;
        }
    }
}
