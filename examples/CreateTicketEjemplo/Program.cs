/*
 * Example of CreateTicket: loads a receipt layout (DefineFormat XML), fills the Head, Detail,
 * FormaPago and Iva tables of a sale, renders the ticket bitmap and saves it as PNG.
 *   mono CreateTicketEjemplo.exe [layout.xml] [ticket.png]
 * Without a layout file, a sample layout (title, ticket number, a line per article, VAT and
 * payment breakdowns, EAN-13 and QR codes) is saved first under that name and then loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CreateTicket;

namespace CreateTicketEjemplo
{
    static class Program
    {
        /// <summary>
        /// Returns 0 when the PNG is written and 1 when the ticket produced no image. Missing
        /// arguments fall back to the two file names in the working directory.
        /// </summary>
        static int Main(string[] args)
        {
            string rutaFormato = args.Length > 0 ? args[0] : "ticket_ejemplo.xml";
            string rutaPng = args.Length > 1 ? args[1] : "ticket_ejemplo.png";

            // An existing layout file is never overwritten; the sample is written only when the
            // path does not exist, and is then loaded like any other layout.
            if (!File.Exists(rutaFormato))
            {
                GuardarFormatoEjemplo(rutaFormato);
                Console.WriteLine("Formato de ejemplo guardado en " + rutaFormato);
            }

            Ticket ticket = new Ticket(rutaFormato, DatosVenta(), false, string.Empty, false, string.Empty,
                "Kg", "Tara", "Tara prog.", "Neto", "Entrada manual", "uds", "% IVA", "% RE",
                false, false, false, null);
            // A null image is the only failure checked here; nothing is saved in that case.
            if (ticket.imagenTicket == null)
            {
                Console.Error.WriteLine("No se ha podido generar el ticket de " + rutaFormato);
                return 1;
            }
            ticket.imagenTicket.Save(rutaPng, ImageFormat.Png);
            Console.WriteLine("Ticket de " + ticket.imagenTicket.Width + "x" + ticket.imagenTicket.Height + " guardado en " + rutaPng);
            return 0;
        }

        /// <summary>Una venta: cabecera, dos líneas, dos formas de pago y dos tipos de IVA</summary>
        static DataSet DatosVenta()
        {
            // Each Rows.Add is positional, so its values must follow the order in which that
            // table's columns were added.
            DataSet ds = new DataSet();
            DataTable head = ds.Tables.Add("Head");
            head.Columns.Add("Tipo", typeof(string));
            head.Columns.Add("TipoVenta", typeof(int));
            head.Columns.Add("NumTicket", typeof(string));
            head.Columns.Add("Fecha", typeof(DateTime));
            head.Columns.Add("CodigoTicket", typeof(string));
            head.Rows.Add("T", 2, "1042", new DateTime(2024, 3, 15, 10, 30, 0), "2100001042004");

            DataTable detalle = ds.Tables.Add("Detail");
            foreach (string c in new[] { "Descripcion", "EstadoLinea", "Tara", "TaraPreprogramada", "EntradaManual",
                                         "Comportamiento", "IdClase", "IdElemAsociado" })
                detalle.Columns.Add(c, typeof(string));
            detalle.Columns.Add("Peso", typeof(decimal));
            detalle.Columns.Add("Precio", typeof(decimal));
            detalle.Columns.Add("Importe", typeof(decimal));
            // Amounts are weight times price: 1.250 × 2.40 = 3.00 and 2 × 1.10 = 2.20. The sale
            // totals 5.20, matching the payments 4.00 + 1.20.
            detalle.Rows.Add("Manzana golden", "0", "0", "0", "0", "1", "0", "0", 1.250m, 2.40m, 3.00m);
            detalle.Rows.Add("Pan de pueblo", "0", "0", "0", "0", "0", "0", "0", 2m, 1.10m, 2.20m);

            DataTable formaPago = ds.Tables.Add("FormaPago");
            formaPago.Columns.Add("Descripcion", typeof(string));
            formaPago.Columns.Add("Importe", typeof(decimal));
            formaPago.Rows.Add("Efectivo", 4.00m);
            formaPago.Rows.Add("Tarjeta", 1.20m);

            // Tipo, base imponible, cuota e importe de cada IVA
            DataTable iva = ds.Tables.Add("Iva");
            iva.Columns.Add("Tipo", typeof(decimal));
            iva.Columns.Add("Base", typeof(decimal));
            iva.Columns.Add("Cuota", typeof(decimal));
            iva.Columns.Add("Total", typeof(decimal));
            // Each VAT row pairs with one line. 2.12 + 0.08 = 2.20 at 4% covers the bread, and
            // 2.73 + 0.27 = 3.00 at 10% covers the apples. The quotas are 2.12 × 0.04 ≈ 0.08 and
            // 2.73 × 0.10 ≈ 0.27.
            iva.Rows.Add(4m, 2.12m, 0.08m, 2.20m);
            iva.Rows.Add(10m, 2.73m, 0.27m, 3.00m);
            return ds;
        }

        /// <summary>Guarda un formato de ticket de 400 puntos de ancho</summary>
        static void GuardarFormatoEjemplo(string ruta)
        {
            Ticket t = new Ticket();
            // NewTicket comes before the section fields are set, so the values below are written
            // onto the sections it provides.
            t.NewTicket();
            t.path = ruta;
            t.ANCHO = 400;
            t.totalWidth = 400;
            t.tipo = Ticket.Tipo.Ticket;
            t.cabecera.visible = true;
            t.cabecera.height = 80;
            t.detalle.visible = true;
            // Detail height 22 leaves room for its 20-point-high fields.
            t.detalle.height = 22;
            t.pie.visible = true;
            // The footer height 330 must hold its lowest element: the QR code at y 200 with height
            // 100 ends at 300.
            t.pie.height = 330;

            t.cabecera.AddItem(Texto(Elemento.TIPO.TEXTO, "FRUTAS Y PAN", 0, 4, 400, 30, 16, StringAlignment.Center));
            t.cabecera.AddItem(Texto(Elemento.TIPO.CAMPO, "NumTicket", 4, 40, 200, 20, 10, StringAlignment.Near));
            t.cabecera.AddItem(Linea(4, 70, 392));

            t.detalle.AddItem(Texto(Elemento.TIPO.CAMPO, "Descripcion", 4, 0, 260, 20, 10, StringAlignment.Near));
            // Right-aligned from x 270 with width 126, the amount ends at 396, leaving the same
            // 4-point margin as the description on the left. Format "0.00" prints 3.00m as "3.00".
            Elemento importe = Texto(Elemento.TIPO.CAMPO, "Importe", 270, 0, 126, 20, 10, StringAlignment.Far);
            importe.format = "0.00";
            t.detalle.AddItem(importe);

            t.pie.AddItem(Linea(4, 2, 392));
            Elemento iva = Texto(Elemento.TIPO.DESGLOSEIVA, "IVA", 4, 8, 392, 40, 9, StringAlignment.Near);
            iva.nombreCampo = "0";
            t.pie.AddItem(iva);
            t.pie.AddItem(Texto(Elemento.TIPO.FORMASPAGO, "FormaPago", 4, 56, 392, 40, 9, StringAlignment.Near));
            Elemento ean = Texto(Elemento.TIPO.CODIGOBARRAS, "CodigoTicket", 100, 110, 200, 80, 9, StringAlignment.Near);
            ean.TipoCodigoBarras = Elemento.TIPO_CODIGO_BARRAS.EAN_13;
            t.pie.AddItem(ean);
            Elemento qr = Texto(Elemento.TIPO.CODIGOBARRAS, "NumTicket", 150, 200, 100, 100, 9, StringAlignment.Near);
            qr.TipoCodigoBarras = Elemento.TIPO_CODIGO_BARRAS.QR_CODE;
            qr.MagnificacionCodBar = 3;
            t.pie.AddItem(qr);

            // Writes the layout to t.path, the same path Main then passes to the rendering
            // constructor.
            t.SaveTicket();
        }

        static Elemento Texto(Elemento.TIPO tipo, string texto, int x, int y, int ancho, int alto, int tamFuente, StringAlignment alineacion)
        {
            // texto and nombreCampo both get the same string, so this one helper serves fixed text
            // ("FRUTAS Y PAN") and field elements ("NumTicket"). Both font pairs get the same font
            // and size.
            Elemento e = new Elemento();
            e.tipo = tipo;
            e.texto = texto;
            e.nombreCampo = texto;
            e.fontName = "DejaVu Sans";
            e.fontName2 = e.fontName;
            e.fontSize = tamFuente;
            e.fontSize2 = tamFuente;
            e.alignment = alineacion;
            e.x = x; e.y = y; e.width = ancho; e.height = alto;
            return e;
        }

        /// <summary>Línea horizontal: en una línea, width y height son el punto final</summary>
        static Elemento Linea(int x, int y, int ancho)
        {
            // width is x + ancho and height is y, so Linea(4, 70, 392) runs from (4,70) to
            // (396,70), a horizontal line spanning the same 4-to-396 band as the text fields.
            Elemento e = Texto(Elemento.TIPO.LINEA, string.Empty, x, y, x + ancho, y, 10, StringAlignment.Near);
            e.penWidht = 1;
            return e;
        }
    }
}
