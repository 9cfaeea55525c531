/*
 * These tests build ticket formats in code, save them as temporary XML, and render them through
 * the Ticket constructor with a sale held in a DataSet. Formato lays out the header, detail and
 * footer at fixed pixel positions, and Venta supplies the Head, Detail, FormaPago and Iva tables.
 * Pintar saves a format and then draws it. HayTinta probes rectangles of the resulting bitmap for
 * dark pixels, so each check depends on the exact coordinates Formato sets. Tests that need a
 * growing layout switch autoExtensible on and compare bitmap heights instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using CreateTicket;
using Xunit;

public class TicketTests
{
    /// <summary>
    /// texto and nombreCampo get the same string, so a CAMPO element's label also names its DataSet
    /// column. Both font pairs are set to the same font and size.
    /// </summary>
    static Elemento Elem(Elemento.TIPO tipo, string texto, int x, int y, int w, int h, StringAlignment al = StringAlignment.Near)
    {
        Elemento e = new Elemento();
        e.tipo = tipo; e.texto = texto; e.nombreCampo = texto;
        e.fontName = e.fontName2 = "DejaVu Sans";
        e.fontSize = e.fontSize2 = 10;
        e.alignment = al;
        e.x = x; e.y = y; e.width = w; e.height = h;
        return e;
    }

    /// <summary>Formato de 300 de ancho: cabecera 60, detalle 22 por línea, pie 300, sin autoextender</summary>
    static Ticket Formato(string ruta)
    {
        Ticket t = new Ticket();
        // NewTicket runs first, so the settings below are not overwritten by it.
        t.NewTicket();
        t.path = ruta;
        t.ANCHO = 300;
        t.totalWidth = 300;
        t.cabecera.visible = t.detalle.visible = t.pie.visible = true;
        t.cabecera.height = 60; t.detalle.height = 22; t.pie.height = 300;
        // Autoextension is off, so every section keeps its fixed height; the pixel coordinates
        // used in the tests rely on this.
        t.cabecera.autoExtensible = t.detalle.autoExtensible = t.pie.autoExtensible = false;

        // The title box spans the full 300 px with Near alignment, so the word sits in the left
        // half. The rendering test checks the right half stays blank.
        Elemento titulo = Elem(Elemento.TIPO.TEXTO, "TICKET", 0, 4, 300, 30);
        titulo.fontStyle = 1;
        t.cabecera.AddItem(titulo);
        t.cabecera.AddItem(Elem(Elemento.TIPO.CAMPO, "NumTicket", 200, 36, 96, 20, StringAlignment.Far));
        t.detalle.AddItem(Elem(Elemento.TIPO.CAMPO, "Descripcion", 4, 0, 200, 20));
        Elemento importe = Elem(Elemento.TIPO.CAMPO, "Importe", 210, 0, 86, 20, StringAlignment.Far);
        importe.format = "0.00";
        t.detalle.AddItem(importe);
        Elemento linea = Elem(Elemento.TIPO.LINEA, string.Empty, 4, 2, 296, 2);
        linea.penWidht = 1;
        t.pie.AddItem(linea);
        // This is footer element 1, after the line; AltoConIva reaches it as t.pie[1].
        Elemento iva = Elem(Elemento.TIPO.DESGLOSEIVA, "0", 4, 8, 292, 40);
        t.pie.AddItem(iva);
        Elemento pago = Elem(Elemento.TIPO.FORMASPAGO, "FormaPago", 4, 56, 292, 40);
        t.pie.AddItem(pago);
        // Venta gives CodigoTicket 12 digits, the EAN-13 data length before its check digit.
        Elemento ean = Elem(Elemento.TIPO.CODIGOBARRAS, "CodigoTicket", 50, 100, 200, 80);
        ean.TipoCodigoBarras = Elemento.TIPO_CODIGO_BARRAS.EAN_13;
        t.pie.AddItem(ean);
        Elemento qr = Elem(Elemento.TIPO.CODIGOBARRAS, "NumTicket", 100, 190, 100, 100);
        qr.TipoCodigoBarras = Elemento.TIPO_CODIGO_BARRAS.QR_CODE;
        qr.MagnificacionCodBar = 3;
        qr.NivelCorreccionErrores = 2;
        t.pie.AddItem(qr);
        return t;
    }

    /// <summary>
    /// The detail amounts add up: 3.00 + 2.20 = 5.20. This matches the single Efectivo payment and
    /// the Iva row, where 4.73 + 0.47 = 5.20.
    /// </summary>
    static DataSet Venta()
    {
        DataSet ds = new DataSet();
        DataTable head = ds.Tables.Add("Head");
        head.Columns.Add("Tipo"); head.Columns.Add("TipoVenta"); head.Columns.Add("NumTicket"); head.Columns.Add("CodigoTicket");
        head.Rows.Add("T", "2", "1042", "210000104200");
        DataTable det = ds.Tables.Add("Detail");
        foreach (string c in new[] { "Descripcion", "EstadoLinea", "Tara", "TaraPreprogramada", "EntradaManual", "Comportamiento", "IdClase", "IdElemAsociado" })
            det.Columns.Add(c);
        det.Columns.Add("Peso", typeof(decimal)); det.Columns.Add("Importe", typeof(decimal));
        // Values follow column order: the eight text columns first, then Peso and Importe as
        // decimals.
        det.Rows.Add("Manzana", "0", "0", "0", "0", "1", "0", "0", 1.25m, 3.00m);
        det.Rows.Add("Pan", "0", "0", "0", "0", "0", "0", "0", 2m, 2.20m);
        DataTable pago = ds.Tables.Add("FormaPago");
        pago.Columns.Add("Descripcion"); pago.Columns.Add("Importe", typeof(decimal));
        pago.Rows.Add("Efectivo", 5.20m);
        DataTable iva = ds.Tables.Add("Iva");
        foreach (string c in new[] { "Tipo", "Base", "Cuota", "Total" }) iva.Columns.Add(c, typeof(decimal));
        iva.Rows.Add(10m, 4.73m, 0.47m, 5.20m);
        return ds;
    }

    /// <summary>
    /// The scan covers columns x to x+w-1 and rows y to y+h-1, and stops at the first pixel darker
    /// than half brightness. A rectangle that reaches outside the bitmap makes GetPixel throw.
    /// </summary>
    static bool HayTinta(Bitmap b, int x, int y, int w, int h)
    {
        for (int j = y; j < y + h; j++)
            for (int i = x; i < x + w; i++)
                if (b.GetPixel(i, j).GetBrightness() < 0.5f) return true;
        return false;
    }

    static string RutaTemporal()
    {
        // A fresh GUID gives each call a file of its own, so renders never read each other's
        // format.
        return Path.Combine(Path.GetTempPath(), "ticket_" + Guid.NewGuid().ToString("N") + ".xml");
    }

    [Fact]
    public void Un_formato_guardado_y_cargado_da_los_mismos_elementos()
    {
        string ruta = RutaTemporal();
        try
        {
            Ticket original = Formato(ruta);
            original.SaveTicket();
            Ticket cargado = new Ticket();
            cargado.path = ruta;
            // LoadTicket reports success as a bool; the comparisons below are only meaningful when
            // it returns true.
            Assert.True(cargado.LoadTicket());

            Assert.Equal(original.ANCHO, cargado.ANCHO);
            Assert.Equal(original.pie.height, cargado.pie.height);
            Cabecera[] a = { original.cabecera, original.detalle, original.pie };
            Cabecera[] b = { cargado.cabecera, cargado.detalle, cargado.pie };
            for (int s = 0; s < 3; s++)
            {
                Assert.Equal(a[s].elementos.Count, b[s].elementos.Count);
                for (int i = 0; i < a[s].elementos.Count; i++)
                {
                    Elemento e = a[s][i], c = b[s][i];
                    // Each element's listed properties are compared as arrays, in order, for the
                    // same index in the same section.
                    Assert.Equal(new object[] { e.tipo, e.texto, e.nombreCampo, e.x, e.y, e.width, e.height, e.fontStyle, e.alignment, e.format, e.penWidht, e.TipoCodigoBarras, e.MagnificacionCodBar, e.prefijo },
                                 new object[] { c.tipo, c.texto, c.nombreCampo, c.x, c.y, c.width, c.height, c.fontStyle, c.alignment, c.format, c.penWidht, c.TipoCodigoBarras, c.MagnificacionCodBar, c.prefijo });
                }
            }
        }
        finally { File.Delete(ruta); }
    }

    [Fact]
    public void Un_ticket_con_datos_se_pinta_del_tamanio_del_formato_con_cada_elemento_en_su_sitio()
    {
        string ruta = RutaTemporal();
        try
        {
            Formato(ruta).SaveTicket();
            Ticket t = new Ticket(ruta, Venta(), false, "", false, "", "Kg", "Tara", "TP", "Neto", "Manual", "uds", "% IVA", "% RE", false, false, false, null);
            Bitmap b = t.imagenTicket;

            // Cabecera 60 + 1, dos líneas de detalle de 22 + 1, pie 300.
            Assert.Equal(300, b.Width);
            // The header takes 60 + 1 = 61 px. The two detail lines take 2 × 22 + 1 = 45 px, so
            // the footer starts at 106. With its 300 px, the total height is 406.
            int detalle = 61, pie = detalle + 2 * 22 + 1;
            Assert.Equal(pie + 300, b.Height);

            Assert.True(HayTinta(b, 0, 4, 150, 30));          // "TICKET", alineado a la izquierda
            Assert.False(HayTinta(b, 150, 4, 150, 30));
            Assert.True(HayTinta(b, 200, 36, 96, 20));        // NumTicket
            Assert.True(HayTinta(b, 4, detalle, 200, 20));    // Manzana
            Assert.True(HayTinta(b, 4, detalle + 22, 200, 20)); // Pan
            Assert.True(HayTinta(b, 4, pie + 2, 292, 1));     // línea
            Assert.True(HayTinta(b, 4, pie + 8, 292, 40));    // desglose de IVA
            Assert.True(HayTinta(b, 4, pie + 56, 292, 40));   // formas de pago
            Assert.True(HayTinta(b, 50, pie + 100, 200, 60)); // EAN-13
            Assert.True(HayTinta(b, 100, pie + 190, 100, 100)); // QR
            // The last 8 rows of the footer (292–299) must stay blank, because the QR box ends at
            // 290.
            Assert.False(HayTinta(b, 0, pie + 292, 300, 8));
        }
        finally { File.Delete(ruta); }
    }

    [Fact]
    public void Un_formato_sin_elementos_se_pinta_en_blanco()
    {
        string ruta = RutaTemporal();
        try
        {
            // No elements are added, so nothing in any drawn section may be dark. Only the width
            // is asserted, because the height depends on which sections NewTicket leaves visible.
            Ticket vacio = new Ticket();
            vacio.NewTicket();
            vacio.path = ruta;
            vacio.ANCHO = 200;
            vacio.cabecera.visible = vacio.pie.visible = true;
            vacio.cabecera.height = 50; vacio.pie.height = 30;
            vacio.SaveTicket();

            Ticket t = new Ticket(ruta, Venta(), false, "", false, "", "Kg", "Tara", "TP", "Neto", "Manual", "uds", "% IVA", "% RE", false, false, false, null);
            Bitmap b = t.imagenTicket;
            Assert.Equal(200, b.Width);
            Assert.False(HayTinta(b, 0, 0, b.Width, b.Height));
        }
        finally { File.Delete(ruta); }
    }

    /// <summary>
    /// The file is deleted in the finally block after the constructor has drawn imagenTicket, so
    /// the returned bitmap no longer needs it.
    /// </summary>
    static Bitmap Pintar(Ticket formato, DataSet datos)
    {
        string ruta = RutaTemporal();
        try
        {
            formato.path = ruta;
            formato.SaveTicket();
            return new Ticket(ruta, datos, false, "", false, "", "Kg", "Tara", "TP", "Neto", "Manual", "uds", "% IVA", "% RE", false, false, false, null).imagenTicket;
        }
        finally { File.Delete(ruta); }
    }

    [Fact]
    public void Un_campo_de_cabecera_con_solo_una_almohadilla_se_pinta()
    {
        Ticket t = Formato(null);
        t.cabecera.AddItem(Elem(Elemento.TIPO.CAMPO, "Vendedor", 4, 36, 96, 20));
        DataSet ds = Venta();
        ds.Tables["Head"].Columns.Add("Vendedor");
        // A Head value made of a single "#" must still produce ink in its box.
        ds.Tables["Head"].Rows[0]["Vendedor"] = "#";
        Bitmap b = Pintar(t, ds);
        Assert.True(HayTinta(b, 4, 36, 96, 20));
    }

    [Fact]
    public void Un_campo_logo_cuyo_fichero_no_existe_pinta_su_texto()
    {
        Ticket t = Formato(null);
        Elemento logo = Elem(Elemento.TIPO.CAMPO, "Logo", 4, 36, 150, 20);
        // With logo set, the field names an image file. When that file is missing, the field's
        // text is drawn in its place, which the ink check below detects.
        logo.logo = true;
        t.cabecera.AddItem(logo);
        DataSet ds = Venta();
        ds.Tables["Head"].Columns.Add("Logo");
        ds.Tables["Head"].Rows[0]["Logo"] = "logo_que_no_existe.bmp";
        Bitmap b = Pintar(t, ds);
        Assert.True(HayTinta(b, 4, 36, 150, 20));
    }

    [Fact]
    public void Un_texto_sin_marcas_de_alergenos_se_separa_en_sus_palabras()
    {
        using (Font fuente = new Font("DejaVu Sans", 10))
        {
            // With no allergen list and no '[' or ']' in the text, the words come back padded; the
            // assertion trims them and drops empty entries.
            List<Alergenos> palabras = new Ticket().TextoFormateado("Pan de trigo", fuente, fuente, '[', ']', new List<string>());
            Assert.Equal(new[] { "Pan", "de", "trigo" }, palabras.Select(p => p.Palabra.Trim()).Where(p => p != ""));
        }
    }

    /// <summary>Ticket con una línea de venta cuya trazabilidad lleva dos valores del parámetro Lote</summary>
    static int AltoConLotes(string lote1, string lote2)
    {
        Ticket t = Formato(null);
        t.detalle.autoExtensible = true;
        Elemento traza = Elem(Elemento.TIPO.TRAZABILIDAD, ": ", 4, 0, 290, 20);
        traza.autoExtensible = true;
        t.detalle.AddItem(traza);
        DataSet ds = Venta();
        // Only the Manzana line is kept, and it is linked through IdElemAsociado 5 and IdClase 1
        // to the two Lote rows added below.
        ds.Tables["Detail"].Rows.RemoveAt(1);
        ds.Tables["Detail"].Rows[0]["IdElemAsociado"] = "5";
        ds.Tables["Detail"].Rows[0]["IdClase"] = "1";
        DataTable asoc = ds.Tables.Add("ElemAsoc");
        foreach (string c in new[] { "IdElemAsociado", "IdClase", "Parametro", "ValorDatAdicional" }) asoc.Columns.Add(c);
        asoc.Rows.Add("5", "1", "Lote", lote1);
        asoc.Rows.Add("5", "1", "Lote", lote2);
        return Pintar(t, ds).Height;
    }

    [Fact]
    public void La_trazabilidad_imprime_un_lote_contenido_en_otro_lote_del_mismo_parametro()
    {
        // "12" is contained in "123", while "45" is not. Equal heights show the contained lot
        // takes the same space as the other one, so it is printed rather than merged away.
        Assert.Equal(AltoConLotes("123", "45"), AltoConLotes("123", "12"));
    }

    /// <summary>Alto del ticket con un desglose de IVA de cuatro columnas autoextensible y tantas filas</summary>
    static int AltoConIva(int filas)
    {
        Ticket t = Formato(null);
        t.pie.autoExtensible = true;
        t.pie[1].autoExtensible = true;
        DataSet ds = Venta();
        // Venta already has one Iva row, so the loop adds filas − 1 more. For example,
        // AltoConIva(3) adds two rows at 21.
        for (int i = 1; i < filas; i++)
            ds.Tables["Iva"].Rows.Add(21m, 1m, 0.21m, 1.21m);
        return Pintar(t, ds).Height;
    }

    [Fact]
    public void El_desglose_de_iva_de_cuatro_columnas_crece_una_linea_por_tipo()
    {
        using (Font fuente = new Font("DejaVu Sans", 10))
            Assert.Equal(2 * fuente.Height, AltoConIva(3) - AltoConIva(1));
    }

    [Fact]
    public void Un_qr_que_crece_en_una_caja_ancha_y_baja_desplaza_hacia_abajo_lo_de_debajo()
    {
        Ticket t = Formato(null);
        t.pie.elementos.Clear();
        t.pie.height = 200;
        // The box is 290 wide but only 30 high. A QR of 25 modules at 3 px is 75 px tall, so the
        // code overflows the box by 45 px.
        Elemento qr = Elem(Elemento.TIPO.CODIGOBARRAS, "NumTicket", 4, 10, 290, 30);
        qr.TipoCodigoBarras = Elemento.TIPO_CODIGO_BARRAS.QR_CODE;
        qr.MagnificacionCodBar = 3;
        qr.NivelCorreccionErrores = 2;
        t.pie.AddItem(qr);
        t.pie.AddItem(Elem(Elemento.TIPO.TEXTO, "FIN", 4, 50, 100, 20));
        Bitmap b = Pintar(t, Venta());
        // El código (25 módulos de 3 puntos) ocupa del 10 al 86 del pie; el texto pasa a quedar debajo.
        int pie = 61 + 2 * 22 + 1;
        // The footer starts at 61 + 45 = 106. The FIN text, placed at y = 50, must now be found
        // between 90 and 120 below the footer start, which is under the code's end at 86.
        Assert.True(HayTinta(b, 4, pie + 90, 100, 30));
    }
}
