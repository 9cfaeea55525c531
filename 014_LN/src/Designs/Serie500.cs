/*
 * Defines the fixed-width, 130-character record layouts for this scale series and writes the
 * stored header lines into a transfer file. The constructor fills the base class's Hashtables.
 * Each one maps a field name to a PosTam holding a start offset and a length, and the CLAVE entry
 * also carries a two-character value. Lookups are made by key, as GuardarTxCabeceras does when it
 * sizes the line number and text of each header slot. GuardarTxCabeceras reads header rows from
 * the database and packs them into records whose prefix comes from EscribirCabeceraTx. ValidarLogo
 * and AjustarLogo use the same print-size limits: the first rejects an image that does not fit,
 * and the second reshapes an image into a dithered 1-bit bitmap.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;
using BD;
using System.Windows.Forms;


namespace LN.Designs
{
    /// <summary>
    /// The record length and all layout tables are fixed in the constructor, so every instance
    /// carries the same layouts. Only GuardarTxCabeceras and ValidarLogo override base behaviour
    /// here.
    /// </summary>
    public class Serie500 : Balanza
    {
        /// <summary>
        /// Each PosTam is a start offset followed by a length inside one record, so offset plus
        /// length has to stay within tamanioRegistro. The LIBRES entries mark the unused span at
        /// the end of a record; for example, 49 + 81 = 130 for the label dimension record.
        /// </summary>
        public Serie500()
            : base(MODELO.SERIE_500)
        {
            // GuardarTxCabeceras subtracts the prefix length from this total to find how much room
            // is left for header slots in each record.
            base.tamanioRegistro = 130;                        
            
            #region ETIQUTAS - configuracion etiquetas
            base.configuracionDimensiones = new Hashtable();
            // In the dimension record the named fields run contiguously from offset 0 to 49, and
            // LIBRES covers offsets 49 to 130.
            base.configuracionDimensiones.Add("MAESTRA", new PosTam(0, 2));
            base.configuracionDimensiones.Add("CLAVE", new PosTam(2, 2, "4R"));
            base.configuracionDimensiones.Add("GRUPO", new PosTam(4, 2));
            base.configuracionDimensiones.Add("OPERACION", new PosTam(6, 1));
            base.configuracionDimensiones.Add("FORMATO", new PosTam(7, 2));
            base.configuracionDimensiones.Add("APARTADOS", new PosTam(9, 2));
            base.configuracionDimensiones.Add("TIPO", new PosTam(11, 30));
            base.configuracionDimensiones.Add("ANCHO", new PosTam(41, 4));
            base.configuracionDimensiones.Add("ALTO", new PosTam(45, 4));
            base.configuracionDimensiones.Add("LIBRES", new PosTam(49, 81));

            base.configuracionCampos = new Hashtable();
            // In the field record the named fields end at offset 26 (ANCHO is 23 + 3). LIBRES only
            // covers offsets 128 to 130, so offsets 26 to 128 are not named in this table.
            base.configuracionCampos.Add("MAESTRA", new PosTam(0, 2));
            base.configuracionCampos.Add("CLAVE", new PosTam(2, 2, "H6"));
            base.configuracionCampos.Add("GRUPO", new PosTam(4, 2));
            base.configuracionCampos.Add("OPERACION", new PosTam(6, 1));
            base.configuracionCampos.Add("FORMATO", new PosTam(7, 2));
            base.configuracionCampos.Add("TIPO", new PosTam(9, 3));
            base.configuracionCampos.Add("X", new PosTam(12, 3));
            base.configuracionCampos.Add("Y", new PosTam(15, 4));
            base.configuracionCampos.Add("ROTACION", new PosTam(19, 1));
            base.configuracionCampos.Add("FONT", new PosTam(20, 3));
            base.configuracionCampos.Add("ANCHO", new PosTam(23, 3));
            base.configuracionCampos.Add("LIBRES", new PosTam(128, 2));

            base.configuracionCamposTamVariable = new Hashtable();
            // In the variable-size field record the named fields reach offset 28 (CAMPO4 is 26 +
            // 2), and LIBRES spans offsets 122 to 130.
            base.configuracionCamposTamVariable.Add("MAESTRA", new PosTam(0, 2));
            base.configuracionCamposTamVariable.Add("CLAVE", new PosTam(2, 2, "LR"));
            base.configuracionCamposTamVariable.Add("GRUPO", new PosTam(4, 2));
            base.configuracionCamposTamVariable.Add("OPERACION", new PosTam(6, 1));
            base.configuracionCamposTamVariable.Add("FORMATO", new PosTam(7, 2));
            base.configuracionCamposTamVariable.Add("TIPO", new PosTam(9, 3));
            base.configuracionCamposTamVariable.Add("X", new PosTam(12, 3));
            base.configuracionCamposTamVariable.Add("Y", new PosTam(15, 4));
            base.configuracionCamposTamVariable.Add("CAMPO1", new PosTam(19, 1));
            base.configuracionCamposTamVariable.Add("CAMPO2", new PosTam(20, 2));
            base.configuracionCamposTamVariable.Add("CAMPO3", new PosTam(22, 4));
            base.configuracionCamposTamVariable.Add("CAMPO4", new PosTam(26, 2));
            base.configuracionCamposTamVariable.Add("LIBRES", new PosTam(122, 8));

            base.configuracionRectangulosConInverso = new Hashtable();
            // The rectangle record's fields end at offset 26 (GROSOR is 23 + 3). LIBRES starts at
            // 130 with length 0, so any padding taken from it is empty.
            base.configuracionRectangulosConInverso.Add("MAESTRA", new PosTam(0, 2));
            base.configuracionRectangulosConInverso.Add("CLAVE", new PosTam(2, 2, "4H"));
            base.configuracionRectangulosConInverso.Add("GRUPO", new PosTam(4, 2));
            base.configuracionRectangulosConInverso.Add("OPERACION", new PosTam(6, 1));
            base.configuracionRectangulosConInverso.Add("FORMATO", new PosTam(7, 2));
            base.configuracionRectangulosConInverso.Add("TIPO", new PosTam(9, 2));
            base.configuracionRectangulosConInverso.Add("X", new PosTam(11, 3));
            base.configuracionRectangulosConInverso.Add("Y", new PosTam(14, 3));
            base.configuracionRectangulosConInverso.Add("ANCHO", new PosTam(17, 3));
            base.configuracionRectangulosConInverso.Add("ALTO", new PosTam(20, 3));
            base.configuracionRectangulosConInverso.Add("GROSOR", new PosTam(23, 3));
            base.configuracionRectangulosConInverso.Add("LIBRES", new PosTam(130, 0));

            #endregion

            #region CABECERAS - configuracion cabeceras
            base.configuracionCabeceras = new Hashtable();
            // In a header record, LINEA (3) plus TEXTO (52) make one 55-character slot starting at
            // offset 6. GuardarTxCabeceras writes several slots back to back in each record, so
            // this table names only the first one. LIBRES, at offset 116 with length 14, is the
            // tail it writes when it closes a full record.
            base.configuracionCabeceras.Add("MAESTRA", new PosTam(0, 2));
            base.configuracionCabeceras.Add("CLAVE", new PosTam(2, 2, "TL"));
            base.configuracionCabeceras.Add("GRUPO", new PosTam(4, 2));
            base.configuracionCabeceras.Add("LINEA", new PosTam(6, 3));
            base.configuracionCabeceras.Add("TEXTO", new PosTam(9, 52));
            base.configuracionCabeceras.Add("LIBRES", new PosTam(116, 14));
            #endregion

            #region TICKET - configuracion ticket
            base.configuracionTicket1 = new Hashtable();
            // In ticket record 1, each printed element takes a block of MODO, FONT, MAGNIFICACION
            // and SEPARACION (2 characters each), plus a 1-character POSICION for some elements.
            // The blocks are laid contiguously from offset 8; for example, the date block covers 8
            // to 17 and the department block covers 17 to 26.
            base.configuracionTicket1.Add("MAESTRA", new PosTam(0, 2));
            base.configuracionTicket1.Add("CLAVE", new PosTam(2, 2, "L8"));
            base.configuracionTicket1.Add("GRUPO", new PosTam(4, 2));
            base.configuracionTicket1.Add("FORMATO", new PosTam(6, 2));
            base.configuracionTicket1.Add("MODO_FECHA", new PosTam(8, 2));
            base.configuracionTicket1.Add("FONT_FECHA", new PosTam(10, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_FECHA", new PosTam(12, 2));
            base.configuracionTicket1.Add("SEPARACION_FECHA", new PosTam(14, 2));
            base.configuracionTicket1.Add("POSICION_FECHA", new PosTam(16, 1));
            base.configuracionTicket1.Add("MODO_DPTO", new PosTam(17, 2));
            base.configuracionTicket1.Add("FONT_DPTO", new PosTam(19, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_DPTO", new PosTam(21, 2));
            base.configuracionTicket1.Add("SEPARACION_DPTO", new PosTam(23, 2));
            base.configuracionTicket1.Add("POSICION_DPTO", new PosTam(25, 1));
            base.configuracionTicket1.Add("MODO_ART_KG", new PosTam(26, 2));
            base.configuracionTicket1.Add("FONT_ART_KG", new PosTam(28, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_ART_KG", new PosTam(30, 2));
            base.configuracionTicket1.Add("SEPARACION_ART_KG", new PosTam(32, 2));
            base.configuracionTicket1.Add("POSICION_ART_KG", new PosTam(34, 1));
            base.configuracionTicket1.Add("MODO_DESCRIPCION_LINEA_VENTA", new PosTam(35, 2));
            base.configuracionTicket1.Add("FONT_DESCRIPCION_LINEA_VENTA", new PosTam(37, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_DESCRIPCION_LINEA_VENTA", new PosTam(39, 2));
            base.configuracionTicket1.Add("MODO_PRECIO_LINEA_VENTA", new PosTam(41, 2));
            base.configuracionTicket1.Add("FONT_PRECIO_LINEA_VENTA", new PosTam(43, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_PRECIO_LINEA_VENTA", new PosTam(45, 2));
            base.configuracionTicket1.Add("MODO_IMPORTE_LINEA_VENTA",new PosTam(47, 2));
            base.configuracionTicket1.Add("FONT_IMPORTE_LINEA_VENTA", new PosTam(49, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_IMPORTE_LINEA_VENTA", new PosTam(51, 2));
            base.configuracionTicket1.Add("SEPARACION_LINEA_VENTA", new PosTam(53, 2));
            base.configuracionTicket1.Add("MODO_TEXTO_TOTAL_PRICIPAL",new PosTam(55, 2));
            base.configuracionTicket1.Add("FONT_TEXTO_TOTAL_PRICIPAL", new PosTam(57, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_TEXTO_TOTAL_PRICIPAL",new PosTam(59, 2));
            base.configuracionTicket1.Add("MODO_CANTIDAD_TOTAL_PRICIPAL", new PosTam(61, 2));
            base.configuracionTicket1.Add("FONT_CANTIDAD_TOTAL_PRICIPAL", new PosTam(63, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_CANTIDAD_TOTAL_PRICIPAL", new PosTam(65, 2));
            base.configuracionTicket1.Add("SEPARACION_TOTAL_PRICIPAL", new PosTam(67, 2));
            base.configuracionTicket1.Add("MODO_TEXTO_TOTAL_SECUNDARIO", new PosTam(69, 2));
            base.configuracionTicket1.Add("FONT_TEXTO_TOTAL_SECUNDARIO", new PosTam(71, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_TEXTO_TOTAL_SECUNDARIO", new PosTam(73, 2));
            base.configuracionTicket1.Add("MODO_CANTIDAD_TOTAL_SECUNDARIO", new PosTam(75, 2));
            base.configuracionTicket1.Add("FONT_CANTIDAD_TOTAL_SECUNDARIO", new PosTam(77, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_CANTIDAD_TOTAL_SECUNDARIO", new PosTam(79, 2));
            base.configuracionTicket1.Add("SEPARACION_TOTAL_SECUNDARIO", new PosTam(81, 2));
            base.configuracionTicket1.Add("MODO_DESCUENTO",new PosTam(83, 2));
            base.configuracionTicket1.Add("FONT_DESCUENTO",new PosTam(85, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_DESCUENTO",new PosTam(87, 2));
            base.configuracionTicket1.Add("SEPARACION_DESCUENTO", new PosTam(89, 2));
            base.configuracionTicket1.Add("POSICION_DESCUENTO", new PosTam(91, 1));
            base.configuracionTicket1.Add("MODO_IVA", new PosTam(92, 2));
            base.configuracionTicket1.Add("FONT_IVA", new PosTam(94, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_IVA", new PosTam(96, 2));
            base.configuracionTicket1.Add("SEPARACION_IVA", new PosTam(98, 2));
            base.configuracionTicket1.Add("POSICION_IVA", new PosTam(100, 1));
            base.configuracionTicket1.Add("MODO_DIVISA", new PosTam(101, 2));
            base.configuracionTicket1.Add("FONT_DIVISA", new PosTam(103, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_DIVISA", new PosTam(105, 2));
            base.configuracionTicket1.Add("SEPARACION_DIVISA", new PosTam(107, 2));
            base.configuracionTicket1.Add("POSICION_DIVISA", new PosTam(109, 1));
            base.configuracionTicket1.Add("MODO_CAMBIO_PRINCIPAL", new PosTam(110, 2));
            base.configuracionTicket1.Add("FONT_CAMBIO_PRINCIPAL", new PosTam(112, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_CAMBIO_PRINCIPAL", new PosTam(114, 2));
            base.configuracionTicket1.Add("SEPARACION_CAMBIO_PRINCIPAL", new PosTam(116, 2));
            base.configuracionTicket1.Add("POSICION_CAMBIO_PRINCIPAL", new PosTam(118, 1));
            base.configuracionTicket1.Add("MODO_CAMBIO_SECUNDARIO", new PosTam(119, 2));
            base.configuracionTicket1.Add("FONT_CAMBIO_SECUNDARIO", new PosTam(121, 2));
            base.configuracionTicket1.Add("MAGNIFICACION_CAMBIO_SECUNDARIO", new PosTam(123, 2));
            base.configuracionTicket1.Add("SEPARACION_CAMBIO_SECUNDARIO", new PosTam(125, 2));
            base.configuracionTicket1.Add("POSICION_CAMBIO_SECUNDARIO", new PosTam(127, 1));
            base.configuracionTicket1.Add("LIBRES", new PosTam(127, 2));

            base.configuracionTicket2 = new Hashtable();
            // In ticket record 2, the four logo blocks are 6 characters each (mode 1, number 3,
            // rotation 1, position 1) and run from offset 49 to 73. VISIBLE_EAN sits at offset 73
            // although it is added earlier, because a Hashtable keeps no order and only the
            // offsets matter. LIBRES covers offsets 74 to 130.
            base.configuracionTicket2.Add("MAESTRA", new PosTam(0, 2));
            base.configuracionTicket2.Add("CLAVE", new PosTam(2, 2, "H9"));
            base.configuracionTicket2.Add("GRUPO", new PosTam(4, 2));
            base.configuracionTicket2.Add("FORMATO", new PosTam(6, 2));
            base.configuracionTicket2.Add("FORMATO_EAN", new PosTam(8, 2));
            base.configuracionTicket2.Add("ROTACION_EAN", new PosTam(10, 1));
            base.configuracionTicket2.Add("VISIBLE_EAN", new PosTam(73, 1));
            base.configuracionTicket2.Add("MODO_RECETA", new PosTam(11, 2));
            base.configuracionTicket2.Add("NUMERO_RECETA", new PosTam(13, 2));
            base.configuracionTicket2.Add("SEPARACION_RECETA", new PosTam(15, 2));
            base.configuracionTicket2.Add("MODO_VACUNO", new PosTam(17, 2));
            base.configuracionTicket2.Add("FONT_VACUNO", new PosTam(19, 2));
            base.configuracionTicket2.Add("MAGNIFICACION_VACUNO", new PosTam(21, 2));
            base.configuracionTicket2.Add("SEPARACION_VACUNO", new PosTam(23, 2));
            base.configuracionTicket2.Add("POSICION_VACUNO", new PosTam(25, 1));
            base.configuracionTicket2.Add("MODO_PTOS_FIDELIDAD", new PosTam(26, 2));
            base.configuracionTicket2.Add("FONT_PTOS_FIDELIDAD", new PosTam(28, 2));
            base.configuracionTicket2.Add("MAGNIFICACION_PTOS_FIDELIDAD", new PosTam(30, 2));
            base.configuracionTicket2.Add("SEPARACION_PTOS_FIDELIDAD", new PosTam(32, 2));
            base.configuracionTicket2.Add("POSICION_PTOS_FIDELIDAD", new PosTam(34, 1));
            base.configuracionTicket2.Add("MODO_TEXTO_ATENDIDO",new PosTam(35, 2));
            base.configuracionTicket2.Add("FONT_TEXTO_ATENDIDO", new PosTam(37, 2));
            base.configuracionTicket2.Add("MAGNIFICACION_TEXTO_ATENDIDO", new PosTam(39, 2));
            base.configuracionTicket2.Add("MODO_NOMBRE_ATENDIDO",new PosTam(41, 2));
            base.configuracionTicket2.Add("FONT_NOMBRE_ATENDIDO", new PosTam(43, 2));
            base.configuracionTicket2.Add("MAGNIFICACION_NOMBRE_ATENDIDO", new PosTam(45, 2));
            base.configuracionTicket2.Add("SEPARACION_ATENDIDO", new PosTam(47, 2));
            base.configuracionTicket2.Add("MODO_LOGO1", new PosTam(49, 1));
            base.configuracionTicket2.Add("NUMERO_LOGO1", new PosTam(50, 3));
            base.configuracionTicket2.Add("ROTACION_LOGO1", new PosTam(53, 1));
            base.configuracionTicket2.Add("POSICION_LOGO1", new PosTam(54, 1));
            base.configuracionTicket2.Add("MODO_LOGO2", new PosTam(55, 1));
            base.configuracionTicket2.Add("NUMERO_LOGO2", new PosTam(56, 3));
            base.configuracionTicket2.Add("ROTACION_LOGO2", new PosTam(59, 1));
            base.configuracionTicket2.Add("POSICION_LOGO2", new PosTam(60, 1));
            base.configuracionTicket2.Add("MODO_LOGO3", new PosTam(61, 1));
            base.configuracionTicket2.Add("NUMERO_LOGO3", new PosTam(62, 3));
            base.configuracionTicket2.Add("ROTACION_LOGO3", new PosTam(65, 1));
            base.configuracionTicket2.Add("POSICION_LOGO3", new PosTam(66, 1));
            base.configuracionTicket2.Add("MODO_LOGO4", new PosTam(67, 1));
            base.configuracionTicket2.Add("NUMERO_LOGO4", new PosTam(68, 3));
            base.configuracionTicket2.Add("ROTACION_LOGO4", new PosTam(71, 1));
            base.configuracionTicket2.Add("POSICION_LOGO4", new PosTam(72, 1));
            base.configuracionTicket2.Add("LIBRES", new PosTam(74, 56));

            base.configuracionTicket3 = new Hashtable();
            // Ticket record 3 holds one header line setting. Its 60 characters of text run from
            // offset 21 to 81, followed by a one-character CABECERAS_INDEPENDIENTES at 81 and
            // LIBRES from 82 to 130.
            base.configuracionTicket3.Add("MAESTRA", new PosTam(0, 2));
            base.configuracionTicket3.Add("CLAVE", new PosTam(2, 2, "L7"));
            base.configuracionTicket3.Add("GRUPO", new PosTam(4, 2));
            base.configuracionTicket3.Add("OPERACION", new PosTam(6, 1));
            base.configuracionTicket3.Add("FORMATO", new PosTam(7, 2));                        
            base.configuracionTicket3.Add("NUMERO_CABECERA", new PosTam(9, 2));
            base.configuracionTicket3.Add("MODO", new PosTam(11, 2));
            base.configuracionTicket3.Add("FONT",new PosTam(13, 2));
            base.configuracionTicket3.Add("MAGNIFICACION",new PosTam(15, 2));
            base.configuracionTicket3.Add("LINEA", new PosTam(17, 1));
            base.configuracionTicket3.Add("EFECTO",new PosTam(18, 1));
            base.configuracionTicket3.Add("UBICACION",new PosTam(19, 1));
            base.configuracionTicket3.Add("ALINEACION", new PosTam(20, 1));
            base.configuracionTicket3.Add("TEXTO",new PosTam(21, 60));
            base.configuracionTicket3.Add("CABECERAS_INDEPENDIENTES",new PosTam(81, 1));
            base.configuracionTicket3.Add("LIBRES", new PosTam(82, 48));
            #endregion


        }
    
        //ANCHO ETIQUETAS
        public static int ANCHO = 480;
        /// <summary>
        /// This is the same value as the CLAVE of the label dimension table, and CLAVE_TICKET below
        /// matches ticket record 2. Both fields are public static and not readonly, so they are
        /// shared by every instance.
        /// </summary>
        public static string CLAVE = "4R";
        //tiket2
	    public static string CLAVE_TICKET = "H9";

        //OVERRIDE
        public override void GuardarTxCabeceras(string path)
        {
            // Reads every header row for this model, with modelo converted to a short and
            // concatenated into the SQL text. If no rows come back, the method returns without
            // creating or touching the file at path.
            DataTable dt = AccesoDatosGenerico.EjecutaQuery("select * from dat_cabecera_etiqueta where IdModeloBalanza = " + Convert.ToInt16(modelo)).Tables[0];

            if (dt.Rows.Count > 0)
            {
                // Text is encoded with the ANSI code page of the current thread's culture, so the
                // bytes written depend on the machine's regional settings. The false argument to
                // StreamWriter overwrites any existing file.
                Encoding enc = Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage);
                                
                //guardar archivo
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path, false, enc))
                {
                    
                    // EscribirCabeceraTx writes the record prefix and returns its length. That
                    // length is kept so that each new record can reset the free space to the same
                    // value.
                    int lenCabecera = EscribirCabeceraTx(sw);

                    // libre is the room left in the current 130-character record. For example,
                    // with a 6-character prefix (MAESTRA, CLAVE and GRUPO end at offset 6), libre
                    // starts at 124.
                    int libre = (this.tamanioRegistro - lenCabecera);

                    // Holds the length of the last slot written. It starts at 0, so the first row
                    // never opens a new record.
                    int lenCabeceraWrite = 0;

                    foreach (DataRow dr in dt.Rows)
                    {
                        // Before writing, the check uses the previous slot's length as the size of
                        // the next one. Trace with libre at 124 and 55-character slots: row 1
                        // leaves 69, row 2 leaves 14, and row 3 sees 14 - 55 < 0, so it starts a
                        // new record and then leaves 69 again.
                        if (libre - lenCabeceraWrite < 0)
                        {
                            // The full record is closed with LIBRES-size spaces rather than the
                            // counted libre. In the trace above, both values are 14.
                            if (((PosTam)this.configuracionCabeceras["LIBRES"]).Tamanio > 0)
                                sw.Write(new string(' ', ((PosTam)this.configuracionCabeceras["LIBRES"]).Tamanio));

                            // Every record except the last ends with the writer's NewLine, so the
                            // file holds one record per line.
                            sw.Write(sw.NewLine);

                            // The new record gets a fresh prefix. The length this call returns is
                            // ignored, and lenCabecera from the first call is reused.
                            EscribirCabeceraTx(sw);

                            libre = (this.tamanioRegistro - lenCabecera);
                        }  

                        int id = 0;
                        // A missing or non-numeric IdCabecera leaves id at 0, which produces line
                        // number 000 instead of throwing.
                        int.TryParse(Convert.ToString(dr["IdCabecera"]), out id);
                        // The format string has as many zeros as LINEA's length, "000", so 7
                        // becomes "007". An id above 999 still prints in full, such as "1234", and
                        // the extra character is counted through linea.Length.
                        string linea = id.ToString(new string('0', ((PosTam)configuracionCabeceras["LINEA"]).Tamanio));
                        sw.Write(linea);
                        string texto = Convert.ToString(dr["Descripcion"]);

                        // lut is the slot's text width, 52.
                        int lut = ((PosTam)this.configuracionCabeceras["TEXTO"]).Tamanio;
                        // Without PC_Chino, width is measured in characters, and the text is cut
                        // or padded with spaces to exactly 52; for example, "ABC" gets 49 spaces.
                        if (!Design.PC_Chino)
                        {                            
                            if (texto.Length > lut)
                                texto = texto.Substring(0, lut);
                            else if (texto.Length < lut)
                                texto += new string(' ', lut - texto.Length);
                            
                            lenCabeceraWrite = linea.Length + texto.Length;
                        }
                        else
                        {
                            // With PC_Chino set, width is measured by ContarBytes instead of the
                            // string length. Short text is padded by the missing count and then
                            // counted again.
                            int tam = ContarBytes(texto);
                            if (tam < lut)
                            {
                                texto += new string(' ', lut - tam);
                                tam = ContarBytes(texto);
                            }
                            else if (tam > lut)
                            {
                                // Long text loses one trailing character at a time until the count
                                // is at most 52. If removing a character lowers the count by more
                                // than one, the result can end below 52, and it is not padded
                                // again.
                                while (tam > lut)
                                {
                                    texto = texto.Remove(texto.Length-1, 1);
                                    tam = ContarBytes(texto);
                                }
                            }
                            // The slot length takes the final count rather than lut, so libre
                            // still matches what was actually written.
                            lenCabeceraWrite = linea.Length + tam;
                        }
                        
                        sw.Write(texto);                                                    
                        
                        // Subtracting after the write means the test at the top of the loop
                        // compares the remaining space with the slot just written.
                        libre -= lenCabeceraWrite;
                    }

                    //rellenar con caracteres vacios
                    if (libre > 0)
                        sw.Write(new string(' ', libre));

                    // Before this close, the last, partly filled record was padded with libre
                    // spaces to its full length. Unlike the earlier records, it gets no trailing
                    // NewLine.
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// A logo is accepted only if it fits within ANCHO_LOGO_IMPRESION by ALTURA_LOGO_IMPRESION
        /// and its width is a multiple of 8, which is the kind of width AjustarLogo produces. A
        /// null image throws on the first property read.
        /// </summary>
        public override bool ValidarLogo(Image logo)
        {
            bool bRet = true;

            // A width of 200 passes the modulo test (200 % 8 = 0), while 203 fails it. At one bit
            // per pixel, a width that is a multiple of 8 fills whole bytes in each row.
            if (logo.Width > ANCHO_LOGO_IMPRESION || logo.Height > ALTURA_LOGO_IMPRESION || logo.Width % 8 != 0)
                bRet = false;

            return bRet;
        }

        /// <summary>
        /// Produces a print-ready logo in four steps: the image and the print limits go to
        /// ConvertirA32ARGB, the result is widened to a multiple of 8, then dithered, then turned
        /// into a 1-bit bitmap. The method is static and uses no instance state.
        /// </summary>
        public static Bitmap AjustarLogo(Bitmap bmp500)
        {            
            Bitmap logoImpresion = LN.Elementos.Logo.ConvertirA32ARGB(bmp500, ANCHO_LOGO_IMPRESION, ALTURA_LOGO_IMPRESION);

            // The width is rounded up to the next multiple of 8 while the height stays the same.
            // For example, 203 % 8 = 3, so 203 becomes 203 + 5 = 208.
            if (logoImpresion.Width % 8 != 0)
                logoImpresion = LN.Elementos.Logo.CambiarTamanioBmp(logoImpresion, new Size(logoImpresion.Width + (8 - logoImpresion.Width % 8), logoImpresion.Height));

            // Stucki dithering spreads each pixel's rounding error to its neighbours, turning grey
            // levels into patterns of black and white dots before the 1-bit step.
            logoImpresion = new Imaging.Filters.StuckiDithering().Apply(logoImpresion);
            // The dithered image is passed to Canvas.FaqCopyTo1bpp, and that call's result is what
            // the method returns.
            logoImpresion = Canvas.FaqCopyTo1bpp(logoImpresion);

            return logoImpresion;
        }
    }
}
