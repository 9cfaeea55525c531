using System;

namespace RGI
{
    partial class FrmMain
    {
        /// <summary>
        /// Genera los ficheros de ticket y pedidos
        /// </summary>
        private void GenerarFicherosTicketsTormelia() // 19/11/2013 Procedimiento normal
        {
            // 03/06/2014 Puesto para accesos simultaneos para evitar devolver unos ficheros de un pedido y otros de otro
            System.Text.StringBuilder cadenaWhereAccesosSimultaneos = new System.Text.StringBuilder();
            int iTextoWhereAccesoSimultaneo = 1;

            try
            {
                // 19/12/2013 Puesto para que si no esta definido el ftp de tcp/ip no generemos los ficheros
                if (HayExportacionTicketsDefinida())
                {
                    System.Data.DataTable dtTicketsPendientes = ObtenerTablaTicketsSinExportar();
                    int numeroTicketsPendientes = dtTicketsPendientes.Rows.Count; // Leo el numero de tickets pendientes

                    // Ruta donde ponemos los ficheros generados
                    string sRutaExportacion = @"C:\Abaco\Abaco_Export\JOUR.DAT";
                    if (ficheroExportacion.lstFileConfigExport.Count > 0)
                    {
                        sRutaExportacion = ficheroExportacion.lstFileConfigExport[0].PATH_FILE;
                        if (!System.IO.Directory.Exists(sRutaExportacion))
                        {
                            System.IO.Directory.CreateDirectory(sRutaExportacion);
                        }

                        if (!sRutaExportacion.EndsWith(@"\"))
                            sRutaExportacion = sRutaExportacion + @"\";
                        sRutaExportacion += "JOUR.DAT";
                        
                    }
                    else if (!System.IO.Directory.Exists(@"C:\Abaco\Abaco_Export"))
                    {
                        System.IO.Directory.CreateDirectory(@"C:\Abaco\Abaco_Export");
                    }

                    // Si hay ticket los exportamos a fichero
                    if (numeroTicketsPendientes > 0)
                    {
                        // Si tienen checkeado cancelar exportación salimos del procedimiento.
                        ChequeaCancelarExportacion(numeroTicketsPendientes);

                        // Se calcula el número de tickets que van a ser exportados
                        int iNumeroTickets = ObtenerNumeroTickets(dtTicketsPendientes);
                        contadorTicketsTotal = CompruebaLimiteTickets(contadorTicketsTotal + iNumeroTickets);

                        SetContadorExportacion(); // Muestra numero
                        RefrescarControl(this.panelVentas);

                        ficheroExportacion.lstError = new System.Collections.Generic.List<GeneralIntegration.FileErrorExport>(); // Debemos limpiar siempre esta lista antes de una nueva exportación

                        System.Data.DataTable dtTicketsPendientesAux = dtTicketsPendientes.Copy(); // Se copia porque se va a eliminar las lineas escritas
                        for (int i = 0; i < dtTicketsPendientesAux.Rows.Count; i++)
                        {
                            if (dtTicketsPendientesAux.Rows[i].RowState != System.Data.DataRowState.Deleted)
                            {
                                System.Data.DataRow fila = dtTicketsPendientesAux.Rows[i];
                                ContenidoFila contenidoFila = new ContenidoFila(fila);

                                if (string.IsNullOrEmpty(contenidoFila.idTicket))
                                {
                                    dtTicketsPendientesAux.Rows[i].Delete();
                                    CommonClasses.LogApl.GuardaLog("(RGI) Error ticket : " + contenidoFila.infoNumTicket + ", tienda: " + contenidoFila.idTienda + ", id balanza: " + contenidoFila.idBalanzaMaestra + ", tipo venta: " + contenidoFila.tipoVenta);
                                    continue;
                                }

                                System.Data.DataRow[] filasAExportar = dtTicketsPendientesAux.Select("IdTicket=" + fila["IdTicket"].ToString()); // Obtenemos todas las lineas del ticket a exportar

                                // Exportamos el ticket
                                ExportarVentasTormelia(sRutaExportacion, filasAExportar, dtTicketsPendientesAux);

                                // 03/06/2014 Marcamos los exportados, si no exportamos a nfs la actualización se la guardamos para dejarla al final y bloquear menos registros
                                ConstruirMarcarExportados(fila, false, ref cadenaWhereAccesosSimultaneos, ref iTextoWhereAccesoSimultaneo);

                                // Por cada exportación eliminamos las lineas exportadas de la tabla global
                                foreach (System.Data.DataRow filaExportada in filasAExportar)
                                    filaExportada.Delete();

                                // Mostramos información en el formulario de logs
                                this.contadorTickets = IncrementaContadorTickets(this.contadorTickets);
                                SetContadorExportacion(); // Muestra numero
                                RefrescarControl(this.panelVentas);
                                SetRegistroExportacion(CommonClasses.AccesoMensajes.ObtenerTraduccion("Ticket") + ": " + contenidoFila.infoNumTicket);
                                CommonClasses.LogApl.GuardaLog("(RGI-E) ---Ticket exportado: " + contenidoFila.claveTicketMostrar);

                                System.Windows.Forms.Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                            }
                        }

                        // 02/12/15 Modificamos para esperar a la escritura del fichero
                        if (iTextoWhereAccesoSimultaneo > 1 && !string.IsNullOrEmpty(cadenaWhereAccesosSimultaneos.ToString()))
                            GeneralIntegration.AccesoDatosGenerico.EjecutaNonQuery(ConexionExportacionFicheros, cadenaWhereAccesosSimultaneos.ToString());

                        ReportarErroresExportacion(true);
                    }
                }
            }
            catch (System.Exception ex)
            {
                if (iTextoWhereAccesoSimultaneo > 1 && !string.IsNullOrEmpty(cadenaWhereAccesosSimultaneos.ToString()))
                    GeneralIntegration.AccesoDatosGenerico.EjecutaNonQuery(ConexionExportacionFicheros, cadenaWhereAccesosSimultaneos.ToString());

                CommonClasses.LogApl.GuardaLog("(RGI-E) Salgo de generar ficheros tickets. Error: " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Exporta ticket sin ACK
        /// </summary>
        /// <param name="dFileExport"></param>
        /// <param name="dtCabeceras"></param>
        /// <returns></returns>
        private int ExportarARegistroLA(GeneralIntegration.FileConfigExport dFileExport, System.Data.DataTable dtCabeceras)
        {
            string cabecera = string.Empty;
            string dependiente = string.Empty;
            int idSitioFtp = 0;
            int iFicheroExportadoOk = 0;
            System.DateTime dFechaTicket = System.DateTime.Now;
            int numFiles = 0;
            string[] filesWrite = new string[0];

            try
            {
                // OBTENGO ID CARPETA LOCAL
                System.Data.DataRow dr = ObtenerLineaSitioFtp(dtSitiosFtpExport, dFileExport.PATH_FILE);
                if (dr != null)
                    int.TryParse(Convert.ToString(dr["IdCarpetaLocal"]), out idSitioFtp);

                if (dtCabeceras == null)
                {
                    // OBTENGO LOS TICKETS
                    string sql = ObtenerSQLCabeceras();
                    dtCabeceras = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, sql).Tables[0];
                }

                // RECORRO LOS TICKETS
                if (dtCabeceras.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow drcabecera in dtCabeceras.Rows)
                    {
                        int nlines = 0;
                        int.TryParse(Convert.ToString(drcabecera["NumLineas"]), out nlines);

                        // OBTENGO LINEAS DEL TICKET
                        string filtro = "and c.IdTicket = " + Convert.ToString(drcabecera["IdTicket"])
                            + " and c.NumTicket = " + Convert.ToString(drcabecera["NumTicket"])
                            + " and c.IdBalanzaMaestra = " + Convert.ToString(drcabecera["IdBalanzaMaestra"])
                            + " and c.IdBalanzaEsclava = " + Convert.ToString(drcabecera["IdBalanzaEsclava"]);
                        string sqlewrr = ObtenerLineasTicket(filtro);
                        System.Data.DataTable dtlineas = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, sqlewrr).Tables[0];
                        int numlineasdt = dtlineas.Rows.Count;

                        // COMPRUEBO QUE HE OBTENIDO LAS LINEAS
                        if ((numlineasdt == nlines) && numlineasdt > 0)
                        {
                            // COMPRUEBO CUANTOS FICHEROS DE TICKET LA-LP-LY HABRA
                            // Recuerda que pueden ser varios cada uno con sus líneas
                            // Cada registro es de 4 líneas (articulos) salvo en el último que va en función del resto, y que cada fichero mximo puede tener 60 líneas (articulos) es decir 15 registros
                            // Por lo que 60 / 4 = 15

                            if (numlineasdt % 4 != 0)
                                numFiles = (numlineasdt / 4) + 1; // 23/07/15 Que el número dependeria de las líneas por registro del artículo (si son 4) para calcular el número de registros (15)
                            else
                                numFiles = numlineasdt / 4;
                            filesWrite = new string[numFiles]; // Array de Strings con todos los ficheros 

                            // Genero la Cabecera del fichero segun el registro LA
                            int grupo = 50;
                            int iDireccionLogica = 99;
                            if (!string.IsNullOrEmpty(Convert.ToString(drcabecera["DireccionLogica"])))
                                iDireccionLogica = Convert.ToInt32(Convert.ToString(drcabecera["DireccionLogica"]));
                            if (!string.IsNullOrEmpty(Convert.ToString(drcabecera["Grupo"])))
                                grupo = Convert.ToInt32(Convert.ToString(drcabecera["Grupo"]));

                            int idCliente = 0;
                            int.TryParse(Convert.ToString(drcabecera["IdCliente"]), out idCliente);

                            int numTicket = int.MinValue;
                            int.TryParse(Convert.ToString(drcabecera["NumTicket"]), out numTicket);

                            if (numTicket <= 0)
                                numFiles = 0;
                            if (numTicket > 0)
                            {
                                string sNumTicket, sArticulo, sDireccionLogica, sgrupo, sIdCliente, sTipoRegistro;

                                if (numlineasdt <= 60) // Si solo hay un registro es el que tiene el ultimo caracter a 0
                                {
                                    // Construyo la cabecera del registro
                                    sNumTicket = numTicket.ToString("D5");
                                    sNumTicket = sNumTicket.Substring(sNumTicket.Length - 5, 5);
                                    // 19/03/2014 Ahora es valido hasta 99
                                    sDireccionLogica = iDireccionLogica.ToString("00");
                                    sArticulo = "LA";
                                    sgrupo = grupo.ToString("00");
                                    sIdCliente = idCliente.ToString("D5");

                                    sTipoRegistro = Convert.ToString(drcabecera["Tipo"]);
                                    // 30/09/15 Antes del independiente solo ponia un 0, mientras que la especificacion sale como "00" lo quito del todo de momento
                                    cabecera = sDireccionLogica + sArticulo + sgrupo + (sTipoRegistro == "T" ? "B" : "E") + sNumTicket + sIdCliente + "01";

                                    double dImporteTotal = double.MinValue;
                                    double.TryParse(Convert.ToString(drcabecera["ImporteTotal"]), out dImporteTotal);
                                    string sImporte1 = "0";
                                    if (dImporteTotal < 0) // Si es negativo 1 si no 0
                                        sImporte1 = "1";
                                    string sImporte2 = FormatearDoubleAStringEntero(dImporteTotal, GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 9);

                                    int idVendedor = 0;
                                    int.TryParse(Convert.ToString(drcabecera["IdVendedor"]), out idVendedor);

                                    dependiente = sImporte1 + sImporte2 + idVendedor.ToString("D5");

                                    int numLinea = -1;

                                    for (int numlinen = 0; numlinen < numlineasdt; numlinen++)
                                    {
                                        // LA partir de 4 lineas hay que nuevo registro por eso hacemos esto
                                        if (numlinen % 4 == 0)
                                        {
                                            // Guardo Hora en cabecera
                                            if (numLinea >= 0)
                                            {
                                                dFechaTicket = System.DateTime.Now;
                                                System.DateTime.TryParse(Convert.ToString(drcabecera["Fecha"]), out dFechaTicket);
                                                // Antes del alta de la fecha el resto se rellena de 0
                                                filesWrite[numLinea] = filesWrite[numLinea] + new string('0', 120 - filesWrite[numLinea].Length) + dFechaTicket.ToString("HHmmddMMyy");
                                            }
                                            numLinea++;
                                            filesWrite[numLinea] = cabecera + numLinea.ToString("00") + dependiente;
                                        }

                                        // Línea de artículo sin el ACK
                                        double dImporteConDtoTotal = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[numlinen]["ImporteConDtoTotal"]), out dImporteConDtoTotal);

                                        // Incluimos en el importe negativo a 1 y no 0 Si no a 0 cumpliendo con la familia V1
                                        string sImporte1_L = "0";
                                        if (dImporteConDtoTotal < 0) // Si es negativo 1 si no 0
                                            sImporte1_L = "1";
                                        string sImporte2_L = FormatearDoubleAStringEntero(dImporteConDtoTotal, GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 9); // 08/01/2014 Modificada para incluir el importe negativo en este campo también

                                        int idArticulo = 0;
                                        int.TryParse(Convert.ToString(dtlineas.Rows[numlinen]["IdArticulo"]), out idArticulo);

                                        double dPeso = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[numlinen]["Peso"]), out dPeso);
                                        string sPeso = FormatearDoubleAStringEntero(dPeso, GeneralIntegration.DatosComunes.NumeroDecimalesPeso, 5);

                                        // para 6 
                                        filesWrite[numLinea] = filesWrite[numLinea] + idArticulo.ToString("D6") + sPeso + sImporte1_L + sImporte2_L;
                                    }

                                    // Guardo Hora en cabecera
                                    dFechaTicket = System.DateTime.Now;
                                    System.DateTime.TryParse(Convert.ToString(drcabecera["Fecha"]), out dFechaTicket);
                                    // Antes del alta de la fecha el resto se rellena de 0
                                    filesWrite[numLinea] = filesWrite[numLinea] + new string('0', 120 - filesWrite[numLinea].Length) + dFechaTicket.ToString("HHmmddMMyy");
                                }
                                else // En caso de que haya mas de 60 lineas se realiza de nuevo el string con los caracteres finales a 1 menos en el ultimo registro
                                {
                                    // Obtenemos las lineas exportadas y el importe
                                    int numficheros = 0;
                                    if (numlineasdt % 60 != 0)
                                        numficheros = (numlineasdt / 60) + 1;
                                    else
                                        numficheros = numlineasdt / 60;

                                    int nlinea = -1;
                                    int j;
                                    double[] totalferr = new double[numficheros];

                                    for (j = 0; j < numlineasdt; j++)
                                    {
                                        if (j % 60 == 0)
                                            nlinea++;
                                        double importeline = 0;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[j]["ImporteConDtoTotal"]), out importeline);
                                        totalferr[nlinea] = totalferr[nlinea] + importeline;
                                    }

                                    double importetotalferr = 0;
                                    double.TryParse(Convert.ToString(drcabecera["ImporteTotal"]), out importetotalferr);
                                    totalferr[numficheros - 1] = importetotalferr;

                                    nlinea = 0;
                                    int numLinea = -1;
                                    int nlineaticket = -1;

                                    for (j = 0; j < numlineasdt; j++)
                                    {
                                        if (j % 60 == 0 && j > 0)
                                        {
                                            nlinea++;
                                            numLinea = -1;
                                        }

                                        // Si es el ultimo es el B
                                        if (nlinea + 1 == numficheros)
                                        {
                                            // Construyo la cabecera del registro
                                            sNumTicket = numTicket.ToString("D5");
                                            // 19/03/2014 Ahora es valido hasta 99
                                            sDireccionLogica = iDireccionLogica.ToString("00");
                                            sArticulo = "LA";
                                            sgrupo = grupo.ToString("00");
                                            sIdCliente = idCliente.ToString("D5");

                                            // 30/09/15 Antes del independiente solo ponia un 0, mientras que la especificacion sale como "00" lo quito del todo de momento
                                            cabecera = sDireccionLogica + sArticulo + sgrupo + "B" + sNumTicket + sIdCliente + (nlinea + 1).ToString("00");
                                        }
                                        else // sino es el A
                                        {
                                            // Construyo la cabecera del registro
                                            sNumTicket = numTicket.ToString("D5");
                                            // 19/03/2014 Ahora es valido hasta 99
                                            sDireccionLogica = iDireccionLogica.ToString("00");
                                            sArticulo = "LA";
                                            sgrupo = grupo.ToString("00");
                                            sIdCliente = idCliente.ToString("D5");

                                            // 30/09/15 Antes del independiente solo ponia un 0, mientras que la especificacion sale como "00" lo quito del todo de momento
                                            cabecera = sDireccionLogica + sArticulo + sgrupo + "A" + sNumTicket + sIdCliente + (nlinea + 1).ToString("00");
                                        }

                                        string sImporte1 = "0";
                                        if (totalferr[nlinea] < 0) // Si es negativo 1 si no 0
                                            sImporte1 = "1";
                                        string sImporte2 = FormatearDoubleAStringEntero(totalferr[nlinea], GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 9);

                                        int idVendedor = 0;
                                        int.TryParse(Convert.ToString(drcabecera["IdVendedor"]), out idVendedor);

                                        dependiente = sImporte1 + sImporte2 + idVendedor.ToString("D5");

                                        if (j % 4 == 0)
                                        {
                                            // Guardo Hora en cabecera
                                            if (nlineaticket >= 0)
                                            {
                                                dFechaTicket = System.DateTime.Now;
                                                System.DateTime.TryParse(Convert.ToString(drcabecera["Fecha"]), out dFechaTicket);
                                                // Antes del alta de la fecha el resto se rellena de 0
                                                filesWrite[nlineaticket] = filesWrite[nlineaticket] + new string('0', 120 - filesWrite[nlineaticket].Length) + dFechaTicket.ToString("HHmmddMMyy");
                                            }
                                            nlineaticket++;
                                            numLinea++;
                                            filesWrite[nlineaticket] = cabecera + numLinea.ToString("00") + dependiente;
                                        }

                                        // Incluimos en el importe negativo a 1 y no 0 
                                        double dImporteConDtoTotal = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[j]["ImporteConDtoTotal"]), out dImporteConDtoTotal);

                                        string sImporte1_L = "0";
                                        if (dImporteConDtoTotal < 0) // Si es negativo 1 si no 0
                                            sImporte1_L = "1";
                                        string sImporte2_L = FormatearDoubleAStringEntero(dImporteConDtoTotal, GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 9);

                                        int idArticulo = 0;
                                        int.TryParse(Convert.ToString(dtlineas.Rows[j]["IdArticulo"]), out idArticulo);

                                        double dPeso = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[j]["Peso"]), out dPeso);
                                        string sPeso = FormatearDoubleAStringEntero(dPeso, GeneralIntegration.DatosComunes.NumeroDecimalesPeso, 5);

