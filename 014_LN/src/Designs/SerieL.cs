/*
 * Defines the fixed-width record layouts for this scale model and writes or prepares data in those
 * layouts. The constructor fills the inherited layout tables. Each table maps a field name to a
 * PosTam built from a start offset and a width inside a 130-character record. GuardarTxCabeceras
 * later reads the header table and tamanioRegistro to pack label header rows from the database
 * into transfer-file records. ValidarLogo and AjustarLogo share only the size limits: the first
 * rejects images outside them, and the second resizes, dithers and reduces an image so it meets
 * them. The constructor must run before any export, because the export reads tables it fills.
 */
using System;
using System.Collections;
using System.Collections.Generic; 
using System.Text;

using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.IO;

using LN.Elementos;
using Imaging.Filters;


using BD;



namespace LN.Designs
{

    /// <summary>
    /// The layout tables and tamanioRegistro set here are inherited fields. The logo print limits
    /// ANCHO_LOGO_IMPRESION and ALTURA_LOGO_IMPRESION are also inherited, since they are not
    /// declared in this class.
    /// </summary>
    public class SerieL : Balanza
    {
        /// <summary>
        /// Pixel-count ceiling for a logo, checked by ValidarLogo and enforced by AjustarLogo. A
        /// 400 by 400 image sits exactly on it, while 408 by 400 (163200) exceeds it.
        /// </summary>
        private const int AREA_MAXIMA_LOGO_L = 160000; 
        public static int ANCHO = 480;
        /// <summary>
        /// Same value as the fixed key given to CLAVE in the dimensions layout.
        /// </summary>
        public static string CLAVE = "46";
        /// <summary>
        /// Same value as the fixed key given to CLAVE in the configuracionTicket2 layout.
        /// </summary>
        public static string CLAVE_TICKET = "L9";

    
        public SerieL() : base( MODELO.SERIE_L )
        {
            // Record length in characters. Every layout below places its fields inside it, and
            // GuardarTxCabeceras measures the room left in a record against it.
            this.tamanioRegistro = 130;


            this.configuracionDimensiones = new Hashtable();

            // Offsets are zero-based and fields follow each other, so each start equals the
            // previous start plus its width: MAESTRA covers 0-1, CLAVE 2-3 and GRUPO 4-5. The
            // third argument on CLAVE carries the record's fixed key.
            this.configuracionDimensiones.Add( "MAESTRA", new PosTam( 0, 2 ) );
            this.configuracionDimensiones.Add( "CLAVE", new PosTam( 2, 2, "46" ) );
            this.configuracionDimensiones.Add( "GRUPO", new PosTam( 4, 2 ) );
            this.configuracionDimensiones.Add( "OPERACION", new PosTam( 6, 1 ) );
            this.configuracionDimensiones.Add( "FORMATO", new PosTam( 7, 2 ) );
            this.configuracionDimensiones.Add( "APARTADOS", new PosTam( 9, 2 ) );
            this.configuracionDimensiones.Add( "TIPO", new PosTam( 11, 30 ) );
            this.configuracionDimensiones.Add( "ANCHO", new PosTam( 41, 3 ) );

            // The two branches give ALTO a width of 3 or 4 and shrink LIBRES to match, so both end
            // at 130: 47 + 83 in one case and 48 + 82 in the other.
            if (this.Modelo == MODELO.SERIE_L)
            {
                this.configuracionDimensiones.Add("ALTO", new PosTam(44, 3));
                this.configuracionDimensiones.Add("LIBRES", new PosTam(47, 83));
            }
            else
            {
                this.configuracionDimensiones.Add("ALTO", new PosTam(44, 4));
                this.configuracionDimensiones.Add("LIBRES", new PosTam(48, 82));
            }


            

            // Field placement layout. Its LIBRES entry starts at 130 with width 0, so no filler
            // follows the last used field.
            this.configuracionCampos = new Hashtable();

            this.configuracionCampos.Add( "MAESTRA", new PosTam( 0, 2 ) );
            this.configuracionCampos.Add( "CLAVE", new PosTam( 2, 2, "L6" ) );
            this.configuracionCampos.Add( "GRUPO", new PosTam( 4, 2 ) );
            this.configuracionCampos.Add( "OPERACION", new PosTam( 6, 1 ) );
            this.configuracionCampos.Add( "FORMATO", new PosTam( 7, 2 ) );
            this.configuracionCampos.Add( "TIPO", new PosTam( 9, 3 ) );
            this.configuracionCampos.Add( "X", new PosTam( 12, 3 ) );
            this.configuracionCampos.Add( "Y", new PosTam( 15, 3 ) );
            this.configuracionCampos.Add( "ROTACION", new PosTam( 18, 1 ) );
            this.configuracionCampos.Add( "FONT", new PosTam( 19, 2 ) );
            this.configuracionCampos.Add( "ANCHO", new PosTam( 21, 2 ) );
            this.configuracionCampos.Add( "LIBRES", new PosTam( 130, 0 ) );

            // Layout keyed "LR". Y here takes 4 characters, one more than in the fixed-size field
            // layout, so every later field starts one position further on.
            this.configuracionCamposTamVariable = new Hashtable();

            this.configuracionCamposTamVariable.Add( "MAESTRA", new PosTam( 0, 2 ) );
            this.configuracionCamposTamVariable.Add( "CLAVE", new PosTam( 2, 2, "LR" ) );
            this.configuracionCamposTamVariable.Add( "GRUPO", new PosTam( 4, 2 ) );
            this.configuracionCamposTamVariable.Add( "OPERACION", new PosTam( 6, 1 ) );
            this.configuracionCamposTamVariable.Add( "FORMATO", new PosTam( 7, 2 ) );
            this.configuracionCamposTamVariable.Add( "TIPO", new PosTam( 9, 3 ) );
            this.configuracionCamposTamVariable.Add( "X", new PosTam( 12, 3 ) );
            this.configuracionCamposTamVariable.Add( "Y", new PosTam( 15, 4 ) );
            this.configuracionCamposTamVariable.Add( "CAMPO1", new PosTam( 19, 1 ) );
            this.configuracionCamposTamVariable.Add( "CAMPO2", new PosTam( 20, 2 ) );
            this.configuracionCamposTamVariable.Add( "CAMPO3", new PosTam( 22, 4 ) );
            this.configuracionCamposTamVariable.Add( "CAMPO4", new PosTam( 26, 2 ) );
            this.configuracionCamposTamVariable.Add( "LIBRES", new PosTam( 122, 8 ) );

            // Rectangle layout. X, Y, ANCHO, ALTO and GROSOR take three characters each and run
            // from 11 to 25.
            this.configuracionRectangulos = new Hashtable();

            this.configuracionRectangulos.Add( "MAESTRA", new PosTam( 0, 2 ) );
            this.configuracionRectangulos.Add( "CLAVE", new PosTam( 2, 2, "4H" ) );
            this.configuracionRectangulos.Add( "GRUPO", new PosTam( 4, 2 ) );
            this.configuracionRectangulos.Add( "OPERACION", new PosTam( 6, 1 ) );
            this.configuracionRectangulos.Add( "FORMATO", new PosTam( 7, 2 ) );
            this.configuracionRectangulos.Add( "TIPO", new PosTam( 9, 2 ) );
            this.configuracionRectangulos.Add( "X", new PosTam( 11, 3 ) );
            this.configuracionRectangulos.Add( "Y", new PosTam( 14, 3 ) );
            this.configuracionRectangulos.Add( "ANCHO", new PosTam( 17, 3 ) );
            this.configuracionRectangulos.Add( "ALTO", new PosTam( 20, 3 ) );
            this.configuracionRectangulos.Add( "GROSOR", new PosTam( 23, 3 ) );
            this.configuracionRectangulos.Add( "LIBRES", new PosTam( 130, 0 ) );


            // Header line layout read by GuardarTxCabeceras. LINEA gives the width used to format
            // the header number, TEXTO gives the 55-character text width, and LIBRES gives the
            // filler width written before a record break.
            this.configuracionCabeceras = new Hashtable();

            this.configuracionCabeceras.Add( "MAESTRA", new PosTam( 0, 2 ) );
            this.configuracionCabeceras.Add( "CLAVE", new PosTam( 2, 2, "28" ) );
            this.configuracionCabeceras.Add( "GRUPO", new PosTam( 4, 2 ) );
            this.configuracionCabeceras.Add( "LINEA", new PosTam( 6, 1 ) );
            this.configuracionCabeceras.Add( "TIPOLETRA", new PosTam( 7, 1 ) );
            this.configuracionCabeceras.Add( "TAMANIOLETRA", new PosTam( 8, 1 ) );
            this.configuracionCabeceras.Add( "TEXTO", new PosTam( 9, 55 ) );
            this.configuracionCabeceras.Add( "LIBRES", new PosTam( 123, 8 ) );

            // Receipt settings record keyed "L8". Most items are a block of MODO, FONT,
            // MAGNIFICACION and SEPARACION at two characters each, plus a one-character POSICION,
            // nine characters in all. For example, the date block runs 8-16 and the department
            // block 17-25.
            this.configuracionTicket1 = new Hashtable();
            this.configuracionTicket1.Add( "MAESTRA", new PosTam( 0, 2 ) );
            this.configuracionTicket1.Add( "CLAVE", new PosTam( 2, 2, "L8" ) );
            this.configuracionTicket1.Add( "GRUPO", new PosTam( 4, 2 ) );
            this.configuracionTicket1.Add( "FORMATO", new PosTam( 6, 2 ) );

            this.configuracionTicket1.Add( "MODO_FECHA", new PosTam( 8, 2 ) );
            this.configuracionTicket1.Add( "FONT_FECHA", new PosTam( 10, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_FECHA", new PosTam( 12, 2 ) );
            this.configuracionTicket1.Add( "SEPARACION_FECHA", new PosTam( 14, 2 ) );
            this.configuracionTicket1.Add( "POSICION_FECHA", new PosTam( 16, 1 ) );

            this.configuracionTicket1.Add( "MODO_DPTO", new PosTam( 17, 2 ) );
            this.configuracionTicket1.Add( "FONT_DPTO", new PosTam( 19, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_DPTO", new PosTam( 21, 2 ) );
            this.configuracionTicket1.Add( "SEPARACION_DPTO", new PosTam( 23, 2 ) );
            this.configuracionTicket1.Add( "POSICION_DPTO", new PosTam( 25, 1 ) );


            this.configuracionTicket1.Add( "MODO_ART_KG", new PosTam( 26, 2 ) );
            this.configuracionTicket1.Add( "FONT_ART_KG", new PosTam( 28, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_ART_KG", new PosTam( 30, 2 ) );
            this.configuracionTicket1.Add( "SEPARACION_ART_KG", new PosTam( 32, 2 ) );
            this.configuracionTicket1.Add( "POSICION_ART_KG", new PosTam( 34, 1 ) );


            // Sale line items have no SEPARACION or POSICION of their own. A single
            // SEPARACION_LINEA_VENTA at 53 follows the three six-character groups for description,
            // price and amount.
            this.configuracionTicket1.Add( "MODO_DESCRIPCION_LINEA_VENTA", new PosTam( 35, 2 ) );
            this.configuracionTicket1.Add( "FONT_DESCRIPCION_LINEA_VENTA", new PosTam( 37, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_DESCRIPCION_LINEA_VENTA", new PosTam( 39, 2 ) );

            this.configuracionTicket1.Add( "MODO_PRECIO_LINEA_VENTA", new PosTam( 41, 2 ) );
            this.configuracionTicket1.Add( "FONT_PRECIO_LINEA_VENTA", new PosTam( 43, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_PRECIO_LINEA_VENTA", new PosTam( 45, 2 ) );

            this.configuracionTicket1.Add( "MODO_IMPORTE_LINEA_VENTA", new PosTam( 47, 2 ) );
            this.configuracionTicket1.Add( "FONT_IMPORTE_LINEA_VENTA", new PosTam( 49, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_IMPORTE_LINEA_VENTA", new PosTam( 51, 2 ) );

            this.configuracionTicket1.Add( "SEPARACION_LINEA_VENTA", new PosTam( 53, 2 ) );

            // Each total pairs a six-character text group with a six-character amount group,
            // followed by one shared separation field.
            this.configuracionTicket1.Add( "MODO_TEXTO_TOTAL_PRICIPAL", new PosTam( 55, 2 ) );
            this.configuracionTicket1.Add( "FONT_TEXTO_TOTAL_PRICIPAL", new PosTam( 57, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_TEXTO_TOTAL_PRICIPAL", new PosTam( 59, 2 ) );
            this.configuracionTicket1.Add( "MODO_CANTIDAD_TOTAL_PRICIPAL", new PosTam( 61, 2 ) );
            this.configuracionTicket1.Add( "FONT_CANTIDAD_TOTAL_PRICIPAL", new PosTam( 63, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_CANTIDAD_TOTAL_PRICIPAL", new PosTam( 65, 2 ) );

            this.configuracionTicket1.Add( "SEPARACION_TOTAL_PRICIPAL", new PosTam( 67, 2 ) );

            this.configuracionTicket1.Add( "MODO_TEXTO_TOTAL_SECUNDARIO", new PosTam( 69, 2 ) );
            this.configuracionTicket1.Add( "FONT_TEXTO_TOTAL_SECUNDARIO", new PosTam( 71, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_TEXTO_TOTAL_SECUNDARIO", new PosTam( 73, 2 ) );
            this.configuracionTicket1.Add( "MODO_CANTIDAD_TOTAL_SECUNDARIO", new PosTam( 75, 2 ) );
            this.configuracionTicket1.Add( "FONT_CANTIDAD_TOTAL_SECUNDARIO", new PosTam( 77, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_CANTIDAD_TOTAL_SECUNDARIO", new PosTam( 79, 2 ) );

            this.configuracionTicket1.Add( "SEPARACION_TOTAL_SECUNDARIO", new PosTam( 81, 2 ) );

            this.configuracionTicket1.Add( "MODO_DESCUENTO", new PosTam( 83, 2 ) );
            this.configuracionTicket1.Add( "FONT_DESCUENTO", new PosTam( 85, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_DESCUENTO", new PosTam( 87, 2 ) );
            this.configuracionTicket1.Add( "SEPARACION_DESCUENTO", new PosTam( 89, 2 ) );
            this.configuracionTicket1.Add( "POSICION_DESCUENTO", new PosTam( 91, 1 ) );

            this.configuracionTicket1.Add( "MODO_IVA", new PosTam( 92, 2 ) );
            this.configuracionTicket1.Add( "FONT_IVA", new PosTam( 94, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_IVA", new PosTam( 96, 2 ) );
            this.configuracionTicket1.Add( "SEPARACION_IVA", new PosTam( 98, 2 ) );
            this.configuracionTicket1.Add( "POSICION_IVA", new PosTam( 100, 1 ) );

            this.configuracionTicket1.Add( "MODO_DIVISA", new PosTam( 101, 2 ) );
            this.configuracionTicket1.Add( "FONT_DIVISA", new PosTam( 103, 2 ) );
            this.configuracionTicket1.Add( "MAGNIFICACION_DIVISA", new PosTam( 105, 2 ) );
            this.configuracionTicket1.Add( "SEPARACION_DIVISA", new PosTam( 107, 2 ) );
            this.configuracionTicket1.Add( "POSICION_DIVISA", new PosTam( 109, 1 ) );

            this.configuracionTicket1.Add("MODO_CAMBIO_PRINCIPAL", new PosTam(110, 2));
            this.configuracionTicket1.Add("FONT_CAMBIO_PRINCIPAL", new PosTam(112, 2));
            this.configuracionTicket1.Add("MAGNIFICACION_CAMBIO_PRINCIPAL", new PosTam(114, 2));
            this.configuracionTicket1.Add("SEPARACION_CAMBIO_PRINCIPAL", new PosTam(116, 2));
            this.configuracionTicket1.Add("POSICION_CAMBIO_PRINCIPAL", new PosTam(118, 1));

            this.configuracionTicket1.Add("MODO_CAMBIO_SECUNDARIO", new PosTam(119, 2));
            this.configuracionTicket1.Add("FONT_CAMBIO_SECUNDARIO", new PosTam(121, 2));
            this.configuracionTicket1.Add("MAGNIFICACION_CAMBIO_SECUNDARIO", new PosTam(123, 2));
            this.configuracionTicket1.Add("SEPARACION_CAMBIO_SECUNDARIO", new PosTam(125, 2));
            this.configuracionTicket1.Add("POSICION_CAMBIO_SECUNDARIO", new PosTam(127, 1));

            this.configuracionTicket1.Add("LIBRES", new PosTam(128, 2));

            // Second receipt settings record, keyed "L9" like CLAVE_TICKET. Its LIBRES starts at
            // 69 and takes 61 characters, ending at 130.
            this.configuracionTicket2 = new Hashtable();
            this.configuracionTicket2.Add( "MAESTRA", new PosTam( 0, 2 ) );
            this.configuracionTicket2.Add( "CLAVE", new PosTam( 2, 2, "L9" ) );
            this.configuracionTicket2.Add( "GRUPO", new PosTam( 4, 2 ) );
            this.configuracionTicket2.Add( "FORMATO", new PosTam( 6, 2 ) );

            this.configuracionTicket2.Add("FORMATO_EAN", new PosTam(8, 2));
            this.configuracionTicket2.Add("ROTACION_EAN", new PosTam(10, 1));

            this.configuracionTicket2.Add("MODO_RECETA", new PosTam(11, 2));
            this.configuracionTicket2.Add("NUMERO_RECETA", new PosTam(13, 2));
            this.configuracionTicket2.Add("SEPARACION_RECETA", new PosTam(15, 2));

            this.configuracionTicket2.Add("MODO_VACUNO", new PosTam(17, 2));
            this.configuracionTicket2.Add("FONT_VACUNO", new PosTam(19, 2));
            this.configuracionTicket2.Add("MAGNIFICACION_VACUNO", new PosTam(21, 2));
            this.configuracionTicket2.Add("SEPARACION_VACUNO", new PosTam(23, 2));
            this.configuracionTicket2.Add("POSICION_VACUNO", new PosTam(25, 1));

            this.configuracionTicket2.Add("MODO_PTOS_FIDELIDAD", new PosTam(26, 2));
            this.configuracionTicket2.Add("FONT_PTOS_FIDELIDAD", new PosTam(28, 2));
            this.configuracionTicket2.Add("MAGNIFICACION_PTOS_FIDELIDAD", new PosTam(30, 2));
            this.configuracionTicket2.Add("SEPARACION_PTOS_FIDELIDAD", new PosTam(32, 2));
            this.configuracionTicket2.Add("POSICION_PTOS_FIDELIDAD", new PosTam(34, 1));

            this.configuracionTicket2.Add("MODO_TEXTO_ATENDIDO", new PosTam(35, 2));
            this.configuracionTicket2.Add("FONT_TEXTO_ATENDIDO", new PosTam(37, 2));
            this.configuracionTicket2.Add("MAGNIFICACION_TEXTO_ATENDIDO", new PosTam(39, 2));
            this.configuracionTicket2.Add("MODO_NOMBRE_ATENDIDO", new PosTam(41, 2));
            this.configuracionTicket2.Add("FONT_NOMBRE_ATENDIDO", new PosTam(43, 2));
            this.configuracionTicket2.Add("MAGNIFICACION_NOMBRE_ATENDIDO", new PosTam(45, 2));
            this.configuracionTicket2.Add("SEPARACION_ATENDIDO", new PosTam(47, 2));

            // Each logo slot uses five characters: a one-character mode, a two-character number,
            // then one character each for rotation and position.
            this.configuracionTicket2.Add("MODO_LOGO1", new PosTam(49, 1));
            this.configuracionTicket2.Add("NUMERO_LOGO1", new PosTam(50, 2));
            this.configuracionTicket2.Add("ROTACION_LOGO1", new PosTam(52, 1));
            this.configuracionTicket2.Add("POSICION_LOGO1", new PosTam(53, 1));


            this.configuracionTicket2.Add("MODO_LOGO2", new PosTam(54, 1));
            this.configuracionTicket2.Add("NUMERO_LOGO2", new PosTam(55, 2));
            this.configuracionTicket2.Add("ROTACION_LOGO2", new PosTam(57, 1));
            this.configuracionTicket2.Add("POSICION_LOGO2", new PosTam(58, 1));

            this.configuracionTicket2.Add("MODO_LOGO3", new PosTam(59, 1));
            this.configuracionTicket2.Add("NUMERO_LOGO3", new PosTam(60, 2));
            this.configuracionTicket2.Add("ROTACION_LOGO3", new PosTam(62, 1));
            this.configuracionTicket2.Add("POSICION_LOGO3", new PosTam(63, 1));


            this.configuracionTicket2.Add("MODO_LOGO4", new PosTam(64, 1));
            this.configuracionTicket2.Add("NUMERO_LOGO4", new PosTam(65, 2));
            this.configuracionTicket2.Add("ROTACION_LOGO4", new PosTam(67, 1));
            this.configuracionTicket2.Add("POSICION_LOGO4", new PosTam(68, 1));

            this.configuracionTicket2.Add("LIBRES", new PosTam(69, 61));

            // Per-header-line record keyed "L7". TEXTO runs 21-76 and LIBRES 77-129, filling the
            // 130 characters.
            this.configuracionTicket3 = new Hashtable();
            this.configuracionTicket3.Add( "MAESTRA", new PosTam( 0, 2 ) );
            this.configuracionTicket3.Add( "CLAVE", new PosTam( 2, 2, "L7" ) );
            this.configuracionTicket3.Add( "GRUPO", new PosTam( 4, 2 ) );
            this.configuracionTicket3.Add( "OPERACION", new PosTam( 6, 1 ) );
            this.configuracionTicket3.Add( "FORMATO", new PosTam( 7, 2 ) );

            this.configuracionTicket3.Add("NUMERO_CABECERA", new PosTam(9, 2));
            this.configuracionTicket3.Add("MODO", new PosTam(11, 2));
            this.configuracionTicket3.Add("FONT", new PosTam(13, 2));
            this.configuracionTicket3.Add("MAGNIFICACION", new PosTam(15, 2));

            this.configuracionTicket3.Add("LINEA", new PosTam(17, 1));
            this.configuracionTicket3.Add("EFECTO", new PosTam(18, 1));
            this.configuracionTicket3.Add("UBICACION", new PosTam(19, 1));
            this.configuracionTicket3.Add("ALINEACION", new PosTam(20, 1));

            this.configuracionTicket3.Add("TEXTO", new PosTam(21, 56));

            this.configuracionTicket3.Add("LIBRES", new PosTam(77, 53));
        }

        /// <summary>
        /// Writes every header row stored for this model into the file at path, packing several
        /// fixed-width entries into each record. Each entry is the header number in hexadecimal, a
        /// font type, a font size and the text padded or cut to the TEXTO width. When the query
        /// returns no rows, the method opens no writer and leaves the file untouched.
        /// </summary>
        public override void GuardarTxCabeceras(string path)
        {
            // The model is sent as its numeric value through Convert.ToInt16, so rows are matched
            // on IdModeloBalanza by number.
            System.Data.DataTable dt = AccesoDatosGenerico.EjecutaQuery("select * from dat_cabecera_etiqueta where IdModeloBalanza = " + Convert.ToInt16(this.modelo) ).Tables[0];

            if (dt.Rows.Count > 0)
            {
                // Overwrites any existing file. The ANSI code page of the current culture decides
                // how each character is turned into bytes.
                StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                sw.NewLine = "\r\n";
                // The opening prefix is written once here. Its returned length is taken as the
                // prefix size of every record, so the room left for entries is tamanioRegistro
                // minus that length.
                int tamanioPrimeraLinea = this.EscribirCabeceraTx(sw);
                int tamNoOcupado = this.tamanioRegistro - tamanioPrimeraLinea;

                int tamLinea = 0;

                foreach (System.Data.DataRow drImagen in dt.Rows)
                {
                    // Compares the room left with the length of the entry just written, assuming
                    // the next entry has the same size. On the first row tamLinea is 0, so the
                    // first entry never starts a new record. When an entry would not fit, filler,
                    // a line break and a new prefix close the current record and open the next.
                    if (tamNoOcupado - tamLinea < 0)
                    {
                        if (((PosTam)this.configuracionCabeceras["LIBRES"]).Tamanio > 0)
                        {
                            

                            // The filler is the LIBRES width of the header layout, which is eight
                            // spaces with the table above.
                            sw.Write(new string(' ',((PosTam)this.configuracionCabeceras["LIBRES"]).Tamanio));
                        }

                        sw.Write( sw.NewLine );
                        this.EscribirCabeceraTx(sw);
                        // The room is reset to the same value as for the first record, because
                        // each new record repeats the prefix.
                        tamNoOcupado = this.tamanioRegistro - tamanioPrimeraLinea;
                    }

                    int nCabecera = 0;                    

                    // A missing or non-numeric IdCabecera leaves nCabecera at 0, so that entry is
                    // numbered 0.
                    int.TryParse( Convert.ToString( drImagen["IdCabecera"] ) , out nCabecera );
                    // Padding with zeros to the LINEA width and then parsing back to an integer
                    // gives the same number again. The value written is therefore nCabecera in
                    // uppercase hexadecimal: 10 becomes "A", 12 becomes "C", and 16 becomes "10",
                    // which is two characters.
                    string strNCabecera = nCabecera.ToString(new string('0', ((PosTam)this.configuracionCabeceras["LINEA"]).Tamanio));
                    strNCabecera =  Convert.ToInt32( strNCabecera ).ToString( "X" );
                    

                    sw.Write(strNCabecera);

                    // Font type and size are the same for every entry and are not read from the
                    // row. Each fills the one-character TIPOLETRA or TAMANIOLETRA slot.
                    string sTipoLetra = "N";

                    sw.Write(sTipoLetra);
                    string sTamfuente = "4";
                    
                    sw.Write(sTamfuente);

                    

                    string str = Convert.ToString( drImagen["Descripcion"] );
                    int posIni = 0;
                    int tam = ((PosTam)this.configuracionCabeceras["TEXTO"]).Tamanio;


                        // With Design.PC_Chino false, the text is sized by character count. Longer
                        // text is cut to its first 55 characters and shorter text is padded with
                        // spaces. An entry with a one-digit hexadecimal number is then 1 + 1 + 1 +
                        // 55 = 58 characters.
                        if (!Design.PC_Chino)
                        {
                            if (str.Length > tam)
                            {
                                str = str.Substring(posIni, tam);
                            }
                            else if (str.Length < tam)
                            {
                                str = str + new string(' ', tam - str.Length);
                            }

                            tamLinea = strNCabecera.Length + sTipoLetra.Length + sTamfuente.Length + str.Length;

                            sw.Write(str);
                        }
                        else
                        {
                            // Otherwise the width is measured with ContarBytes instead of Length.
                            // Short text gets tam minus that count in spaces and is counted again.
                            // Long text loses its last character one at a time until the count no
                            // longer exceeds tam. The entry length then uses this count, not the
                            // character count.
                            int bytes = ContarBytes(str);
                           

                            if (bytes < tam)
                            {
                                str = str + new string(' ', tam - bytes );
                                bytes = ContarBytes(str);
                            }
                            else if (bytes > tam)
                            {
                                while (bytes > tam)
                                {
                                    str = str.Remove(str.Length - 1, 1);
                                    bytes = ContarBytes(str);
                                }
                            }

                            

                            sw.Write(str);

                            tamLinea = strNCabecera.Length + sTipoLetra.Length + sTamfuente.Length + bytes;
                        }
                    

                    
                    // Subtracting the entry length leaves the room that the next iteration's check
                    // works with.
                    tamNoOcupado = tamNoOcupado - tamLinea;
                }

                // Pads the last record with spaces for the room still left, so a partly filled
                // record still reaches tamanioRegistro.
                if (tamNoOcupado > 0)
                {
                    sw.Write(new string(' ', tamNoOcupado));
                }

                // Closing flushes the buffered text to the file.
                sw.Close();
                sw.Dispose();
            }
        }

        /// <summary>
        /// Accepts a logo only when width and height are within the print limits, the pixel count
        /// is at most AREA_MAXIMA_LOGO_L, and both sides are multiples of 8. A 200 by 100 image
        /// fails because 100 % 8 is 4.
        /// </summary>
        public override bool ValidarLogo(Image logo)
        {
            bool valido = true;

            if (logo.Width > ANCHO_LOGO_IMPRESION ||
                logo.Height > ALTURA_LOGO_IMPRESION ||
                (logo.Width * logo.Height) > AREA_MAXIMA_LOGO_L ||
                (logo.Width % 8) != 0 ||
                (logo.Height) % 8 != 0)
            {
                valido = false;
            }


            return valido;
        }


         /// <summary>
         /// Passes the print limits to Logo.ConvertirA32ARGB, shrinks the image until the pixel
         /// count fits, then raises each side to the next multiple of 8, dithers it and
         /// makes a one-bit-per-pixel copy. The method is static, so it needs no instance and reads
         /// the limits through SerieL.
         /// </summary>
         public static Bitmap AjustarLogo(Bitmap bmpL)
         {
             Bitmap bmp = Logo.ConvertirA32ARGB(bmpL, SerieL.ANCHO_LOGO_IMPRESION, SerieL.ALTURA_LOGO_IMPRESION);

             // Each pass scales the original picture one pixel smaller, keeping its proportions,
             // until its sides rounded up to multiples of 8 give at most AREA_MAXIMA_LOGO_L, so
             // the rounding below keeps it within the limit.
             while (((bmp.Width + 7) / 8 * 8) * ((bmp.Height + 7) / 8 * 8) > SerieL.AREA_MAXIMA_LOGO_L)
             {
                 bmp = Logo.ConvertirA32ARGB(bmpL, bmp.Width - 1, bmp.Height - 1);
             }

             if (bmp.Width % 8 != 0)
             {
                 // Rounds the width up to the next multiple of 8: 203 % 8 is 3, so 5 is added and
                 // the width becomes 208.
                 bmp = Logo.CambiarTamanioBmp(bmp, new Size(bmp.Width + (8 - (bmp.Width % 8)), bmp.Height));
             }

             if (bmp.Height % 8 != 0)
             {
                 // Same rounding for the height, done after the width so the new width is kept.
                 bmp = Logo.CambiarTamanioBmp(bmp, new Size(bmp.Width, bmp.Height + (8 - (bmp.Height % 8))));
             }

             //Aplicamos dithering
             FilterAnyToGray filtro = new StuckiDithering();

             // Stucki error-diffusion dithering turns shades into black and white dot patterns
             // before the one-bit copy is made.
             bmp = filtro.Apply((Bitmap)bmp);

             //Convertimos a 1 bpp
             bmp = Canvas.FaqCopyTo1bpp((Bitmap)bmp);

             return bmp;
         }



       
    }
}
