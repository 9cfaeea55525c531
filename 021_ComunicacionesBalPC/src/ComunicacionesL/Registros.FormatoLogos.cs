/*
 * Turns logo rows from a DataTable into the fixed 130-character records sent to scales.
 * GenerarGL_EnBytes makes one batch of monochrome records: a header, index records listing each
 * logo, hex data records and an end record, all numbered by one running counter. GenerarDL_IM and
 * GenerarDL_IM_EnBytes encode each color logo as dimensions, an RGB565 palette and raw pixel
 * bytes, split over as many records as needed. The record sequence number in those color records
 * comes from the static field contRegistrosLogosColor. Each caller resets it to zero per logo, and
 * the two header helpers advance it. GenerarLD makes the label-printer data records and calls
 * GenerarL0 to add a description record for a rotated copy.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FuncionesCom;
using System.Data;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// Obtiene la lista de los registros GL y los almacena en un array de bytes.
        /// </summary>
        public static List<byte[]> GenerarGL_EnBytes(Balanza.TIPO_DISPLAY tipoDisplay, Balanza.TIPO_BALANZA oTipoBalanza, String sDirLogica, String sGrupo, DataRow[] drLogos, LogApp oLog)
        {
            // The general logo type comes only from the first row. An empty array or an
            // unparseable value leaves it at 0.
            int tipoLogoGeneral = 0;
            if (drLogos.Length > 0)
                int.TryParse(Convert.ToString(drLogos[0]["TipoLogo"]), out tipoLogoGeneral);
            
            // iContador is the six-digit sequence number shared by every record of this call: 0
            // for the header, then the index, data and end records in order.
            List<byte[]> arrReg=new List<byte[]>();
            int iContador=0;
            StringBuilder sb;

            sb=new StringBuilder();
            // Header record: address, "GL", group, sequence, "0000", one type digit, then 113
            // zeros. With a two-character address and group this is 2+2+2+6+4+1+113 = 130
            // characters.
            sb.Append(sDirLogica + "GL" + sGrupo + iContador.ToString("D6") + "0000" + tipoLogoGeneral.ToString("0"));
            sb.Append(new string('0', 113));
            byte[] reg = new byte[130];
            // BlockCopy takes exactly the first 130 encoded bytes. A shorter text throws
            // ArgumentException, and anything past 130 bytes is dropped. Every record below is
            // copied the same way.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(sb.ToString()), 0, reg, 0, 130);
            arrReg.Add(reg);
            iContador++;

            String sAncho, sAlto, sOrden, sBmp;
            sBmp = String.Empty;
            // D900 scales read the Star columns and all other models read the 500 columns. The
            // same choice feeds both the index records and the data records.
            if (oTipoBalanza == Balanza.TIPO_BALANZA.D900)
            {
                sAncho = "AnchoStar";
                sAlto = "AltoStar";
                sOrden = "OrdenStar";
                sBmp = "BmpStar";
            }
            else
            {
                sAncho = "Ancho500";
                sAlto = "Alto500";
                sOrden = "Orden500";
                sBmp = "Bmp500";
            }

            // contR1 is the slot (1 to 9) the next logo takes in the current index record. A value
            // of 1 means a new record must be started.
            int contR1=1;
            foreach (DataRow dr in drLogos)
            {
                int iOrden;
                int.TryParse(Convert.ToString(dr[sOrden]), out iOrden);
                int tipoLogo;
                int iAncho;
                int.TryParse(Convert.ToString(dr[sAncho]), out iAncho);
                int iAlto;
                int.TryParse(Convert.ToString(dr[sAlto]), out iAlto);
                int.TryParse(Convert.ToString(dr["TipoLogo"]), out tipoLogo);

                // On TFT7, TFT12 and TFT15 displays, logos of type 3 or 4 are left out. The same
                // test in the data loop keeps the index and the data in step.
                if(!((tipoDisplay==Balanza.TIPO_DISPLAY.TFT7 || tipoDisplay == Balanza.TIPO_DISPLAY.TFT12 || tipoDisplay == Balanza.TIPO_DISPLAY.TFT15) && (tipoLogo==3 || tipoLogo==4)))
                {
                    // sb is replaced only at slot 1. Otherwise it keeps growing across loop
                    // iterations until nine entries are collected.
                    if (contR1 == 1)
                    {
                        sb = new StringBuilder();
                        sb.Append(sDirLogica + "GL" + sGrupo + iContador.ToString("D6") + "1");
                    }
                    // Each index entry is 12 characters: order (3), type (1), width (4) and height
                    // (4).
                    sb.Append(iOrden.ToString("D3"));
                    sb.Append(tipoLogo.ToString("D1"));
                    sb.Append(iAncho.ToString("D4"));
                    sb.Append(iAlto.ToString("D4"));

                    // Nine entries make 108 characters. Add 9 zeros and the 13-character prefix
                    // (with a two-character address and group) and the record is 130 long. The
                    // counter then advances and the slot returns to 1.
                    if (contR1 == 9)
                    {
                        sb.Append(new string('0', 9));
                        reg = new byte[130];
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(sb.ToString()), 0, reg, 0, 130);
                        arrReg.Add(reg);
                        contR1 = 1;
                        iContador++;
                    }
                    else
                    {
                        ++contR1;
                    }
                }
            }
            // This flushes a partly filled index record. Each empty slot is filled with 12 zeros.
            // Example: 4 logos written leaves contR1 = 5, so 12*(10-5) = 60 zeros are added, then
            // the usual 9.
            if (contR1 > 1)
            {
                sb.Append(new string('0', 12 * (10 - contR1)));
                sb.Append(new string('0', 9));
                reg = new byte[130];
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(sb.ToString()), 0, reg, 0, 130);
                arrReg.Add(reg);
                iContador++;
            }

            foreach (DataRow dr in drLogos)
            {
                int tipoLogo=0;
                int.TryParse(Convert.ToString(dr["TipoLogo"]), out tipoLogo);
                if (!((tipoDisplay == Balanza.TIPO_DISPLAY.TFT7 || tipoDisplay == Balanza.TIPO_DISPLAY.TFT12 || tipoDisplay == Balanza.TIPO_DISPLAY.TFT15) && (tipoLogo == 3 || tipoLogo == 4)))
                {
                    // The bitmap data string from ObtenerDatosBmp is cut into 114-character
                    // chunks. Example: 300 characters gives ceil(300/114) = 3 chunks of 114, 114
                    // and 72. An empty string produces no data records.
                    object oDatosBmp2;
                    using (System.IO.MemoryStream msGL = new System.IO.MemoryStream((byte[])dr[sBmp]))
                    using (System.Drawing.Bitmap oBmpGL = new System.Drawing.Bitmap(msGL))
                        oDatosBmp2 = GeneradorRegistrosLogos.ObtenerDatosBmp(oBmpGL);
                    int iNumTrozos = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(Convert.ToString(oDatosBmp2).Length) / 114));
                    for (int a = 0; a < iNumTrozos; a++)
                    {
                        string sTrozoLogo;
                        // When exactly 114 characters or fewer remain, the else branch takes the
                        // rest, so the last chunk is never read past the end.
                        if (Convert.ToString(oDatosBmp2).Length > (a * 114) + 114)
                            sTrozoLogo = Convert.ToString(oDatosBmp2).Substring(a * 114, 114);
                        else
                            sTrozoLogo = Convert.ToString(oDatosBmp2).Substring(a * 114, Convert.ToString(oDatosBmp2).Length - (a * 114));

                        sb=new StringBuilder();
                        sb.Append(sDirLogica + "GL" + sGrupo + iContador.ToString("D6") + "2");
                        // Half the chunk length is written as a two-digit count (72 characters
                        // gives "36"). The chunk plus padding always totals 115 characters, so
                        // prefix 13 + count 2 + 115 = 130.
                        sb.Append((sTrozoLogo.Length / 2).ToString("D2") + sTrozoLogo + new string('0', 115 - sTrozoLogo.Length));
                        iContador++;
                        reg = new byte[130];
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(sb.ToString()), 0, reg, 0, 130);
                        arrReg.Add(reg);
                    }
                }
            }
            // The end record, type "3" plus 117 zeros, is always appended, even when no logo
            // passed the display filter.
            sb=new StringBuilder();
            sb.Append(sDirLogica + "GL" + sGrupo + iContador.ToString("D6") + "3");
            sb.Append(new string('0', 117));
            reg = new byte[130];
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(sb.ToString()), 0, reg, 0, 130);
            arrReg.Add(reg);
            return arrReg;
        } 

        /// <summary>
        /// Obtiene la lista de los registros DL/IM que componen un logo en color y los retorna como un string.
        /// </summary>
        public static List<string> GenerarDL_IM(Balanza.TIPO_DISPLAY tipoDisplay, String sDirLogica, String sGrupo, DataRow[] drLogos, LogApp oLog)
        {
            // The marker separates the records inside one StringBuilder. The final Split cuts them
            // apart and removes it.
            string DALBEBEX = "DALBEBEX"; //Este string debe constar al principio del registro de cada línea.
            String sMagic = "DL"; //El registro DL, o el IM cuando el logo es mayor de 2000.

            List<string> lListaRegistrosLogos = new List<string>();

            foreach (DataRow dr in drLogos)
            {
                // The sequence counter restarts for each logo, so that logo's first header carries
                // "00". EscribirCabeceraLogos advances it on every header it writes.
                contRegistrosLogosColor = 0;
                int tipoLogo = 0;
                int.TryParse(Convert.ToString(dr["TipoLogo"]), out tipoLogo);
                // TFT12 and TFT15 displays read their own order and bitmap columns. Every other
                // display reads the Star columns.
                string sOrdenLogo = "OrdenStar";
                string sBmpLogo = "BmpStar";
                if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
                {
                    sOrdenLogo = "OrdenD900_12";
                    sBmpLogo = "BmpD900_12";
                }
                else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
                {
                    sOrdenLogo = "OrdenD900_15";
                    sBmpLogo = "BmpD900_15";
                }
                int orden = 0;
                int.TryParse(Convert.ToString(dr[sOrdenLogo]), out orden);
                // Orders above 2000 use "IM" with a six-digit number (14-character header). Others
                // use "DL" with four digits (12-character header). These lengths set the restart
                // offsets used below.
                if (orden > 2000)
                    sMagic = "IM";
                else
                    sMagic = "DL";

                StringBuilder sb = new StringBuilder();

                // An inactive logo gets a single header-only record with id 1, padded with '0'.
                // Its bitmap is never read.
                if (Convert.ToString(dr["Activo"]) == "0")
                {
                    EscribirCabeceraLogos(sMagic, sb, 1, sDirLogica, sGrupo, tipoLogo, orden);

                    int iRegLen = sb.Length;
                    string sPadding = new string('0', 130 - iRegLen);
                    sb.Append(sPadding);
                    lListaRegistrosLogos.Add(sb.ToString());
                }
                else if (dr[sBmpLogo] != DBNull.Value)
                {
                    // The first record of an active logo carries id 1.
                    EscribirCabeceraLogos(sMagic, sb, 1, sDirLogica, sGrupo, tipoLogo, orden);

                    System.Drawing.Bitmap oBmp = new System.Drawing.Bitmap(new System.IO.MemoryStream((byte[])dr[sBmpLogo]));

                    int iWidth = oBmp.Width;

                    // The width becomes four hex digits and is split into a low and a high byte.
                    // Example: 320 is "0140", giving 0x40 then 0x01. A width above 0xFFFF makes
                    // the padding count negative, and the string constructor throws.
                    string sWidth = iWidth.ToString("X2");
                    sWidth = sWidth.Insert(0, new string('0', 4 - sWidth.Length));
                    byte[] sWidthLH = new byte[] { byte.Parse(sWidth[2].ToString() + sWidth[3].ToString(), System.Globalization.NumberStyles.HexNumber) };
                    byte[] sWidthRH = new byte[] { byte.Parse(sWidth[0].ToString() + sWidth[1].ToString(), System.Globalization.NumberStyles.HexNumber) };

                    // Each dimension takes 4 bytes: low byte, high byte, then two NULs.
                    sb.Append(Encoding.Default.GetString(sWidthLH));
                    sb.Append(Encoding.Default.GetString(sWidthRH));
                    sb.Append('\0');
                    sb.Append('\0');

                    int iHeight = oBmp.Height;

                    string sHeight = iHeight.ToString("X2");
                    sHeight = sHeight.Insert(0, new string('0', 4 - sHeight.Length));
                    byte[] sHeightLH = new byte[] { byte.Parse(sHeight[2].ToString() + sHeight[3].ToString(), System.Globalization.NumberStyles.HexNumber) };
                    byte[] sHeightRH = new byte[] { byte.Parse(sHeight[0].ToString() + sHeight[1].ToString(), System.Globalization.NumberStyles.HexNumber) };

                    sb.Append(Encoding.Default.GetString(sHeightLH));
                    sb.Append(Encoding.Default.GetString(sHeightRH));
                    sb.Append('\0');
                    sb.Append('\0');

                    // iRegisterSize counts payload bytes (starting at 8 for the dimensions) for
                    // the 512-byte rounding. iRegLen counts characters in the current
                    // 130-character record only. sb.Length also includes earlier records and
                    // markers, so iRegLen is tracked separately.
                    int iRegisterSize = 8;
                    int iRegLen = sb.Length;

                    // Añadimos los colores 
                    foreach (System.Drawing.Color color in oBmp.Palette.Entries)
                    {
                        // Conversion de R, G y B en formato 16 bits RGB-565.
                        byte R = color.R;
                        byte G = color.G;
                        byte B = color.B;
                        // RGB565 keeps the top 5 bits of red, 6 of green and 5 of blue. Example:
                        // (255,128,0) gives (31<<11)|(32<<5)|0 = 0xFC00, written low byte 0x00
                        // first, then 0xFC.
                        ushort rgb = (ushort)(((R >> 3) << 11) | ((G >> 2) << 5) | (B >> 3));
                        // Reconversion de short a byte[2] con valores little endian
                        string rgbHexString = rgb.ToString("X2");
                        rgbHexString = rgbHexString.Insert(0, new string('0', 4 - rgbHexString.Length));
                        byte[] sRgbHexLH = new byte[] { byte.Parse(rgbHexString[2].ToString() + rgbHexString[3].ToString(), System.Globalization.NumberStyles.HexNumber) };
                        byte[] sRgbHexRH = new byte[] { byte.Parse(rgbHexString[0].ToString() + rgbHexString[1].ToString(), System.Globalization.NumberStyles.HexNumber) };
                        String sLH = Encoding.Default.GetString(sRgbHexLH);
                        String sRH = Encoding.Default.GetString(sRgbHexRH);

                        // With one character left, the colour's low byte closes this record and
                        // the high byte opens the next. The new offset is header plus one byte: 13
                        // for DL, 15 for IM.
                        if (iRegLen == 129)
                        {
                            /* El registro anterior no ha podido albergar el byte sobrante
                             * de RGB565. Se añade a este registro.
                             */
                            sb.Append(sLH);
                            sb.Append(DALBEBEX);
                            EscribirCabeceraLogos(sMagic, sb, 2, sDirLogica, sGrupo, tipoLogo, orden);
                            sb.Append(sRH);
                            if (sMagic.Equals("DL"))
                                iRegLen = 13;
                            else
                            {
                                iRegLen = 15;
                            }
                        }
                        else if (iRegLen == 130)
                        {
                            // Es un nuevo registro
                            sb.Append(DALBEBEX);
                            EscribirCabeceraLogos(sMagic, sb, 2, sDirLogica, sGrupo, tipoLogo, orden);
                            sb.Append(sLH + sRH);
                            if (sMagic.Equals("DL"))
                                iRegLen = 14;
                            else
                            {
                                iRegLen = 16;
                            }
                        }
                        else
                        {
                            sb.Append(sLH + sRH);
                            iRegLen += 2;
                        }
                        // Each palette entry adds 2 bytes to the payload count.
                        iRegisterSize += 2;
                    }

                    // Añadimos la imagen
                    System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, oBmp.Width, oBmp.Height);
                    System.Drawing.Imaging.BitmapData oBmpdata =
                        oBmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, oBmp.PixelFormat);

                    // Stride is the number of bytes per stored row, including row padding. The
                    // loop walks all Stride*Height bytes.
                    int byteStride = Convert.ToInt32(Math.Abs(oBmpdata.Stride));
                    int regWidth = 0;
                    unsafe
                    {
                        byte* ptr = (byte*)oBmpdata.Scan0.ToPointer();
                        for (int i = 0; i < (byteStride * oBmp.Height); i++)
                        {
                            // Only the first Width bytes of each row are written. Example: width
                            // 30, stride 32. Bytes 0 to 29 are written and byte 30 is skipped. At
                            // byte 31, regWidth equals 31, so it is set to -1 and the increment
                            // brings it to 0 for the next row.
                            if (byteStride != oBmp.Width && regWidth >= oBmp.Width)
                            {
                                //Aqui no se procesan los bytes de relleno al final de cada fila
                                if (regWidth == byteStride - 1)
                                    regWidth = -1;
                            }
                            else
                            {
                                byte imageInBytes = ptr[i];
                                // A pixel byte never splits, so a full record simply starts a new
                                // one with id 2 and the offset after its header.
                                if (iRegLen == 130)
                                {
                                    // Es un nuevo registro
                                    sb.Append(DALBEBEX);
                                    EscribirCabeceraLogos(sMagic, sb, 2, sDirLogica, sGrupo, tipoLogo, orden);
                                    if (sMagic.Equals("DL"))
                                        iRegLen = 12;
                                    else
                                    {
                                        iRegLen = 14;
                                    }
                                }
                                sb.Append(ObtenerStringUnicode(imageInBytes, 1));
                                iRegLen++;
                                iRegisterSize++;
                            }
                            regWidth++;
                        }
                        // The bits are unlocked only after every row has been copied into sb.
                        oBmp.UnlockBits(oBmpdata);
                        oBmp.Dispose();

                        /* Si el logo no ocupa un múltiplo entero de registros, se rellena el último registro.
                         */
                        while ((iRegisterSize % 512) != 0)
                        {
                            if (iRegLen == 130)
                            {
                                // Es un nuevo registro
                                sb.Append(DALBEBEX);
                                EscribirCabeceraLogos(sMagic, sb, 2, sDirLogica, sGrupo, tipoLogo, orden);
                                if (sMagic.Equals("DL"))
                                    iRegLen = 12;
                                else
                                {
                                    iRegLen = 14;
                                }
                            }
                            sb.Append(ObtenerStringUnicode(0xFF, 1));
                            iRegisterSize++;
                            iRegLen++;
                        }

                        /* Relleno hasta el tamaño máximo del registro */
                        string padding = new string('0', 130 - iRegLen);
                        sb.Append(padding);

                        // The last record fills the final 130 characters, so Length-124 is its
                        // offset 6, the id digit. Setting it to '3' marks the final record, even
                        // when the logo fits in the single id-1 record.
                        sb[sb.Length - 124] = '3';
                        // Splitting on the marker yields one 130-character string per record, in
                        // order.
                        lListaRegistrosLogos.AddRange(sb.ToString().Split(new string[] { DALBEBEX }, StringSplitOptions.RemoveEmptyEntries));
                    }
                }
            }
            return (lListaRegistrosLogos);
        }


        /// <summary>
        /// Obtiene la lista de los registros DL/IM que componen un logo en color y los retorna como un array de bytes.
        /// </summary>
        public static List<byte[]> GenerarDL_IM_EnBytes(Balanza.TIPO_DISPLAY tipoDisplay, String sDirLogica, String sGrupo, DataRow[] drLogos, LogApp oLog)
        {
            // sMagic is reassigned for every row from that row's order.
            String sMagic = "DL"; //El registro DL, o el IM cuando el logo es mayor de 2000.

            var lRegistros = new List<Byte[]>();
            foreach (DataRow dr in drLogos)
            {
                var aRegistro = new Byte[130];
                // The sequence counter restarts for each logo. EscribirCabeceraLogosBytes advances
                // it on every header it writes.
                contRegistrosLogosColor = 0;
                int tipoLogo = 0;
                int.TryParse(Convert.ToString(dr["TipoLogo"]), out tipoLogo);
                string sOrdenLogo = "OrdenStar";
                string sBmpLogo = "BmpStar";
                if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
                {
                    sOrdenLogo = "OrdenD900_12";
                    sBmpLogo = "BmpD900_12";
                }
                else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
                {
                    sOrdenLogo = "OrdenD900_15";
                    sBmpLogo = "BmpD900_15";
                }
                int orden = 0;
                int.TryParse(Convert.ToString(dr[sOrdenLogo]), out orden);
                if (orden > 2000)
                    sMagic = "IM";
                else
                    sMagic = "DL";

                /*Depende del tipo de comando, IM es de 116 bytes y DL de 118 bytes.*/
                int intLargoDatos;
                // intLargoDatos is the data area after the header. 130-116 = 14 for IM and 130-118
                // = 12 for DL, matching the header lengths that EscribirCabeceraLogosBytes writes.
                if (sMagic == "IM")
                {
                    intLargoDatos = 116;
                }
                else
                {
                    intLargoDatos = 118;
                }

                if (Convert.ToString(dr["Activo"]) == "0")
                {
                    EscribirCabeceraLogosBytes(sMagic, aRegistro, 1, sDirLogica, sGrupo, tipoLogo, orden);
                    // An inactive logo gets one record: header with id 1, then '0' characters for
                    // the whole data area.
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(new string('0', intLargoDatos)), 0, aRegistro, (130-intLargoDatos), intLargoDatos);
                    lRegistros.Add(aRegistro);
                }
                else
                {
                    // An active row whose bitmap column is null adds no records at all for that
                    // logo.
                    if (dr[sBmpLogo] != DBNull.Value)
                    {
                        Int32 intAOrigen = 0;

                        EscribirCabeceraLogosBytes(sMagic, aRegistro, 1, sDirLogica, sGrupo, tipoLogo, orden);

                        /*Ajusta el punto de escritura para LLDatos.*/
                        intAOrigen = 130-intLargoDatos;

                        System.Drawing.Bitmap oBmp = new System.Drawing.Bitmap(new System.IO.MemoryStream((byte[])dr[sBmpLogo]));

                        int iWidth = oBmp.Width;

                        string sWidth = iWidth.ToString("X2");
                        sWidth = sWidth.Insert(0, new string('0', 4 - sWidth.Length));
                        byte[] sWidthLH = new byte[] { byte.Parse(sWidth[2].ToString() + sWidth[3].ToString(), System.Globalization.NumberStyles.HexNumber) };
                        byte[] sWidthRH = new byte[] { byte.Parse(sWidth[0].ToString() + sWidth[1].ToString(), System.Globalization.NumberStyles.HexNumber) };

                        // Width is stored as low byte then high byte. The +4 skips two bytes that
                        // stay zero because the array is new.
                        aRegistro[intAOrigen] = sWidthLH[0];
                        aRegistro[intAOrigen + 1] = sWidthRH[0];
                        intAOrigen += 4;

                        int iHeight = oBmp.Height;

                        string sHeight = iHeight.ToString("X2");
                        sHeight = sHeight.Insert(0, new string('0', 4 - sHeight.Length));
                        byte[] sHeightLH = new byte[] { byte.Parse(sHeight[2].ToString() + sHeight[3].ToString(), System.Globalization.NumberStyles.HexNumber) };
                        byte[] sHeightRH = new byte[] { byte.Parse(sHeight[0].ToString() + sHeight[1].ToString(), System.Globalization.NumberStyles.HexNumber) };

                        aRegistro[intAOrigen] = sHeightLH[0];
                        aRegistro[intAOrigen + 1] = sHeightRH[0];
                        intAOrigen += 4;

                        // Payload bytes counted for the 512 rounding, starting with the 8
                        // dimension bytes.
                        int iRegisterSize = 8;

                        // Añadimos los colores 
                        foreach (System.Drawing.Color color in oBmp.Palette.Entries)
                        {
                            // Conversion de R, G y B en formato 16 bits RGB-565.
                            byte R = color.R;
                            byte G = color.G;
                            byte B = color.B;
                            System.UInt16 rgb = (ushort)(((R >> 3) << 11) | ((G >> 2) << 5) | (B >> 3));
                            // Reconversion de short a byte[2] con valores little endian
                            string rgbHexString = rgb.ToString("X2");
                            rgbHexString = rgbHexString.Insert(0, new string('0', 4 - rgbHexString.Length));
                            byte[] sRgbHexLH = new byte[] { byte.Parse(rgbHexString[2].ToString() + rgbHexString[3].ToString(), System.Globalization.NumberStyles.HexNumber) };
                            byte[] sRgbHexRH = new byte[] { byte.Parse(rgbHexString[0].ToString() + rgbHexString[1].ToString(), System.Globalization.NumberStyles.HexNumber) };

                            // A colour pair never straddles two records. The data starts at an
                            // even offset (20 or 22, then 12 or 14 after each restart) and grows
                            // by 2, so it hits 130 exactly.
                            if (intAOrigen == 130)
                            {
                                // Registro completo: se añade y se empieza uno nuevo.

                                lRegistros.Add(aRegistro);
                                aRegistro = new Byte[130];

                                EscribirCabeceraLogosBytes(sMagic, aRegistro, 2, sDirLogica, sGrupo, tipoLogo, orden);
                                intAOrigen = 130 - intLargoDatos;
                            }
                            
                            // The colour is stored little-endian: low byte, then high byte.
                            aRegistro[intAOrigen] = sRgbHexLH[0];
                            aRegistro[intAOrigen + 1] = sRgbHexRH[0];
                            intAOrigen+=2;

                            iRegisterSize += 2;
                        }

                        // Añadimos la imagen
                        System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, oBmp.Width, oBmp.Height);
                        System.Drawing.Imaging.BitmapData oBmpdata =
                            oBmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, oBmp.PixelFormat);

                        // Row padding beyond Width is skipped exactly as in GenerarDL_IM.
                        int byteStride = Convert.ToInt32(Math.Abs(oBmpdata.Stride));
                        int regWidth = 0;
                        unsafe
                        {
                            byte* ptr = (byte*)oBmpdata.Scan0.ToPointer();
                            for (int i = 0; i < (byteStride * oBmp.Height); i++)
                            {
                                if (byteStride != oBmp.Width && regWidth >= oBmp.Width)
                                {
                                    //Aqui no se procesan los bytes de relleno al final de cada fila
                                    if (regWidth == byteStride - 1)
                                        regWidth = -1;
                                }
                                else
                                {
                                    byte imageInBytes = ptr[i];
                                    
                                    // When the current record is full it is stored, and a new one
                                    // starts with id 2 and the write offset right after its
                                    // header.
                                    if (intAOrigen == 130)
                                    {
                                        // Registro completo: se añade y se empieza uno nuevo.

                                        lRegistros.Add(aRegistro);
                                        aRegistro = new Byte[130];

                                        EscribirCabeceraLogosBytes(sMagic, aRegistro, 2, sDirLogica, sGrupo, tipoLogo, orden);
                                        intAOrigen = 130 - intLargoDatos;
                                    }
                                    aRegistro[intAOrigen] = imageInBytes;

                                    intAOrigen++;
                                    iRegisterSize++;
                                }
                                regWidth++;
                            }
                            oBmp.UnlockBits(oBmpdata);
                            oBmp.Dispose();

                            /* Si el logo no ocupa un múltiplo entero de registros, se rellena el último registro.
                             */
                            while ((iRegisterSize % 512) != 0)
                            {
                                if (intAOrigen == 130)
                                {
                                    // Registro completo: se añade y se empieza uno nuevo.

                                    lRegistros.Add(aRegistro);
                                    aRegistro = new Byte[130];

                                    EscribirCabeceraLogosBytes(sMagic, aRegistro, 2, sDirLogica, sGrupo, tipoLogo, orden);
                                    intAOrigen = 130 - intLargoDatos;
                                }
                                aRegistro[intAOrigen] = 0xFF;
                                iRegisterSize++;
                                intAOrigen++;
                            }

                            /* Relleno hasta el tamaño máximo del registro */
                            if (intAOrigen < 130)
                            {
                                byte[] byPadding = Encoding.UTF8.GetBytes(new string('0', 130 - intAOrigen));
                                Buffer.BlockCopy(byPadding, 0, aRegistro, intAOrigen, 130 - intAOrigen);
                            }

                            // Byte 6 holds the id digit. Setting it to '3' marks the record as the
                            // last one of the logo.
                            aRegistro[6] = Convert.ToByte('3');


                            lRegistros.Add(aRegistro);
                        }
                    }
                }
            }
            return (lRegistros);
        }


        /// <summary>
        /// Método auxiliar que genera la cabecera del registro de un logo en color.
        /// </summary>
        /// <param name="registro">El registro del que se trata ("DL" o "IM").</param>
        /// <param name="sb">El registro que se está escribiendo.</param>
        /// <param name="idRegistro">El número de registro dentro del logo.</param>
        /// <param name="sDirLogica">La dirección lógica de la balanza.</param>
        /// <param name="sGrupo">El grupo de logos a cargar.</param>
        /// <param name="tipoLogo">El tipo de logo.</param>
        /// <param name="numeroLogo">El número o índice del logo.</param>
        private static void EscribirCabeceraLogos(string registro, StringBuilder sb, int idRegistro, String sDirLogica, String sGrupo, int tipoLogo, int numeroLogo)
        {
            // Layout: address, "DL"/"IM", two-digit sequence, id digit, type digit, then the logo
            // number. With a two-character address this is 12 characters for DL and 14 for IM.
            sb.Append(sDirLogica);
            sb.Append(registro);
            // The counter is a static field shared with EscribirCabeceraLogosBytes. After 99 it
            // wraps to 0, so the 101st header of a logo repeats "00".
            sb.Append(contRegistrosLogosColor.ToString("00"));
            if (contRegistrosLogosColor == 99)
                contRegistrosLogosColor = 0;
            else
                contRegistrosLogosColor++;
            sb.Append(idRegistro.ToString("0"));
            // Logo type 4 is written as 1. Every other type is written as 2.
            int tlogo = 2;
            if (tipoLogo == 4)
                tlogo = 1;
            sb.Append(tlogo.ToString("0"));

            if (registro.Equals("DL"))
            {
                // DL numbers never exceed 2000, so four digits hold them. IM numbers are above
                // 2000 and get six digits.
                sb.Append(numeroLogo.ToString("0000"));
            }
            else
                sb.Append(numeroLogo.ToString("000000"));  
        }

        /// <summary>
        /// Método auxiliar que genera la cabecera del registro de un logo en color.
        /// </summary>
        /// <param name="registro">El registro del que se trata ("DL" o "IM").</param>
        /// <param name="reg">El registro que se está escribiendo.</param>
        /// <param name="idRegistro">El número de registro dentro del logo.</param>
        /// <param name="sDirLogica">La dirección lógica de la balanza.</param>
        /// <param name="sGrupo">El grupo de logos a cargar.</param>
        /// <param name="tipoLogo">El tipo de logo.</param>
        /// <param name="numeroLogo">El número o índice del logo.</param>
        private static void EscribirCabeceraLogosBytes(string registro, Byte[] reg, int idRegistro, String sDirLogica, String sGrupo, int tipoLogo, int numeroLogo)
        {
            // Fields sit at fixed offsets: 0-1 address, 2-3 magic, 4-5 sequence, 6 id, 7 type,
            // then the number from offset 8. BlockCopy throws if a source is shorter than its
            // field, and extra bytes are dropped.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(sDirLogica), 0, reg, 0, 2);
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(registro), 0, reg, 2, 2);
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(contRegistrosLogosColor.ToString("00")), 0, reg, 4, 2);
            if (contRegistrosLogosColor == 99)
                contRegistrosLogosColor = 0;
            else
                contRegistrosLogosColor++;
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(idRegistro.ToString("0")), 0, reg, 6, 1);
            int tlogo = 2;
            if (tipoLogo == 4)
                tlogo = 1;
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(tlogo.ToString("0")), 0, reg, 7, 1);

            if (registro.Equals("DL"))
            {
                // DL numbers fill bytes 8-11 and IM numbers bytes 8-13, so the data starts at 12
                // or 14. These are the offsets intLargoDatos produces in the caller.
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(numeroLogo.ToString("0000")), 0, reg, 8, 4);
            }
            else
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(numeroLogo.ToString("000000")), 0, reg, 8, 6);
        } 

        /// <summary>
        /// Genera el string del registro L0.
        /// </summary>
        public static String GenerarL0(Boolean soloEnvioInstantaneoDFS, Balanza.TIPO_BALANZA oTipoBalanza, String sDirLogica, String sGrupo, DataRow drLogo, Boolean bRotado, LogApp oLog)
        {
            StringBuilder sb = new StringBuilder();
            // The L0 record starts with the address, "L0" and the group. The size fields follow.
            sb.Append(sDirLogica + "L0" + sGrupo);

            // An LP logo at order 94 with an empty AltoLP gets a fixed payload instead of computed
            // sizes. int.Parse here throws if OrdenLP is not an integer.
            if (oTipoBalanza == Balanza.TIPO_BALANZA.LP && int.Parse(drLogo["OrdenLP"].ToString()) == 94 && drLogo["AltoLP"].ToString() == "")
            {
                sb.Append("670000001");
            }
            else
            {
                int iOrdenAux;
                if (oTipoBalanza == Balanza.TIPO_BALANZA.LP)
                    int.TryParse(Convert.ToString(drLogo["OrdenLP"]), out iOrdenAux);
                else
                    int.TryParse(Convert.ToString(drLogo["OrdenL"]), out iOrdenAux);
                // Orders are remapped as (order-11)*2, and an order past the model's limit returns
                // an empty string. Example: OrdenL 13 becomes 4.
                if ((oTipoBalanza == Balanza.TIPO_BALANZA.LP && iOrdenAux <= 94) || (oTipoBalanza != Balanza.TIPO_BALANZA.LP && iOrdenAux <= 15))
                    iOrdenAux = (iOrdenAux - 11) * 2;
                else
                    return String.Empty;

                int ancho, alto;

                if (oTipoBalanza == Balanza.TIPO_BALANZA.LP)
                {
                    // For the rotated copy, width and height swap and the slot becomes odd
                    // (order+1). Unrotated logos keep the even slot.
                    if (bRotado)
                    {
                        int.TryParse(Convert.ToString(drLogo["AltoLP"]), out ancho);
                        int.TryParse(Convert.ToString(drLogo["AnchoLP"]), out alto);
                        iOrdenAux += 1;
                    }
                    else
                    {
                        int.TryParse(Convert.ToString(drLogo["AnchoLP"]), out ancho);
                        int.TryParse(Convert.ToString(drLogo["AltoLP"]), out alto);
                    }
                }
                else
                {
                    if (bRotado)
                    {
                        int.TryParse(Convert.ToString(drLogo["AltoL"]), out ancho);
                        int.TryParse(Convert.ToString(drLogo["AnchoL"]), out alto);
                        iOrdenAux += 1;
                    }
                    else
                    {
                        int.TryParse(Convert.ToString(drLogo["AnchoL"]), out ancho);
                        int.TryParse(Convert.ToString(drLogo["AltoL"]), out alto);
                    }
                }

                // Normalizamos el ancho
                ancho = ancho / 8;

                // Example: OrdenL 12, unrotated, width 240, height 80 gives "02" + "030" + "080".
                // The hundreds digit of the slot, "0", follows on the next line.
                sb.Append((iOrdenAux % 100).ToString("D2") + ancho.ToString("D3") + alto.ToString("D3"));
                sb.Append((iOrdenAux / 100).ToString("D1"));
            }
            // The result goes through RellenarCadenaConCeros with 130 as the length.
            return FuncionesComunes.RellenarCadenaConCeros(sb.ToString(), 130, oLog);
        }

        /// <summary>
        /// Genera todos los registros de logo LD necesarios a partir de un DataRow de dbLogos.
        /// Para cada LD añade las cabeceras adecuadas.
        /// </summary>
        public static List<string> GenerarLD(Boolean soloEnvioInstantaneoDFS, Balanza.TIPO_BALANZA oTipoBalanza, String sDirLogica, String sGrupo, DataRow drLogo, LogApp oLog)
        {
            // The list comes back empty when the order is out of range, and also when the bitmap
            // data is empty.
            List<string> lRegistrosLogo = new List<string>();
            StringBuilder sb = new StringBuilder();
            int iOrden;
            if (oTipoBalanza == Balanza.TIPO_BALANZA.LP)
                int.TryParse(Convert.ToString(drLogo["OrdenLP"]), out iOrden);
            else
                int.TryParse(Convert.ToString(drLogo["OrdenL"]), out iOrden);
            // Same remapping and limits as GenerarL0. An out-of-range order yields no LD records.
            if ((oTipoBalanza == Balanza.TIPO_BALANZA.LP && iOrden <= 94) || (oTipoBalanza != Balanza.TIPO_BALANZA.LP && iOrden <= 15))
                iOrden = (iOrden - 11) * 2;
            else
                return lRegistrosLogo;
            int i = 0;
            bool bFin = false;

            // LP scales take the BmpLP bitmap. All others use BmpL.
            System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])drLogo["BmpL"]);
            if (oTipoBalanza == Balanza.TIPO_BALANZA.LP)
                ms = new System.IO.MemoryStream((byte[])drLogo["BmpLP"]);

            System.Drawing.Bitmap oBmp = new System.Drawing.Bitmap(ms);
            object oDatosBmp2 = GeneradorRegistrosLogos.ObtenerDatosBmp(oBmp);

            // The data string is cut into 110-character chunks. Example: 250 characters gives 3
            // chunks of 110, 110 and 30.
            int iNumTrozos = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(Convert.ToString(oDatosBmp2).Length) / 110));
            for (int a = 0; a < iNumTrozos; a++)
            {
                string sTrozoLogo;
                if (Convert.ToString(oDatosBmp2).Length > (a * 110) + 110)
                    sTrozoLogo = Convert.ToString(oDatosBmp2).Substring(a * 110, 110);
                else
                {
                    sTrozoLogo = Convert.ToString(oDatosBmp2).Substring(a * 110, Convert.ToString(oDatosBmp2).Length - (a * 110));
                    bFin = true;
                }
                sb = new StringBuilder();
                // Each record holds address, "LD", group, two-digit slot, three-digit chunk index,
                // then a flag digit.
                sb.Append(sDirLogica + "LD" + sGrupo + iOrden.ToString("D2") + i.ToString("D3"));
                // The last chunk gets "2", which takes precedence over the first chunk's "1", so a
                // one-chunk logo is flagged "2". Middle chunks get "0". For 3 chunks the flags are
                // 1, 0, 2.
                if (bFin)
                    sb.Append("2");
                else if (i == 0)
                    sb.Append("1");
                else
                    sb.Append("0");
                // The chunk is padded with '0' to 111 characters.
                sb.Append(sTrozoLogo + new string('0', 111 - sTrozoLogo.Length));
                i++;
                lRegistrosLogo.Add(FuncionesComunes.RellenarCadenaConCeros(sb.ToString(), 130, oLog));
            }
            // SERIE_L and LP scales also get a rotated copy: slot +1, its L0 description, then its
            // LD records.
            if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || oTipoBalanza == Balanza.TIPO_BALANZA.LP)
            {
                iOrden += 1;
                // GenerarL0 recomputes the slot from the row and adds 1 itself because bRotado is
                // true. The incremented iOrden here is used only in the LD headers.
                string reg = GenerarL0(true, oTipoBalanza, sDirLogica, sGrupo, drLogo, true, oLog);
                lRegistrosLogo.Add(reg);

                i = 0;
                bFin = false;
                // RotateFlip changes oBmp in place by 90 degrees clockwise. It must come after the
                // unrotated data has been read.
                oBmp.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                object oDatosBmp3 = GeneradorRegistrosLogos.ObtenerDatosBmp(oBmp);
                // The chunk index and end flag restart for the rotated data, which is split into
                // the same 110-character chunks.
                iNumTrozos = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(Convert.ToString(oDatosBmp3).Length) / 110));
                for (int a = 0; a < iNumTrozos; a++)
                {
                    string sTrozoLogo;
                    if (Convert.ToString(oDatosBmp3).Length > (a * 110) + 110)
                        sTrozoLogo = Convert.ToString(oDatosBmp3).Substring(a * 110, 110);
                    else
                    {
                        sTrozoLogo = Convert.ToString(oDatosBmp3).Substring(a * 110, Convert.ToString(oDatosBmp3).Length - (a * 110));
                        bFin = true;
                    }
                    sb = new StringBuilder();
                    sb.Append(sDirLogica + "LD" + sGrupo + iOrden.ToString("D2") + i.ToString("D3"));
                    if (bFin)
                        sb.Append("2");
                    else if (i == 0)
                        sb.Append("1");
                    else
                        sb.Append("0");
                    sb.Append(sTrozoLogo + new string('0', 111 - sTrozoLogo.Length));
                    i++;
                    lRegistrosLogo.Add(FuncionesComunes.RellenarCadenaConCeros(sb.ToString(), 130, oLog));
                }
            }
            oBmp.Dispose();
            ms.Dispose();
            return lRegistrosLogo;
        }
    }
}
