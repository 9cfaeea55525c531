using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;
using Xunit;

namespace ComunicacionesBalPC.Tests
{
    [Collection("Comunicaciones")]
    public class VentasTests
    {
        readonly Entorno entorno;
        public VentasTests(Entorno e) { entorno = e; }

        // One HV ticket of balanza 3: ticket 101, seller 1, total 4.70: article 4711, weighed,
        // 2.000 kg at 2.35, VAT 10.00 (second line empty).
        static string Ventas(string carpeta)
        {
            string hv = "HV" + "000101" + "T" + "00" + "F" + "0" + "0" + "000000470" + "0" + "00" + "00" + "000001" + "00000"
                + "004711" + "0" + "0" + "000000470" + "00" + "1000" + "002000" + "0000235" + "000"
                + new string('0', 39) + "0" + DateTime.Now.ToString("yyMMddHHmm");
            string f = Path.Combine(carpeta, "ventas_balanza3.txt");
            File.WriteAllText(f, hv + "\r\n");
            return f;
        }

        static List<Balanza> Balanza3()
        {
            return new List<Balanza> { new Balanza(1, 1, 3) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } };
        }

        object Esperar(string sql)
        {
            for (int i = 0; i < 100; i++)
            {
                object o = entorno.Valor(sql);
                if (o != null && o != DBNull.Value) return o;
                Thread.Sleep(200);
            }
            return null;
        }

        [Fact]
        // The sales are asked for (P0 ASK) by the end of day itself: RecogidaVentas asks a
        // traditional scale only once the sniffer has seen it knock, and the sniffer can't listen
        // here (raw socket), so the ticket path is run through FinDia.
        public void FinDia_VentasCierreYTotalesF9()
        {
            entorno.ArrancarBalanza(Entorno.Red + "4", 3003, Ventas(entorno.Carpeta));
            Comunicador c = new Comunicador(1, false);
            Comunicador.ResultFinDia? r = null;
            c.FinDiaFinalizado += (s, e) => r = (Comunicador.ResultFinDia)s;
            c.FinDia(Balanza3(), false);
            Assert.Single(r.Value.ListaBalanzasCorrectos);
            Assert.Equal(4.70m, Convert.ToDecimal(Esperar("SELECT ImporteTotal FROM dat_fin_de_dia WHERE IdBalanzaMaestra = 3 ORDER BY IdFinDeDia DESC LIMIT 1")));
            string ticket = " FROM dat_ticket_cabecera c JOIN {0} x ON c.IdEmpresa = x.IdEmpresa AND c.IdTienda = x.IdTienda AND c.IdBalanzaMaestra = x.IdBalanzaMaestra AND c.IdTicket = x.IdTicket WHERE c.IdBalanzaMaestra = 3 AND c.NumTicket = 101";
            Assert.Equal(4.70m, Convert.ToDecimal(Esperar(string.Format("SELECT c.ImporteTotal" + ticket, "dat_ticket_cabecera"))));
            Assert.Equal(4711, Convert.ToInt32(Esperar(string.Format("SELECT x.IdArticulo" + ticket, "dat_ticket_linea"))));
            Assert.Equal(4.70m, Convert.ToDecimal(Esperar(string.Format("SELECT x.ImporteFormaPago" + ticket, "dat_ticket_forma_pago"))));
        }
    }
}
