/*
 * Runs a background loop that turns the scales' ticket files into sales database rows. Start
 * launches a thread that polls every 10 ms and, whenever the hayVentas flag is set and no pass is
 * running, calls Guardar. Guardar parses each .txt file's name and records, pairs each pending LQ
 * or HQ record with the record that follows it, and queues valid tickets. EjecutarInsert writes
 * the queued tickets in one transaction per batch of at most 501, moving each file to the
 * processed folder on success or to the error folder on failure, and deletes the processed folder
 * after COMMIT. Stop sets parar and waits on the guardando flag that Guardar holds for its whole
 * pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Threading;
using System.IO;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// Clase que guarda en la base de datos las ventas leídas de los ficheros de tickets.
    /// </summary>
     public class GuardadoVentas
    {

        /// <summary>
        /// Cached connection passed back to AccesoDatosGenerico.CreateConnection on every access of
        /// Conexion, which returns the one to keep.
        /// </summary>
        private IDbConnection oConexion;
        /// <summary>
        /// Every read refreshes oConexion through CreateConnection with the configured connection
        /// string; the SET autocommit and COMMIT pair in EjecutarInsert relies on successive reads
        /// reaching the same database session.
        /// </summary>
        private IDbConnection Conexion
        {
            get
            {
                oConexion = AccesoDatosGenerico.CreateConnection(oConexion, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);
                return oConexion;
            }
        }
        /// <summary>
        /// Maps "IdEmpresa-IdTienda-IdBalanzaMaestra" to its Balanza; Guardar rebuilds the same key
        /// from each file name, so only files from listed scales are read.
        /// </summary>
        private Hashtable balanzas = new Hashtable();

        public GuardadoVentas(LogApp log_, List<Balanza> lstBalanzas_)
        {
            log = log_;

            for (int i = 0; i < lstBalanzas_.Count; i++)
            {
                // Hashtable.Add throws ArgumentException on a repeated key, so two scales with the
                // same company, shop and master scale id make the constructor fail. Example:
                // company 1, shop 5, scale 2 gives key "1-5-2".
                balanzas.Add(lstBalanzas_[i].IdEmpresa + "-" + lstBalanzas_[i].IdTienda + "-" + lstBalanzas_[i].IdBalanzaMaestra, lstBalanzas_[i]);
            }

            // Starting true makes the first loop pass scan the folder without waiting for an
            // outside signal.
            hayVentas = true;
        }

        private LogApp log;
        /// <summary>
        /// Raised with the boxed int 1 as sender after each successful write, on the worker thread,
        /// so Windows Forms handlers must marshal to the UI thread themselves.
        /// </summary>
        public delegate void NewTicketEventHandler(Object sender, EventArgs e);
        public event NewTicketEventHandler NewTicket;
        /// <summary>
        /// Set only by Stop; read by the loop and by Guardar between files. It starts false, so
        /// Arrancado reports true even before Start.
        /// </summary>
        private bool parar;
        /// <summary>
        /// Request flag: set by the constructor, by the HayVentas setter or after a failed read,
        /// and cleared at the start of each Guardar pass.
        /// </summary>
        private bool hayVentas;
        /// <summary>
        /// True for the whole of Guardar and cleared in its finally block, so Stop can wait for a
        /// running pass to end.
        /// </summary>
        private bool guardando;
        /// <summary>
        /// Never reset, so message "1" is sent at most once per instance.
        /// </summary>
        private bool mensajeMostrado;

        public bool HayVentas
        {
            set { hayVentas = value; }
            get
            {
                // Also reports pending work while a pass runs, because Guardar clears hayVentas as
                // soon as it starts.
                if (hayVentas || guardando)
                {
                    return true;
                }
                return false;
            }
        }
        public bool Arrancado
        {
            get { return !parar; }
        }

        public void Start()
        {
            // Guardar runs on this thread, not on the caller's; copying the UI culture makes
            // resource lookups on the worker use the caller's UI language.
            Thread thGuardado = new Thread(new ThreadStart(IniciarGuardado));
            thGuardado.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            thGuardado.Start();
        }
        /// <summary>
        /// With esperarVentas, waits until no request is pending and no pass runs; this depends on
        /// the worker thread clearing hayVentas, so it has to follow Start. Status message "2" is
        /// posted once on the first wait and "3" when waiting ends; if no wait happens, neither is
        /// sent.
        /// </summary>
        public void Stop(bool esperarVentas)
        {
            bool mostrado = false;

            if (esperarVentas)
            {
                while (hayVentas || guardando)
                {
                    if (!mostrado)
                    {
                        Comunicador.Mensaje = "2";
                        mostrado = true;
                    }
                    Thread.Sleep(10);
                }
            }

            // Set before the second wait so Guardar leaves after its current file; the batch it
            // holds is still written before guardando clears.
            parar = true;

            while (guardando)
            {
                if (!mostrado)
                {
                    Comunicador.Mensaje = "2";
                    mostrado = true;
                }
                Thread.Sleep(10);
            }

            if (mostrado)
            {
                Comunicador.Mensaje = "3";
            }
        }

        private void IniciarGuardado()
        {
            // Called once per thread start, before any ticket is built.
            Ticket.IncializarListaIdTickets();

            while (!parar)
            {
                // Guardar runs synchronously on this thread, so each pass finishes before the
                // flags are checked again; the 10 ms sleep keeps the loop from spinning.
                if (hayVentas && !guardando)
                {
                    Guardar();
                }
                Thread.Sleep(10);
            }
        }

        private void Guardar()
        {
            try
            {
                // guardando is set before hayVentas is cleared so HayVentas never reads false in
                // between; a request that arrives during the pass sets hayVentas again and
                // triggers another pass.
                guardando = true;
                hayVentas = false;
                List<Ticket2> lstTicket2 = new List<Ticket2>();

                string path = DatosComunes.Path_Tickets;
                if (!Directory.Exists(path)) {
                    Directory.CreateDirectory(DatosComunes.Path_Tickets);
                }
                if (Directory.Exists(path))
                {
                    string pathProcesados = DatosComunes.Path_Tickets_Procesados;
                    if (!Directory.Exists(pathProcesados))
                    {
                        Directory.CreateDirectory(DatosComunes.Path_Tickets_Procesados);
                    }
                    if (Directory.Exists(pathProcesados))
                    {
                        // Files still in the processed folder were moved there by an
                        // EjecutarInsert whose COMMIT did not complete, since that folder is
                        // deleted after each COMMIT; they go back to the incoming folder to be
                        // read again.
                        string[] procesados2 = Directory.GetFiles(pathProcesados, "*.txt", SearchOption.TopDirectoryOnly);
                        for (int t2 = 0; t2 < procesados2.Length; t2++)
                        {
                            string[] nombre = procesados2[t2].Split('\\');
                            // Path_Tickets_Procesados is joined to the file name with no
                            // separator, so it must end with a backslash; Path_Tickets gets one
                            // added here.
                            File.Move(pathProcesados + nombre[nombre.Length - 1], path + "\\" + nombre[nombre.Length - 1]);
                        }
                        // Directory.Delete without recursion throws if anything other than the
                        // moved .txt files is left, and the outer catch then logs the error and
                        // ends the pass.
                        Directory.Delete(pathProcesados);
                    }

                    int intentos = 0;
                    string[] ficheros = Directory.GetFiles(path, "*.txt", SearchOption.TopDirectoryOnly);
                    if (ficheros.Length > 0 && !mensajeMostrado)
                    {
                        Comunicador.Mensaje = "1";
                        mensajeMostrado = true;
                    }

                    for (int t2 = 0; t2 < ficheros.Length; t2++)
                    {
                        // The full path is split on '_' and read from the end, so underscores
                        // earlier in the path do not matter. Example:
                        // ...\T_000000001234_1_5_2_A.txt gives ticket 1234, company 1, shop 5,
                        // scale 2. A part that fails to parse stays 0, and fewer than five parts
                        // throws IndexOutOfRangeException, which the outer handler catches before
                        // ending the pass.
                        string[] nombre = ficheros[t2].Split('_');
                        long numTicket = 0;
                        long.TryParse(nombre[nombre.Length - 5], out numTicket);
                        int idEmpresa = 0;
                        int.TryParse(nombre[nombre.Length - 4], out idEmpresa);
                        int tienda = 0;
                        int.TryParse(nombre[nombre.Length - 3], out tienda);
                        int balanza = 0;
                        int.TryParse(nombre[nombre.Length - 2], out balanza);

                        // Files from scales not in balanzas are neither read nor moved, so they
                        // stay in the folder and are listed again on every pass.
                        if (balanzas.Contains(idEmpresa + "-" + tienda + "-" + balanza))
                        {
                            Balanza bal = null;
                            Ticket2 ticket = null;
                            StreamReader archivoTicket = null;
                            try
                            {
                                bal = (Balanza)balanzas[idEmpresa + "-" + tienda + "-" + balanza];

                                ticket = new Ticket2(numTicket, idEmpresa, tienda, balanza, -1, log, Conexion, ficheros[t2], bal.NombreBalanzaMaestra);

                                archivoTicket = new StreamReader(ficheros[t2]);
                                string lq = string.Empty;
                                string hq = string.Empty;
                                // Each line's record type is the two characters at index 2; a line
                                // shorter than four characters throws and reaches the catch below.
                                // LQ and HQ records are held in lq and hq and attached only once a
                                // later record confirms that they belong with it.
                                while (!archivoTicket.EndOfStream)
                                {
                                    string line = archivoTicket.ReadLine();

                                    if (line.Substring(2, 2) == "LY")
                                    {
                                        if (!string.IsNullOrEmpty(lq))
                                        {
                                            // A pending LQ is attached only if its five characters
                                            // at index 7 match the LY's five at index 8; otherwise
                                            // it is logged and dropped. In both cases lq is
                                            // cleared before the LY is added.
                                            if (lq.Substring(7, 5).Equals(line.Substring(8, 5)))
                                            {
                                                ticket.AniadirLQ(lq);
                                            }
                                            else
                                            {
                                                log.GuardaLog("Registro eliminado: NumTicket: " + numTicket.ToString("D12") + " - IdTienda:" + tienda.ToString("D3") + " - IdBalanza:" + balanza.ToString("D3") + " - " + bal.NombreBalanzaMaestra + " - Registro: " + lq);
                                            }

                                            lq = string.Empty;
                                        }

                                        // When AniadirLY returns false, the line is logged as a
                                        // duplicate and reading continues.
                                        if (!ticket.AniadirLY(line, bal.TipoBalanza))
                                        {
                                            log.GuardaLog("Registro duplicado eliminado: NumTicket: " + numTicket.ToString("D12") + " - IdTienda:" + tienda.ToString("D3") + " - IdBalanza:" + balanza.ToString("D3") + " - " + bal.NombreBalanzaMaestra + " - Registro: " + line);
                                        }
                                    }
                                    else if (line.Substring(2, 2) == "LQ")
                                    {
                                        // Two LQ records arrived without a flushing record between
                                        // them: the earlier one is logged and replaced, so only
                                        // the latest is kept.
                                        if (!string.IsNullOrEmpty(lq))
                                        {
                                            log.GuardaLog("Registro duplicado eliminado: NumTicket: " + numTicket.ToString("D12") + " - IdTienda:" + tienda.ToString("D3") + " - IdBalanza:" + balanza.ToString("D3") + " - " + bal.NombreBalanzaMaestra + " - Registro: " + lq);
                                        }
                                        lq = line;
                                    }
                                    else if (line.Substring(2, 2) == "HQ")
                                    {
                                        // The same rule applies to HQ: only the last HQ before an
                                        // HT is kept.
                                        if (!string.IsNullOrEmpty(hq))
                                        {
                                            log.GuardaLog("Registro duplicado eliminado: NumTicket: " + numTicket.ToString("D12") + " - IdTienda:" + tienda.ToString("D3") + " - IdBalanza:" + balanza.ToString("D3") + " - " + bal.NombreBalanzaMaestra + " - Registro: " + hq);
                                        }
                                        hq = line;
                                    }
                                    else if (line.Substring(2, 2) == "HV")
                                    {
                                        if (!string.IsNullOrEmpty(lq))
                                        {
                                            // HV and HA compare the same lq field against five
                                            // characters at index 5 instead of index 8.
                                            if (lq.Substring(7, 5).Equals(line.Substring(5, 5)))
                                            {
                                                ticket.AniadirLQ(lq);
                                            }
                                            else
                                            {
                                                log.GuardaLog("Registro eliminado: NumTicket: " + numTicket.ToString("D12") + " - IdTienda:" + tienda.ToString("D3") + " - IdBalanza:" + balanza.ToString("D3") + " - " + bal.NombreBalanzaMaestra + " - Registro: " + lq);
                                            }

                                            lq = string.Empty;
                                        }
                                        ticket.AniadirHV(line, bal.TipoBalanza);
                                    }
                                    else if (line.Substring(2, 2) == "HT")
                                    {
                                        if (!string.IsNullOrEmpty(hq))
                                        {
                                            // A pending HQ pairs with the HT whose twelve
                                            // characters at index 4 equal its twelve at index 7; a
                                            // mismatch drops it with a log entry.
                                            if (hq.Substring(7, 12).Equals(line.Substring(4, 12)))
                                            {
                                                ticket.AniadirHQ(hq);
                                            }
                                            else
                                            {
                                                log.GuardaLog("Registro eliminado: NumTicket: " + numTicket.ToString("D12") + " - IdTienda:" + tienda.ToString("D3") + " - IdBalanza:" + balanza.ToString("D3") + " - " + bal.NombreBalanzaMaestra + " - Registro: " + hq);
                                            }

                                            hq = string.Empty;
                                        }
                                        ticket.AniadirHT(line, bal.TipoBalanza);
                                    }
                                    else if (line.Substring(2, 2) == "HA")
                                    {
                                        if (!string.IsNullOrEmpty(lq))
                                        {
                                            if (lq.Substring(7, 5).Equals(line.Substring(5, 5)))
                                            {
                                                ticket.AniadirLQ(lq);
                                            }
                                            else
                                            {
                                                log.GuardaLog("Registro eliminado: NumTicket: " + numTicket.ToString("D12") + " - IdTienda:" + tienda.ToString("D3") + " - IdBalanza:" + balanza.ToString("D3") + " - " + bal.NombreBalanzaMaestra + " - Registro: " + lq);
                                            }

                                            lq = string.Empty;
                                        }
                                        ticket.AniadirHA(line, bal.TipoBalanza);
                                    }
                                }
                                // Closed before any move below, so the file is not held open when
                                // it goes to the error folder.
                                archivoTicket.Close();
                                archivoTicket.Dispose();
                                archivoTicket = null;

                                // An LQ or HQ still pending at end of file had no record to
                                // confirm it, so the whole ticket is rejected: the file goes to
                                // the error folder, and ticket is nulled so it is never queued.
                                // Path_Tickets_Err, like the processed path, must end with a
                                // backslash.
                                if (hq != string.Empty || lq != string.Empty)
                                {
                                    log.GuardaLog("Ticket no insertado: " + ticket.NumTicket.ToString("D12") + " - IdTienda:" + ticket.IdTienda.ToString("D3") + " - IdBalanza:" + ticket.IdBalanzaMaestra.ToString("D3") +
                                        " - " + ticket.NombreBalanzaMaestra);
                                    string[] nomFichero = ticket.NomreFichero.Split('\\');
                                    string nombreFichero = ticket.NomreFichero;
                                    string pathTicketErr = DatosComunes.Path_Tickets_Err;
                                    if (!Directory.Exists(pathTicketErr))
                                    {
                                        Directory.CreateDirectory(pathTicketErr);
                                    }
                                    File.Move(nombreFichero, pathTicketErr + nomFichero[nomFichero.Length - 1]);
                                    ticket = null;
                                    lq = string.Empty;
                                    hq = string.Empty;
                                }
                            }
                            catch (Exception e)
                            {
                                // A file that failed while being read is closed and goes to the
                                // error folder, so later passes do not stop at it again.
                                if (archivoTicket != null)
                                {
                                    archivoTicket.Close();
                                    string[] nomFicheroErr = ficheros[t2].Split('\\');
                                    if (!Directory.Exists(DatosComunes.Path_Tickets_Err))
                                    {
                                        Directory.CreateDirectory(DatosComunes.Path_Tickets_Err);
                                    }
                                    File.Move(ficheros[t2], DatosComunes.Path_Tickets_Err + nomFicheroErr[nomFicheroErr.Length - 1]);
                                }
                                if (lstTicket2.Count > 0)
                                {
                                    EjecutarInsert(lstTicket2);
                                }
                                // Setting hayVentas requests a new pass. Tickets already queued in
                                // lstTicket2 are written above before the rethrow reaches the
                                // outer catch.
                                hayVentas = true;
                                log.GuardaLog("Error Function: GuardarVentas --> Error: " + e.Message, e.StackTrace);
                                throw e;
                            }

                            if (bal != null && ticket != null)
                            {
                                // Only tickets with a positive IdTicket are queued; any other
                                // ticket leaves its file in the incoming folder for a later pass.
                                if (ticket.IdTicket > 0)
                                {
                                    // The SQL is generated once, here, before the ticket joins the
                                    // batch that EjecutarInsert writes through ObtenerSQLInsert2.
                                    ticket.GenerarSQLTicket(string.Empty);
                                    lstTicket2.Add(ticket);
                                }
                            }
                        }
                        // Checked after every file, skipped ones included; the batch is written
                        // when it reaches 501 tickets, so at most 501 tickets share one
                        // transaction.
                        if (lstTicket2.Count > 500)
                        {
                            EjecutarInsert(lstTicket2);
                            lstTicket2.Clear();
                        }
                        // parar set by Stop ends the scan after the current file; breaking out
                        // still reaches the final flush below.
                        if (parar)
                        {
                            break;
                        }
                    }

                    // Writes the remainder; for example, 1,203 queued tickets are written as 501 +
                    // 501 + 201.
                    if (lstTicket2.Count > 0)
                    {
                        EjecutarInsert(lstTicket2);
                        lstTicket2.Clear();
                    }
                }

                return;
            }
            catch (Exception e)
            {
                // Errors from folder handling, from name parsing or rethrown from a read end the
                // pass here; unmoved files stay in place and are read again only when hayVentas is
                // set again.
                log.GuardaLog("Error Function: GuardarVentas --> Error: " + e.Message, e.StackTrace);
                return;
            }
            finally
            {
                // Cleared on every exit path so that Stop and IniciarGuardado never wait on a
                // finished pass.
                guardando = false;
            }
        }

        /// <summary>
        /// Joins up to four multi-row INSERT builders into one script in the order payments,
        /// header, lines, then lot updates. The last two characters of each INSERT builder are
        /// dropped, so each must end with exactly two characters after its final row. Each INSERT
        /// becomes a MySQL upsert: a row whose key already exists has the listed columns
        /// overwritten instead of failing. An empty builder adds nothing, and if all are empty the
        /// result is an empty string.
        /// </summary>
        public static string ObtenerSQLInsert(StringBuilder sInsertCabecera, StringBuilder sInsertLineas, StringBuilder sInsertFormasPago, StringBuilder sUpdateLotes)
        {
            StringBuilder sbInsert = new StringBuilder();

            if (sInsertFormasPago.Length > 0)
            {
                sbInsert.Append(sInsertFormasPago.ToString().Substring(0, sInsertFormasPago.ToString().Length - 2));
                sbInsert.Append(" ON DUPLICATE KEY UPDATE NumTicket=VALUES(NumTicket), Descripcion=VALUES(Descripcion), ");
                sbInsert.Append("Contado=VALUES(Contado), ImporteFormaPago=VALUES(ImporteFormaPago), Modificado=VALUES(Modificado), ");
                sbInsert.Append("Operacion=VALUES(Operacion), Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");
            }
            if (sInsertCabecera.Length > 0)
            {
                sbInsert.Append(sInsertCabecera.ToString().Substring(0, sInsertCabecera.ToString().Length - 2));
                sbInsert.Append(" ON DUPLICATE KEY UPDATE NumTicket=VALUES(NumTicket), NombreEmpresa=VALUES(NombreEmpresa), ");
                sbInsert.Append("NombreTienda=VALUES(NombreTienda), NombreBalanzaMaestra=VALUES(NombreBalanzaMaestra), ");
                sbInsert.Append("Tipo=VALUES(Tipo), IdVendedor=VALUES(IdVendedor), NombreVendedor=VALUES(NombreVendedor), ");
                sbInsert.Append("IdCliente=VALUES(IdCliente), NombreCliente=VALUES(NombreCliente), ");
                // DatosComunes.DFS chooses which customer columns the upsert names; the INSERT
                // text in sInsertCabecera must use the same column set, or MySQL rejects the
                // unknown columns.
                if (!DatosComunes.DFS)
                {
                    sbInsert.Append("DNICliente=VALUES(DNICliente), DireccionCliente=VALUES(DireccionCliente), ");
                    sbInsert.Append("PoblacionCliente=VALUES(PoblacionCliente), ProvinciaCliente=VALUES(ProvinciaCliente), ");
                    sbInsert.Append("CPCliente=VALUES(CPCliente), TelefonoCliente=VALUES(TelefonoCliente), ");
                }
                else
                {
                    sbInsert.Append("NombreLargoCliente=VALUES(NombreLargoCliente), DireccionCliente=VALUES(DireccionCliente), ");
                    sbInsert.Append("CodPostalCliente=VALUES(CodPostalCliente), LocalidadCliente=VALUES(LocalidadCliente), NIFCliente=VALUES(NIFCliente), ");
                } 
                sbInsert.Append("ImporteLineas=VALUES(ImporteLineas), PorcDescuento=VALUES(PorcDescuento), ImporteDescuento=VALUES(ImporteDescuento), ");
                sbInsert.Append("ImporteTotal=VALUES(ImporteTotal), ImporteLineas2=VALUES(ImporteLineas2), ");
                sbInsert.Append("PorcDescuento2=VALUES(PorcDescuento2), ImporteDescuento2=VALUES(ImporteDescuento2), ");
                sbInsert.Append("ImporteTotal2=VALUES(ImporteTotal2), ImporteLineas3=VALUES(ImporteLineas3), ");
                sbInsert.Append("PorcDescuento3=VALUES(PorcDescuento3), ImporteDescuento3=VALUES(ImporteDescuento3), ");
                sbInsert.Append("ImporteTotal3=VALUES(ImporteTotal3), ImporteTotalSinIVAConDtoL=VALUES(ImporteTotalSinIVAConDtoL), ");
                sbInsert.Append("ImporteTotalSinIVAConDtoLConDtoTotal=VALUES(ImporteTotalSinIVAConDtoLConDtoTotal), ");
                sbInsert.Append("ImporteDtoTotalSinIVA=VALUES(ImporteDtoTotalSinIVA), ");
                sbInsert.Append("ImporteTotalDelIVAConDtoLConDtoTotal=VALUES(ImporteTotalDelIVAConDtoLConDtoTotal), ");
                sbInsert.Append("ImporteSinRedondeo=VALUES(ImporteSinRedondeo), ImporteDelRedondeo=VALUES(ImporteDelRedondeo), ");
                sbInsert.Append("Fecha=VALUES(Fecha), NumLineas=VALUES(NumLineas), ");
                sbInsert.Append("SerieLIdFinDeDia=VALUES(SerieLIdFinDeDia), SerieLTicketErroneo=VALUES(SerieLTicketErroneo), ");
                sbInsert.Append("Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), Usuario=VALUES(Usuario), ");
                sbInsert.Append("TimeStamp=VALUES(TimeStamp), EstadoTicket=VALUES(EstadoTicket), ImporteEntregado=VALUES(ImporteEntregado), ");
                sbInsert.Append("ImporteDevuelto=VALUES(ImporteDevuelto), PuntosFidelidad=VALUES(PuntosFidelidad);");
            }
            if (sInsertLineas.Length > 0)
            {
                sbInsert.Append(sInsertLineas.ToString().Substring(0, sInsertLineas.ToString().Length - 2));
                sbInsert.Append(" ON DUPLICATE KEY UPDATE EstadoLinea=VALUES(EstadoLinea), IdArticulo=VALUES(IdArticulo), ");
                sbInsert.Append("Descripcion=VALUES(Descripcion), Descripcion1=VALUES(Descripcion1), Comportamiento=VALUES(Comportamiento), ");
                sbInsert.Append("Tara=VALUES(Tara), Peso=VALUES(Peso), PesoRegalado=VALUES(PesoRegalado), Precio=VALUES(Precio), ");
                sbInsert.Append("PrecioSinIVA=VALUES(PrecioSinIVA), ");
                sbInsert.Append("PrecioConIVASinDtoL=VALUES(PrecioConIVASinDtoL), IdIVA=VALUES(IdIVA), PorcentajeIVA=VALUES(PorcentajeIVA), ");
                sbInsert.Append("Descuento=VALUES(Descuento), Importe=VALUES(Importe), ");
                sbInsert.Append("ImporteSinIVASinDtoL=VALUES(ImporteSinIVASinDtoL), ImporteConIVASinDtoL=VALUES(ImporteConIVASinDtoL), ");
                sbInsert.Append("ImporteSinIVAConDtoL=VALUES(ImporteSinIVAConDtoL), ImporteDelIVAConDtoL=VALUES(ImporteDelIVAConDtoL), ");
                sbInsert.Append("ImporteSinIVAConDtoLConDtoTotal=VALUES(ImporteSinIVAConDtoLConDtoTotal), ");
                sbInsert.Append("ImporteDelIVAConDtoLConDtoTotal=VALUES(ImporteDelIVAConDtoLConDtoTotal), ");
                sbInsert.Append("ImporteDelDescuento=VALUES(ImporteDelDescuento), ImporteConDtoTotal=VALUES(ImporteConDtoTotal), ");
                sbInsert.Append("TaraFija=VALUES(TaraFija), TaraPorcentual=VALUES(TaraPorcentual), CodInterno=VALUES(CodInterno), ");
                sbInsert.Append("EANScannerArticulo=VALUES(EANScannerArticulo), IdClase=VALUES(IdClase), NombreClase=VALUES(NombreClase), ");
                sbInsert.Append("IdElemAsociado=VALUES(IdElemAsociado), IdFamilia=VALUES(IdFamilia), ");
                sbInsert.Append("NombreFamilia=VALUES(NombreFamilia), IdSeccion=VALUES(IdSeccion), NombreSeccion=VALUES(NombreSeccion), ");
                sbInsert.Append("IdSubFamilia=VALUES(IdSubFamilia), NombreSubFamilia=VALUES(NombreSubFamilia), ");
                sbInsert.Append("IdDepartamento=VALUES(IdDepartamento), NombreDepartamento=VALUES(NombreDepartamento), ");
                sbInsert.Append("Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");
            }
            // Lot updates are appended unchanged, so they must already be complete statements with
            // their own terminators.
            if (sUpdateLotes.Length > 0)
            {
                sbInsert.Append(sUpdateLotes.ToString());
            }

            return sbInsert.ToString();
        }

        /// <summary>
        /// Uses the same statement order as ObtenerSQLInsert, but for a single ticket and from the
        /// SQL pieces held on it; the result is sent as one command.
        /// </summary>
        private string ObtenerSQLInsert2(Ticket2 ticket)
        {
            StringBuilder sbInsert = new StringBuilder();

            sbInsert.Append(ticket.SqlFormasPago);
            sbInsert.Append(ticket.SqlCabecera);
            sbInsert.Append(ticket.SqlLineas);
            sbInsert.Append(ticket.SqlLotes);

            return sbInsert.ToString();
        }

        /// <summary>
        /// The caller's condition text goes after WHERE unchanged, so it must be a complete SQL
        /// condition; an empty one produces invalid SQL.
        /// </summary>
        private string ObtenerSQLDelete(StringBuilder sWhereDelete)
        {
            StringBuilder sbDelete = new StringBuilder();
            sbDelete.Append("DELETE FROM dat_serieL_registros_tmp WHERE " + sWhereDelete.ToString() + ";");
            return sbDelete.ToString();
        }

        /// <summary>
        /// Retries the same statement with no pause until it succeeds or has failed 25 times, then
        /// rethrows the last error. Example: 24 failures followed by a success return normally and
        /// raise NewTicket once.
        /// </summary>
        private void EjecutarInsert(string insert)
        {
            bool eliminado = false;
            int intento = 0;

            while (!eliminado)
            {
                try
                {
                    AccesoDatosGenerico.EjecutaNonQuery(Conexion, insert);
                    eliminado = true;
                    if (NewTicket != null)
                    {
                        NewTicket(1, new EventArgs());
                    }
                }
                catch (Exception e)
                {
                    intento++;
                    if (intento >= 25)
                    {
                        throw e;
                    }
                }              
            }
        }

        /// <summary>
        /// Writes a batch inside one transaction: autocommit is turned off, each ticket's script
        /// runs in list order and its file moves to the processed folder, and a single COMMIT
        /// follows. posicion marks the next unhandled ticket, so a failure skips only the ticket
        /// that threw. Example with three tickets where the second fails: the first moves to
        /// processed (posicion 1), the second goes to the error folder (posicion 2), and the for
        /// loop restarts at index 2 for the third.
        /// </summary>
        private void EjecutarInsert(List<Ticket2> listaTickets)
        {
            int intento = 0;
            int posicion = 0;
            Ticket2 ticket = null;
            string pathProcesados = DatosComunes.Path_Tickets_Procesados;
            string pathTicketErr = DatosComunes.Path_Tickets_Err;
            string[] nomFichero = null;
            string path = string.Empty;

            try
            {
                // Has to run on the same session as the inserts and the COMMIT below.
                AccesoDatosGenerico.EjecutaNonQuery(Conexion, "SET autocommit=0;");
                while (posicion < listaTickets.Count)
                {
                    try
                    {
                        for (int i = posicion; i < listaTickets.Count; i++)
                        {
                            ticket = listaTickets[i];
                            nomFichero = ticket.NomreFichero.Split('\\');
                            path = ticket.NomreFichero;
                            AccesoDatosGenerico.EjecutaNonQuery(Conexion, ObtenerSQLInsert2(ticket));
                            log.GuardaLog("Ticket procesado: " + ticket.NumTicket.ToString("D12") + " - IdTienda:" + ticket.IdTienda.ToString("D3") + " - IdBalanza:" + ticket.IdBalanzaMaestra.ToString("D3") +
                            " - " + ticket.NombreBalanzaMaestra);
                            if (!Directory.Exists(pathProcesados))
                            {
                                Directory.CreateDirectory(pathProcesados);
                            }
                            // The move happens before COMMIT, so a file in the processed folder
                            // means its insert ran but may not be committed; this is why Guardar
                            // moves such files back.
                            File.Move(path, pathProcesados + nomFichero[nomFichero.Length - 1]);
                            posicion++;
                        }
                    }
                    catch (Exception)
                    {
                        // Reached on an error from the insert, the log or the move; ticket, path
                        // and nomFichero still hold the failing ticket because they are set first
                        // in each iteration.
                        log.GuardaLog("Ticket no insertado: " + ticket.NumTicket.ToString("D12") + " - IdTienda:" + ticket.IdTienda.ToString("D3") + " - IdBalanza:" + ticket.IdBalanzaMaestra.ToString("D3") +
                            " - " + ticket.NombreBalanzaMaestra);
                        if (!Directory.Exists(pathTicketErr))
                        {
                            Directory.CreateDirectory(pathTicketErr);
                        }
                        File.Move(path, pathTicketErr + nomFichero[nomFichero.Length - 1]);
                        // Advancing past the failed ticket keeps the while loop from retrying it
                        // forever.
                        posicion++;
                    }
                }
                // Only after COMMIT is the processed folder deleted with its contents, so the
                // files of committed tickets are removed rather than kept.
                AccesoDatosGenerico.EjecutaNonQuery(Conexion, "COMMIT;");
                // the pooled session goes back to autocommit, or the next transaction on it is refused as nested
                AccesoDatosGenerico.EjecutaNonQuery(Conexion, "SET autocommit=1;");
                if (Directory.Exists(pathProcesados))
                {
                    Directory.Delete(pathProcesados, true);
                }
                // Raised once per committed batch, not once per ticket.
                if (NewTicket != null)
                {
                    NewTicket(1, new EventArgs());
                }
            }
            catch (Exception e)
            {
                // A failure of SET autocommit, of COMMIT or of the folder delete lands here; files
                // already moved stay in the processed folder until Guardar's next pass moves them
                // back to be read again.
                intento++;
                if (intento >= 1)
                {
                    throw e;
                }
            }
        }
    }
}