                                        // para 6
                                        filesWrite[nlineaticket] = filesWrite[nlineaticket] + idArticulo.ToString("D6") + sPeso + sImporte1_L + sImporte2_L;
                                    }

                                    //Guardo Hora en cabecera
                                    dFechaTicket = System.DateTime.Now;
                                    System.DateTime.TryParse(Convert.ToString(drcabecera["Fecha"]), out dFechaTicket);
                                    // Antes del alta de la fecha el resto se rellena de 0
                                    filesWrite[nlineaticket] = filesWrite[nlineaticket] + new string('0', 120 - filesWrite[nlineaticket].Length) + dFechaTicket.ToString("HHmmddMMyy");
                                }
                            }
                        }
                        else
                        {
                            CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("ErrorLineasTicket") + " " + Convert.ToString(drcabecera["NumTicket"]));
                            CommonClasses.LogApl.GuardaLog("(RGI-I) Funcion ExportarARegistroLA: No se encuentran todas las lineas del ticket: " + Convert.ToString(drcabecera["NumTicket"]));
                            numFiles = 0;
                        }

                        // Escribimos el fichero y nos quedamos con el path
                        if (numFiles > 0)
                        {
                            iFicheroExportadoOk = 1;
                            string nombreFicheroCreado = ObtenerNombreFicheroExportacion(dFileExport, dtlineas.Rows[0], false);
                            string path = dFileExport.PATH_FILE;
                            if (!String.IsNullOrEmpty(nombreFicheroCreado))
                            {
                                for (int x = 0; x < numFiles; x++)
                                {
                                    AddLineaFichero(ficheroExportacion.lstError, filesWrite[x], path, nombreFicheroCreado, idSitioFtp, true);
                                }
                                CerrarFichero();
                            }
                        }
                    }
                }
                return iFicheroExportadoOk;
            }
            catch (Exception ex)
            {
                CommonClasses.LogApl.GuardaLog("(RGI-I) Funcion ExportarARegistroLA: " + ex.Message);
            }
            return 0;
        }

        /// <summary>
        /// Exporta ticket con ACK
        /// </summary>
        /// <param name="dFileExport"></param>
        /// <param name="dtCabeceras"></param>
        /// <returns></returns>
        private int ExportarARegistroLY(GeneralIntegration.FileConfigExport dFileExport, System.Data.DataTable dtCabeceras)
        {
            string cabecera = string.Empty;
            string dependiente = string.Empty;
            int idSitioFtp = 0;
            int iFicheroExportadoOk = 0;
            System.DateTime dFechaTicket = System.DateTime.Now;
            int numFiles = 0;
            string[] filesWrite = new string[0];

            try
            {
                // OBTENGO ID CARPETA LOCAL
                System.Data.DataRow dr = ObtenerLineaSitioFtp(dtSitiosFtpExport, dFileExport.PATH_FILE);
                if (dr != null)
                    int.TryParse(Convert.ToString(dr["IdCarpetaLocal"]), out idSitioFtp);

                if (dtCabeceras == null)
                {
                    // OBTENGO LOS TICKETS
                    string sql = ObtenerSQLCabeceras();
                    dtCabeceras = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, sql).Tables[0];
                }

                // RECORRO LOS TICKETS
                if (dtCabeceras.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow drcabecera in dtCabeceras.Rows)
                    {
                        int nlines = 0;
                        int.TryParse(Convert.ToString(drcabecera["NumLineas"]), out nlines);

                        // OBTENGO LINEAS DEL TICKET
                        string filtro = "and c.IdTicket = " + Convert.ToString(drcabecera["IdTicket"])
                            + " and c.NumTicket = " + Convert.ToString(drcabecera["NumTicket"])
                            + " and c.IdBalanzaMaestra = " + Convert.ToString(drcabecera["IdBalanzaMaestra"])
                            + " and c.IdBalanzaEsclava = " + Convert.ToString(drcabecera["IdBalanzaEsclava"]);
                        string sqlewrr = ObtenerLineasTicket(filtro);
                        System.Data.DataTable dtlineas = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, sqlewrr).Tables[0];
                        int numlineasdt = dtlineas.Rows.Count;

                        // COMPRUEBO QUE HE OBTENIDO LAS LINEAS
                        if ((numlineasdt == nlines) && numlineasdt > 0)
                        {
                            // COMPRUEBO CUANTOS FICHEROS DE TICKET LA-LP-LY HABRA
                            // Recuerda que pueden ser varios cada uno con sus líneas
                            // Cada registro es de 2 líneas (articulos) salvo en el último que va en función del resto
                            // Antiguamente se hacia por 20 lineas por regisro LY
                            // Pero la definicion del Ack nos dice que cada registro LY tiene solo 2 Lineas LP
                            // Por lo que 60 / 2 = 30
                            if (numlineasdt % 2 != 0)
                                numFiles = (numlineasdt / 2) + 1; // 23/07/15 Que el número dependeria de las líneas por registro del artículo (si son 2) para calcular el número de registros (30)
                            else
                                numFiles = numlineasdt / 2;
                            filesWrite = new string[numFiles]; // Array de Strings con todos los ficheros 

                            // Hago las transformaciones

                            // Genero la Cabecera del fichero segun el registro LA
                            int grupo = 50;
                            int iDireccionLogica = 99;
                            if (!string.IsNullOrEmpty(Convert.ToString(drcabecera["DireccionLogica"])))
                                iDireccionLogica = Convert.ToInt32(Convert.ToString(drcabecera["DireccionLogica"]));
                            if (!string.IsNullOrEmpty(Convert.ToString(drcabecera["Grupo"])))
                                grupo = Convert.ToInt32(Convert.ToString(drcabecera["Grupo"]));

                            int idCliente = 0;
                            int.TryParse(Convert.ToString(drcabecera["IdCliente"]), out idCliente);

                            int numTicket = int.MinValue;
                            int.TryParse(Convert.ToString(drcabecera["NumTicket"]), out numTicket);

                            if (numTicket <= 0)
                                numFiles = 0;
                            if (numTicket > 0)
                            {
                                string sNumTicket, sDireccionLogica, sgrupo, sTipoRegistro, sArticuloA, sArticuloP;

                                if (numlineasdt <= 60)
                                {
                                    // Construyo la cabecera del registro
                                    sNumTicket = numTicket.ToString("D6"); // 08/01/2014 El numero de ticket que se exportaba es solo de 5 digitos y se ponia un "0" delante, le cambiamos para que sea de 6
                                    sNumTicket = sNumTicket.Substring(sNumTicket.Length - 6, 6);
                                    // 19/03/2014 Ahora es valido hasta 99
                                    sDireccionLogica = iDireccionLogica.ToString("00");
                                    sArticuloA = "LY";
                                    sgrupo = grupo.ToString("00");

                                    sTipoRegistro = Convert.ToString(drcabecera["Tipo"]);
                                    // Como es la LY la primera del seguro la pongo la primera del registro
                                    cabecera = sDireccionLogica + sArticuloA + sgrupo + (sTipoRegistro == "T" ? "B" : "E") + sNumTicket + idCliente.ToString("D5") + "00";

                                    double dImporteTotal = double.MinValue;
                                    double.TryParse(Convert.ToString(drcabecera["ImporteTotal"]), out dImporteTotal);
                                    string sImporte1 = "0";
                                    if (dImporteTotal < 0) // Si es negativo 1 si no 0
                                        sImporte1 = "1";
                                    string sImporte2 = FormatearDoubleAStringEntero(dImporteTotal, GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 9);

                                    int idVendedor = 0;
                                    int.TryParse(Convert.ToString(drcabecera["IdVendedor"]), out idVendedor);

                                    int porcentajeDescuento = int.MinValue;
                                    int.TryParse(Convert.ToString(drcabecera["PorcDescuento"]), out porcentajeDescuento);

                                    int dImporteRedondeo = int.MinValue;
                                    int.TryParse(Convert.ToString(drcabecera["ImporteDelRedondeo"]), out dImporteRedondeo);

                                    string sImporte3 = "0";
                                    if (dImporteRedondeo < 0)
                                        sImporte3 = "1";
                                    dependiente = sImporte1 + sImporte2 + idVendedor.ToString("D5") + porcentajeDescuento.ToString("D2") + sImporte3 + dImporteRedondeo.ToString("D2");

                                    int numLinea = -1;
                                    int numArticuloA = 0;

                                    for (int numlinen = 0; numlinen < numlineasdt; numlinen++)
                                    {
                                        // Cada registro de LY son 2 lineas LP
                                        if (numlinen % 2 == 0)
                                        {
                                            // Guardo Hora en cabecera
                                            if (numLinea >= 0)
                                            {
                                                dFechaTicket = System.DateTime.Now;
                                                System.DateTime.TryParse(Convert.ToString(drcabecera["Fecha"]), out dFechaTicket);
                                                // Antes del alta de la fecha el resto se rellena de 0
                                                filesWrite[numLinea] = filesWrite[numLinea] + new string('0', 120 - filesWrite[numLinea].Length) + dFechaTicket.ToString("HHmmddMMyy");
                                            }
                                            numLinea++;
                                            numArticuloA = 1;
                                            filesWrite[numLinea] = cabecera + numLinea.ToString("00") + dependiente + "00";
                                        }

                                        // Construyo la cabecera del registro segun el registro LP
                                        double dImporte = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[numlinen]["Importe"]), out dImporte);

                                        string sImporte1_L = "0";
                                        if (dImporte < 0) // Si es negativo 1 si no 0
                                            sImporte1_L = "1";
                                        string sImporte2_L = FormatearDoubleAStringEntero(dImporte, GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 9);

                                        int idArticulo = 0;
                                        int.TryParse(Convert.ToString(dtlineas.Rows[numlinen]["IdArticulo"]), out idArticulo);

                                        double dPeso = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[numlinen]["Peso"]), out dPeso);
                                        string sPeso = FormatearDoubleAStringEntero(dPeso, GeneralIntegration.DatosComunes.NumeroDecimalesPeso, 6);

                                        double dPrecioArticulo = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[numlinen]["Precio"]), out dPrecioArticulo);
                                        string sPrecioArticulo = FormatearDoubleAStringEntero(dPrecioArticulo, GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 7);

                                        int comportamiento = 0;
                                        int.TryParse(Convert.ToString(dtlineas.Rows[numlinen]["Comportamiento"]), out comportamiento);
                                        string sComportamiento = "0";
                                        if (comportamiento == 0)
                                            sComportamiento = "1";

                                        double dPorcIva = -2147483648;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[numlinen]["PorcentajeIVA"]), out dPorcIva);
                                        string sPorcIva = FormatearDoubleAStringEntero(dPorcIva, GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 4);

                                        double dPorcDescuento = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[numlinen]["Descuento"]), out dPorcDescuento);
                                        int dDescuento = Convert.ToInt32(dPorcDescuento * 100);

                                        int idElemAso = int.MinValue;
                                        int.TryParse(Convert.ToString(dtlineas.Rows[numlinen]["IdElemAsociado"]), out idElemAso);
                                        string sIdElemAso = idElemAso.ToString("D3");
                                        string sIdAso = sIdElemAso.Substring(0, 1);

                                        sArticuloP = idArticulo.ToString("D6") + sPeso + sImporte1_L + sImporte2_L + sPrecioArticulo + sComportamiento + sPorcIva
                                            + dDescuento.ToString("D2") + sIdElemAso.Substring(1, 2);


                                        // Caracter de IdAsociado
                                        // El posicionado depende de la linea que toque en el registro
                                        if (numArticuloA == 1)
                                        {
                                            string sArticuloA2 = filesWrite[numLinea].Substring(0, 42) + sIdAso + filesWrite[numLinea].Substring(43);
                                            filesWrite[numLinea] = sArticuloA2;
                                        }
                                        else
                                        {
                                            string sArticuloA2 = filesWrite[numLinea].Substring(0, 43) + sIdAso + filesWrite[numLinea].Substring(44);
                                            filesWrite[numLinea] = sArticuloA2;
                                        }

                                        // Meto en el fichero LY la linea de articulo
                                        filesWrite[numLinea] = filesWrite[numLinea] + sArticuloP;

                                        numArticuloA++;
                                    }

                                    // Guardo Hora en cabecera
                                    dFechaTicket = System.DateTime.Now;
                                    System.DateTime.TryParse(Convert.ToString(drcabecera["Fecha"]), out dFechaTicket);
                                    // Antes del alta de la fecha el resto se rellena de 0
                                    filesWrite[numLinea] = filesWrite[numLinea] + new string('0', 120 - filesWrite[numLinea].Length) + dFechaTicket.ToString("HHmmddMMyy");
                                }
                                else // Si hay mas de 60 lineas hacemos lo mismo pero a la vez que dividir todas las lineas en diferentes registros de LY calcularemos el importe para los registros LP
                                {
                                    // Obtenemos las lineas exportadas y el importe
                                    int numficheros = 0;
                                    if (numlineasdt % 60 != 0)
                                        numficheros = (numlineasdt / 60) + 1;
                                    else
                                        numficheros = numlineasdt / 60;

                                    int nlinea = -1;
                                    int j;
                                    double[] totalferr = new double[numficheros];

                                    for (j = 0; j < numlineasdt; j++)
                                    {
                                        if (j % 60 == 0)
                                            nlinea++;
                                        double importeline = 0;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[j]["ImporteConDtoTotal"]), out importeline);
                                        // Sumamos el importe para saber el importe del registro LY
                                        totalferr[nlinea] = totalferr[nlinea] + importeline;
                                    }

                                    double importetotalferr = 0;
                                    double.TryParse(Convert.ToString(drcabecera["ImporteTotal"]), out importetotalferr);
                                    totalferr[numficheros - 1] = importetotalferr;

                                    nlinea = 0;
                                    int numLinea = -1;
                                    int nlineaticket = -1;
                                    int numArticuloA = 0;

                                    for (j = 0; j < numlineasdt; j++)
                                    {
                                        if (j % 60 == 0 && j > 0)
                                        {
                                            nlinea++;
                                            numLinea = -1;
                                        }

                                        // Si es el ultimo es el B 
                                        if (nlinea + 1 == numficheros)
                                        {
                                            // Construyo la cabecera del registro
                                            sNumTicket = numTicket.ToString("D6"); // 08/01/2014 El numero de ticket que se exportaba es solo de 5 digitos y se ponia un "0" delante, le cambiamos para que sea de 6
                                            // 19/03/2014 Ahora es valido hasta 99
                                            sDireccionLogica = iDireccionLogica.ToString("00");
                                            sArticuloA = "LY";
                                            sgrupo = grupo.ToString("00");

                                            // Como es la LY la primera del seguro la pongo la primera del registro
                                            cabecera = sDireccionLogica + sArticuloA + sgrupo + "B" + sNumTicket + idCliente.ToString("D5") + (nlinea + 1).ToString("00");
                                        }
                                        else // sino es el A
                                        {
                                            // Construyo la cabecera del registro
                                            sNumTicket = numTicket.ToString("D6"); // 08/01/2014 El numero de ticket que se exportaba es solo de 5 digitos y se ponia un "0" delante, le cambiamos para que sea de 6
                                            // 19/03/2014 Ahora es valido hasta 99
                                            sDireccionLogica = iDireccionLogica.ToString("00");
                                            sArticuloA = "LY";
                                            sgrupo = grupo.ToString("00");

                                            // Como es la LY la primera del seguro la pongo la primera del registro
                                            cabecera = sDireccionLogica + sArticuloA + sgrupo + "A" + sNumTicket + idCliente.ToString("D5") + (nlinea + 1).ToString("00");
                                        }

                                        string sImporte1 = "0";
                                        if (totalferr[nlinea] < 0) // Si es negativo 1 si no 0
                                            sImporte1 = "1";
                                        string sImporte2 = FormatearDoubleAStringEntero(totalferr[nlinea], GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 9);

                                        int idVendedor = 0;
                                        int.TryParse(Convert.ToString(drcabecera["IdVendedor"]), out idVendedor);

                                        int porcentajeDescuento = int.MinValue;
                                        int.TryParse(Convert.ToString(drcabecera["PorcDescuento"]), out porcentajeDescuento);

                                        int dImporteRedondeo = int.MinValue;
                                        int.TryParse(Convert.ToString(drcabecera["ImporteDelRedondeo"]), out dImporteRedondeo);

                                        string sImporte3 = "0";
                                        if (dImporteRedondeo < 0)
                                            sImporte3 = "1";
                                        dependiente = sImporte1 + sImporte2 + idVendedor.ToString("D5") + porcentajeDescuento.ToString("D2") + sImporte3 + dImporteRedondeo.ToString("D2");

                                        if (j % 2 == 0)
                                        {
                                            // Guardo Hora en cabecera
                                            if (nlineaticket >= 0)
                                            {
                                                dFechaTicket = System.DateTime.Now;
                                                System.DateTime.TryParse(Convert.ToString(drcabecera["Fecha"]), out dFechaTicket);
                                                // Antes del alta de la fecha el resto se rellena de 0
                                                filesWrite[nlineaticket] = filesWrite[nlineaticket] + new string('0', 120 - filesWrite[nlineaticket].Length) + dFechaTicket.ToString("HHmmddMMyy");
                                            }
                                            nlineaticket++;
                                            numArticuloA = 1;
                                            numLinea++;
                                            filesWrite[nlineaticket] = cabecera + numLinea.ToString("00") + dependiente + "00";
                                        }

                                        // Construyo la cabecera del registro segun el registro LP

                                        double dImporte = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[j]["Importe"]), out dImporte);

                                        string sImporte1_L = "0";
                                        if (dImporte < 0) // Si es negativo 1 si no 0
                                            sImporte1_L = "1";
                                        string sImporte2_L = FormatearDoubleAStringEntero(dImporte, GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 9);

                                        int idArticulo = 0;
                                        int.TryParse(Convert.ToString(dtlineas.Rows[j]["IdArticulo"]), out idArticulo);

                                        double dPeso = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[j]["Peso"]), out dPeso);
                                        string sPeso = FormatearDoubleAStringEntero(dPeso, GeneralIntegration.DatosComunes.NumeroDecimalesPeso, 6);

                                        double dPrecioArticulo = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[j]["Precio"]), out dPrecioArticulo);
                                        string sPrecioArticulo = FormatearDoubleAStringEntero(dPrecioArticulo, GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 7);

                                        int comportamiento = 0;
                                        int.TryParse(Convert.ToString(dtlineas.Rows[j]["Comportamiento"]), out comportamiento);
                                        string sComportamiento = "0";
                                        if (comportamiento == 0)
                                            sComportamiento = "1";

                                        double dPorcIva = -2147483648;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[j]["PorcentajeIVA"]), out dPorcIva);
                                        string sPorcIva = FormatearDoubleAStringEntero(dPorcIva, GeneralIntegration.DatosComunes.NumeroDecimalesImporte, 4);

                                        double dPorcDescuento = double.MinValue;
                                        double.TryParse(Convert.ToString(dtlineas.Rows[j]["Descuento"]), out dPorcDescuento);
                                        int dDescuento = Convert.ToInt32(dPorcDescuento * 100);

                                        int idElemAso = int.MinValue;
                                        int.TryParse(Convert.ToString(dtlineas.Rows[j]["IdElemAsociado"]), out idElemAso);
                                        string sIdElemAso = idElemAso.ToString("D3");
                                        string sIdAso = sIdElemAso.Substring(0, 1);

                                        sArticuloP = idArticulo.ToString("D6") + sPeso + sImporte1_L + sImporte2_L + sPrecioArticulo + sComportamiento + sPorcIva
                                            + dDescuento.ToString("D2") + sIdElemAso.Substring(1, 2);

                                        // Caracter de IdAsociado
                                        if (numArticuloA == 1)
                                        {
                                            string sArticuloA2 = filesWrite[nlineaticket].Substring(0, 42) + sIdAso + filesWrite[nlineaticket].Substring(43);
                                            filesWrite[nlineaticket] = sArticuloA2;
                                        }
                                        else
                                        {
                                            string sArticuloA2 = filesWrite[nlineaticket].Substring(0, 43) + sIdAso + filesWrite[nlineaticket].Substring(44);
                                            filesWrite[nlineaticket] = sArticuloA2;
                                        }

                                        // Meto en el fichero LY la linea de articulo
                                        filesWrite[nlineaticket] = filesWrite[nlineaticket] + sArticuloP;

                                        numArticuloA++;
                                    }

                                    //Guardo Hora en cabecera
                                    dFechaTicket = System.DateTime.Now;
                                    System.DateTime.TryParse(Convert.ToString(drcabecera["Fecha"]), out dFechaTicket);
                                    // Antes del alta de la fecha el resto se rellena de 0
                                    filesWrite[nlineaticket] = filesWrite[nlineaticket] + new string('0', 120 - filesWrite[nlineaticket].Length) + dFechaTicket.ToString("HHmmddMMyy");
                                }
                            }
                        }
                        else
                        {
                            CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("ErrorLineasTicket") + " " + Convert.ToString(drcabecera["NumTicket"]));
                            CommonClasses.LogApl.GuardaLog("(RGI-I) Funcion ExportarARegistroLY: No se encuentran todas las lineas del ticket: " + Convert.ToString(drcabecera["NumTicket"]));
                            numFiles = 0;
                        }

                        // Escribimos el fichero y nos quedamos con el path
                        if (numFiles > 0)
                        {
                            iFicheroExportadoOk = 1;
                            string nombreFicheroCreado = ObtenerNombreFicheroExportacion(dFileExport, dtlineas.Rows[0], false);
                            string path = dFileExport.PATH_FILE;
                            if (!String.IsNullOrEmpty(nombreFicheroCreado))
                            {
                                for (int x = 0; x < numFiles; x++)
                                {
                                    AddLineaFichero(ficheroExportacion.lstError, filesWrite[x], path, nombreFicheroCreado, idSitioFtp, true);
                                }
                                CerrarFichero();
                            }
                        }
                    }
                }

                return iFicheroExportadoOk;
            }
            catch (Exception ex)
            {
                CommonClasses.LogApl.GuardaLog("(RGI-I) Funcion ExportarARegistroLY: " + ex.Message);
            }
            return 0;
        }
    }
}
