/*
 * Converts a fixed-width data file into database changes and queued scale orders.
 * TratarFicheroDatos opens the file and hands it to TratarRegistrosDatos. That method reads the
 * file line by line, cuts each line to a 130-byte space-padded record and passes it to
 * GestionarRegistroDatos, which strips the two-byte address prefix, reads the two-character record
 * key and calls one Mensaje method per key. Those methods mostly fill shared lists: lstRegister
 * with Register objects describing rows, and lstSimulacion with operations keyed by scale address.
 * After the whole file is read, AddInsertSqlDatos turns the registers into one SQL batch in
 * sInsertDatos, AddInsertOperaciones queues scale orders, and the batch runs as one command. A few
 * handlers also run lookups or updates immediately while parsing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using UpgradeDB;
using CommonClasses;
using GeneralIntegration;
using System.Globalization;
using System.Threading;

namespace RGI
{
    /// <summary>
    /// One instance carries the state of a run. The lists are recreated and sInsertDatos emptied at
    /// the start of every TratarRegistrosDatos call, while form stays on the instance between calls.
    /// The record handlers depend on those lists existing, so they only work inside a
    /// TratarRegistrosDatos run.
    /// </summary>
    public class Registers
    {
        /// <summary>
        /// Connection given to the constructor. The final SQL batch and
        /// DataManager.IniciarListasAsociaciones use it, while the per-record lookups and the order
        /// creation go through AccesoDatosGenerico.Connection instead.
        /// </summary>
        IDbConnection oConexion;
        public IDbConnection Conexion
        {
            get { return oConexion; }
        }

        /// <summary>
        /// Row-level problems collected during a run, filled by the catch blocks of some handlers
        /// and passed to CheckRegisterFields, then shown by FrmMain.MostrarLineasError at the end.
        /// It stays null until TratarRegistrosDatos has run once.
        /// </summary>
        public List<FileError> lstError;
        /// <summary>
        /// Registers from every record, in file order. X4 continuation records still change entries
        /// already in this list, so SQL is only built after the whole file has been read.
        /// </summary>
        public List<Register> lstRegister;

        /// <summary>
        /// Operations a record can ask a scale to perform. AddInsertOperaciones has no case for
        /// VACIO, so an entry carrying it queues nothing.
        /// </summary>
        enum OperacionSimulacion
        {
            VACIO = 0,
            FIN_DIA = 40,
            BORRADO = 50,
            LISTADO_GRAN_TOTAL = 60,
            LISTADO_VENTAS_POR_ARTICULO = 70,
            APAGAR_BALANZA = 80,
            REINICIAR_BALANZA = 90
        }

        /// <summary>
        /// Pairs the two-character address taken from a line prefix with the operation requested
        /// for it. existeSimulacion treats two entries as equal when both fields match.
        /// </summary>
        private class SimulacionTeclado
        {
            public string dir;
            public OperacionSimulacion oper;

            public SimulacionTeclado(string _dir, OperacionSimulacion _oper)
            {
                dir = _dir;
                oper = _oper;
            }
        }

        /// <summary>
        /// Operations collected while reading the file. They become orders only after the loop, in
        /// AddInsertOperaciones.
        /// </summary>
        private List<SimulacionTeclado> lstSimulacion;
        /// <summary>
        /// Accumulates the SQL text of every generated statement, which runs as a single command at
        /// the end of TratarRegistrosDatos. The builder is created once with the instance and is
        /// emptied at the start of each TratarRegistrosDatos run.
        /// </summary>
        StringBuilder sInsertDatos = new StringBuilder();
        /// <summary>
        /// Main window used for the progress text and handed to Register when SQL is built. Only
        /// TratarFicheroDatos sets it, so that method must run before TratarRegistrosDatos uses the
        /// field.
        /// </summary>
        FrmMain form;

        /// <summary>
        /// Only stores the connection. The lists are created later, at the start of
        /// TratarRegistrosDatos.
        /// </summary>
        public Registers(IDbConnection oConexion_)
        {
            this.oConexion = oConexion_;
        }

        /// <summary>
        /// Entry point for one file. It records the form and sets the UI culture, which decides the
        /// ANSI code page every handler decodes with. A missing file does nothing and raises no
        /// error. The file is opened read-only and other readers are still allowed. Exceptions
        /// raised here are rethrown to the caller.
        /// </summary>
        public void TratarFicheroDatos(CultureInfo cultura, String ficheroRegistros, String sRegistrosTratar, FrmMain form)
        {
            try
            {
                this.form = form;
                FuncionesComunes.SetUICulture(cultura);

                if (File.Exists(ficheroRegistros))
                {
                    // TratarRegistrosDatos catches its own exceptions, so the close and dispose
                    // below are reached once it returns.
                    FileStream file = File.Open(ficheroRegistros, FileMode.Open, FileAccess.Read, FileShare.Read);
                    TratarRegistrosDatos(cultura, file, sRegistrosTratar);
                    file.Close();
                    file.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Reads the stream from the start one line at a time, using a StreamReader and raw byte
        /// reads together. The reader only measures the next line's length; then the stream is
        /// sought back and exactly that many bytes are read. Each line becomes a 130-byte record
        /// for GestionarRegistroDatos. After the last line, the collected registers and operations
        /// are written. Any exception stops the run, is logged with the current line number, and
        /// leaves whatever was collected unwritten.
        /// </summary>
        public void TratarRegistrosDatos(CultureInfo cultura, FileStream oFile, String sRegistrosTratar)
        {
            // numLineaFichero is the 1-based number used in messages and registers. numeroLinea
            // counts from 0 and only paces the sleeps.
            int numLineaFichero = 1;
            string sRegistro = string.Empty;
            int numeroLinea = 0;

            FuncionesComunes.SetUICulture(cultura);

            try
            {
                // The lists are recreated here, so each call starts with empty registers, errors
                // and operations.
                DataManager.IniciarListasAsociaciones(oConexion);
                lstError = new List<FileError>();
                lstSimulacion = new List<SimulacionTeclado>();
                lstRegister = new List<Register>();
                sInsertDatos.Length = 0;

                // Rewinding lets the method accept a stream that has already been read.
                oFile.Position = 0;
                long seekFila = 0;

                // The reader buffers ahead of the line it returns, which moves the stream
                // position. That is why the stream is sought back to seekFila before the bytes are
                // read.
                StreamReader sreader = new StreamReader(oFile, Encoding.ASCII);
                int tamanioLinea = sreader.ReadLine().Length + 2; //+2 por si viniera algo interpretado como "\r\n"
                // The 300-byte buffer holds a line of up to 298 characters plus its two-byte
                // terminator. It is filled with spaces before each read.
                byte[] oFilaBytes = new byte[300];
                oFilaBytes = Encoding.ASCII.GetBytes(new String(' ', oFilaBytes.Length));
                oFile.Seek(seekFila, SeekOrigin.Begin);
                // Each pass reads tamanioLinea bytes, the line plus two terminator bytes, so
                // afterwards the stream sits at the start of the following line when lines end in
                // two bytes.
                while (oFile.Read(oFilaBytes, 0, tamanioLinea) > 0) //Procesamos línea por línea del fichero
                {
                    // Every record handed on is exactly 130 bytes: shorter lines are padded with
                    // spaces and longer ones are truncated. For example, a 120-character line
                    // gives tamanioLinea 122, copies 120 bytes and leaves the last 10 bytes as
                    // spaces. A 200-character line keeps only its first 130.
                    byte[] oLineaBytes = new byte[130];
                    oLineaBytes = Encoding.ASCII.GetBytes(new String(' ', oLineaBytes.Length)); //Un registro como mucho tiene 130
                    if ((tamanioLinea - 2) > 130) //Si por lo que fuera la línea tuviera más de 130 caracteres, la parte
                    {
#pragma warning disable CSE0003 // Use expression-bodied members
                        System.Buffer.BlockCopy(oFilaBytes, 0, oLineaBytes, 0, 130);
#pragma warning restore CSE0003 // Use expression-bodied members
                    }
                    else
                    {
                        // Subtracting 2 keeps the line terminator out of the record.
                        System.Buffer.BlockCopy(oFilaBytes, 0, oLineaBytes, 0, tamanioLinea - 2);
                    }

                    GestionarRegistroDatos(oLineaBytes, sRegistrosTratar, numLineaFichero);
                    // DoEvents lets the window repaint and take input while a long file is being
                    // read.
                    Application.DoEvents();
                    if (numeroLinea % FrmMain.FrecuenciaSleep == 0)
                        Thread.Sleep(1);
                    numLineaFichero++;

                    // Every "*" in the translated text is replaced by the counter that was just
                    // incremented, so the progress text shows the number of the next line.
                    form.RegFichero = AccesoMensajes.ObtenerTraduccion("Reading").Replace("*", numLineaFichero.ToString());
                    numeroLinea++;
                    // The position after the byte read is the start of the next line. A fresh
                    // StreamReader is created because the old one's buffer no longer matches the
                    // stream position.
                    seekFila = oFile.Position;
                    sreader = new StreamReader(oFile, Encoding.ASCII);
                    // EndOfStream on the fresh reader is true once no bytes remain, which ends the
                    // loop after the last line.
                    if (sreader.EndOfStream)
                        break;
                    tamanioLinea = sreader.ReadLine().Length + 2; //+2 por si viniera algo interpretado como "\r\n"
                    oFilaBytes = Encoding.ASCII.GetBytes(new String(' ', oFilaBytes.Length));
                    oFile.Seek(seekFila, SeekOrigin.Begin);
                }

                // SQL is built only after every line is read, because X4 continuation records
                // modify registers already in the list. Scale orders are queued before the batch
                // executes, so they exist even if the batch then fails.
                AddInsertSqlDatos(this.lstRegister);
                AddInsertOperaciones(this.lstSimulacion);
                // The whole batch runs as one command on oConexion.
                AccesoDatosGenerico.CreateCommand(this.oConexion, sInsertDatos.ToString()).ExecuteNonQuery();

                // The error list is shown once, after the batch has run. If the batch throws, the
                // catch below logs the failure and the list is not shown.
                FrmMain.MostrarLineasError(lstError, null, GeneralIntegration.FileConfig.TypeDataFile.REGISTERS, true);
            }
            catch (Exception objError)
            {
                // The exception is not rethrown, so TratarFicheroDatos returns normally after this
                // is logged.
                LogApl.GuardaLog("Error en TratarRegistrosDatos: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + sRegistro);
            }
        }

        /// <summary>
        /// Splits a 130-byte record into the two-byte address prefix and a 128-byte body, then
        /// calls the handler for the key in the body's first two bytes. Handler offsets count from
        /// the key, so a handler's offset 4 is offset 6 of the original line. Keys without a branch
        /// below are ignored. Failures are logged, and the next line is still processed.
        /// </summary>
        private void GestionarRegistroDatos(byte[] bLineaCompleta, String sRegistrosTratar, int numLineaFichero)
        {
            // The code page comes from the UI culture set by TratarFicheroDatos, so the same bytes
            // can decode differently under another culture.
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);

            byte[] bDireccion = new byte[2];
            System.Buffer.BlockCopy(bLineaCompleta, 0, bDireccion, 0, 2);
            int tamanio = bLineaCompleta.Length - 2;
            byte[] bLinea = new byte[tamanio];
            System.Buffer.BlockCopy(bLineaCompleta, 2, bLinea, 0, tamanio);

            try
            {
                byte[] bClave = new byte[2];
                System.Buffer.BlockCopy(bLinea, 0, bClave, 0, 2);
                String sClave = oEncoding.GetString(bClave);
                bool bTratar = false;
                // An empty filter accepts every key. Otherwise the key only has to appear
                // somewhere in sRegistrosTratar, so a filter of "L2X1" accepts L2 and X1 records.
                if (String.IsNullOrEmpty(sRegistrosTratar))
                    bTratar = true;
                else if (sRegistrosTratar.Contains(sClave))
                    bTratar = true;
                if (bTratar)
                {
                    // Only the KB/KE, X1 and AP handlers receive the address prefix; the other
                    // handlers see the body alone.
                    if (sClave == "22")
                    {
                        Mensaje22(bLinea, numLineaFichero);
                    }
                    else if (sClave == "KE" || sClave == "KB")
                    {
                        MensajeKB(bLinea, numLineaFichero, bDireccion);
                    }
                    else if (sClave == "L2")
                    {
                        MensajeL2(bLinea, numLineaFichero);
                    }
                    else if (sClave == "L3")
                    {
                        MensajeL3(bLinea, numLineaFichero);
                    }
                    else if (sClave == "L4")
                    {
                        MensajeL4(bLinea, numLineaFichero);
                    }
                    else if (sClave == "X1")
                    {
                        MensajeX1(bLinea, numLineaFichero, bDireccion);
                    }
                    else if (sClave == "X4")
                    {
                        MensajeX4(bLinea, numLineaFichero);
                    }
                    else if (sClave == "X5")
                    {
                        MensajeX5(bLinea, numLineaFichero);
                    }
                    else if (sClave == "BZ")
                    {
                        MensajeBZ(bLinea, numLineaFichero);
                    }
                    else if (sClave == "AP")
                    {
                        MensajeAP(bLinea, numLineaFichero, bDireccion);
                    }
                }
            }
            catch (Exception objError)
            {
                // Handlers catch their own exceptions, so only failures in the splitting or
                // dispatch above reach this log.
                LogApl.GuardaLog("Error en GestionarRegistroDatos: " + objError.Message + ". Número línea: " + Convert.ToString(numLineaFichero) + ". Línea: " + oEncoding.GetString(bLinea));
            }
        }

        /// <summary>
        /// Metodo para meter el insert de los registros a realizar en la BD al principio de todo.
        /// </summary>
        /// <param name="lstRegister"></param>
        /// <returns></returns>
        bool AddInsertSqlDatos(List<Register> lstRegister)
        {
            // Returns the CheckRegisterFields result of the last register that had fields, or
            // false when there was none. TratarRegistrosDatos ignores the value.
            bool bReturn = false;

            if (lstRegister.Count > 0)
            {
                for (int index = 0; index < lstRegister.Count; index++)
                {
                    Register register = lstRegister[index];
                    // A register becomes SQL only when CheckRegisterFields returns false and a
                    // table is set. dat_balanza rows become updates through ActualizarLinea, and
                    // every other table uses InsertarLinea. Statements are appended in list order,
                    // which is file order.
                    if (register.listFields != null)
                    {
                        bReturn = register.CheckRegisterFields(lstError);
                        if (!bReturn && register.Table != String.Empty)
                        {
                            StringBuilder strSQL = new StringBuilder();
                            if ("dat_balanza".Equals(register.Table))
                                strSQL = register.ActualizarLinea(form);
                            else
                                strSQL = register.InsertarLinea(form);
                            // Empty text from either builder adds nothing to the batch.
                            if (!string.IsNullOrEmpty(strSQL.ToString()))
                                sInsertDatos.Append(strSQL.ToString());
                        }
                    }
                }
            }
            return bReturn;
        }
        /// <summary>
        /// Mensaje que intercepta las operaciones a realizar en remoto del cliente. Se añade a una lista de simulaciones de operaciones de teclado
        /// para así al principio del tratamiento del registro KB, añadir esas operaciones a las tablas de órdenes de la BASEDATOS 
        /// </summary>
        /// <param name="lstSimulacion"></param>
        /// <returns></returns>
        bool AddInsertOperaciones(List<SimulacionTeclado> lstSimulacion)
        {
            // Turns each collected operation into orders for every dat_balanza row whose
            // DireccionLogica matches the operation's address, so an address shared by several
            // rows queues orders for each. It always returns true. findia.ord is deleted once per
            // run, before any end-of-day line is written, so it lists only the scales from the
            // current file. When no operations were collected, the file is left untouched.
            if (lstSimulacion.Count > 0)
            {
                if (File.Exists(Application.StartupPath + @"\findia.ord"))
                    File.Delete(Application.StartupPath + @"\findia.ord");
                for (int index = 0; index < lstSimulacion.Count; index++)
                {
                    SimulacionTeclado oper = lstSimulacion[index];
                    // Entries whose address is blank after trimming are skipped, and no query runs
                    // for them.
                    if (!String.IsNullOrEmpty(oper.dir.Trim()))
                    {
                        // Single quotes in the address are doubled so the value stays inside the
                        // SQL string literal. The query runs on AccesoDatosGenerico.Connection,
                        // not on oConexion.
                        string SQL = "Select * from dat_balanza where DireccionLogica='" + oper.dir.Replace("'", "''") + "'";
                        DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, SQL).Tables[0];
                        SQL = string.Empty;
                        if (dt != null)
                        {
                            // Each matching row gets its own orders and, for end of day, its own
                            // line in findia.ord.
                            foreach (DataRow fila in dt.Rows)
                            {
                                string idsBalanza_ = string.Empty;
                                switch (oper.oper)
                                {
                                    case OperacionSimulacion.FIN_DIA:
                                        // The order file is opened in append mode for each row and
                                        // closed straight away. Each matching scale adds one line;
                                        // for example, IdEmpresa 1, IdTienda 2, IdBalanza 3 and
                                        // address 05 give 1-2-3-05.
                                        StreamWriter fSalida = new StreamWriter(Application.StartupPath + @"\findia.ord", true, Encoding.ASCII);
                                        string linea = Convert.ToString(fila["IdEmpresa"]) + "-" + Convert.ToString(fila["IdTienda"]) + "-" + Convert.ToString(fila["IdBalanza"]) + "-" + oper.dir;
                                        fSalida.WriteLine(linea);
                                        fSalida.Close();
                                        fSalida.Dispose();
                                        // idsBalanza_ is the same company-store-scale triple
                                        // without the address, which is the form every CrearOrden
                                        // call here receives.
                                        idsBalanza_ = Convert.ToString(fila["IdEmpresa"]) + "-" + Convert.ToString(fila["IdTienda"]) + "-" + Convert.ToString(fila["IdBalanza"]);
                                        ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.TIPO_ORDENES.FIN_DIA, "MASTER", idsBalanza_, "200", AccesoDatosGenerico.Connection);
                                        break;
                                    case OperacionSimulacion.BORRADO:
                                        // BORRADO sets the static FrmMain.EsKBBorrado flag and
                                        // queues four orders in a fixed sequence. The first is the
                                        // same end-of-day order as FIN_DIA, but no line is written
                                        // to findia.ord.
                                        FrmMain.EsKBBorrado = true;
                                        idsBalanza_ = Convert.ToString(fila["IdEmpresa"]) + "-" + Convert.ToString(fila["IdTienda"]) + "-" + Convert.ToString(fila["IdBalanza"]);
                                        ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.TIPO_ORDENES.FIN_DIA, "MASTER", idsBalanza_, "200", AccesoDatosGenerico.Connection);
                                        ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.TIPO_ORDENES.ENVIO_PLANTILLAS, "MASTER", idsBalanza_, "200", AccesoDatosGenerico.Connection);
                                        ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.TIPO_ORDENES.REGENERAR_PLANTILLAS, "MASTER", idsBalanza_, "300", AccesoDatosGenerico.Connection);
                                        ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.TIPO_ORDENES.INICIALIZACION, "MASTER", idsBalanza_, "200", AccesoDatosGenerico.Connection);
                                        break;
                                    // Each remaining case queues exactly one order for the scale.
                                    case OperacionSimulacion.LISTADO_GRAN_TOTAL:
                                        idsBalanza_ = Convert.ToString(fila["IdEmpresa"]) + "-" + Convert.ToString(fila["IdTienda"]) + "-" + Convert.ToString(fila["IdBalanza"]);
                                        ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.TIPO_ORDENES.LIST_GRAN_TOTAL, "MASTER", idsBalanza_, "100", AccesoDatosGenerico.Connection);
                                        break;
                                    case OperacionSimulacion.LISTADO_VENTAS_POR_ARTICULO:
                                        idsBalanza_ = Convert.ToString(fila["IdEmpresa"]) + "-" + Convert.ToString(fila["IdTienda"]) + "-" + Convert.ToString(fila["IdBalanza"]);
                                        ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.TIPO_ORDENES.LIST_VENTAS_ARTICULO, "MASTER", idsBalanza_, "100", AccesoDatosGenerico.Connection);
                                        break;
                                    case OperacionSimulacion.REINICIAR_BALANZA:
                                        idsBalanza_ = Convert.ToString(fila["IdEmpresa"]) + "-" + Convert.ToString(fila["IdTienda"]) + "-" + Convert.ToString(fila["IdBalanza"]);
                                        ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.TIPO_ORDENES.REINICIAR_BALANZA, "MASTER", idsBalanza_, "1000", AccesoDatosGenerico.Connection);
                                        break;
                                    case OperacionSimulacion.APAGAR_BALANZA:
                                        idsBalanza_ = Convert.ToString(fila["IdEmpresa"]) + "-" + Convert.ToString(fila["IdTienda"]) + "-" + Convert.ToString(fila["IdBalanza"]);
                                        ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesBalPC.ComunicacionesCS1000.Ordenes.TIPO_ORDENES.APAGAR_BALANZA, "MASTER", idsBalanza_, "1000", AccesoDatosGenerico.Connection);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads up to four 27-byte product blocks starting at offset 4, so the blocks begin at 4,
        /// 31, 58 and 85 and the last ends at 112, inside the 128-byte body. Each block holds an
        /// operation (1 byte), an id (5), a direct key (2), a description (14) and a price (5). A
        /// block whose id is blank, non-numeric or not positive is skipped; each other block
        /// becomes its own dat_articulo register.
        /// </summary>
        void Mensaje22(byte[] bRegistro, int numLineaFichero)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);
            try
            {
                int iPos = 4;
                for (int i = 0; i < 4; i++)
                {
                    byte[] bIDFamilia = new byte[5];
                    System.Buffer.BlockCopy(bRegistro, iPos + 1, bIDFamilia, 0, 5);
                    int idFamilia = int.MinValue;
                    // TryParse writes 0 when the text is not a number, so the int.MinValue start
                    // value never survives. Leading and trailing spaces are accepted.
                    Int32.TryParse(oEncoding.GetString(bIDFamilia), out idFamilia);
                    if (idFamilia > 0)
                    {
                        Register register = new Register();
                        // Each accepted block becomes a separate register, so one line can add up
                        // to four dat_articulo rows.
                        register.registerKey = "22";
                        register.Table = "dat_articulo";
                        register.numFileLine = numLineaFichero;
                        // Sized for the six fields added below.
                        register.listFields = new Register.Field[6];
                        byte[] bOperacion = new byte[1];
                        System.Buffer.BlockCopy(bRegistro, iPos + 0, bOperacion, 0, 1);
                        register.AddField("Operacion", Register.TipoDato.STRING, bOperacion);
                        register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idFamilia);
                        byte[] bTeclaDirecta = new byte[2];
                        System.Buffer.BlockCopy(bRegistro, iPos + 6, bTeclaDirecta, 0, 2);
                        register.AddField("TeclaDirecta", Register.TipoDato.INTEGER_CERO_NULL, bTeclaDirecta);
                        byte[] bDescripcion = new byte[14];
                        System.Buffer.BlockCopy(bRegistro, iPos + 8, bDescripcion, 0, 14);
                        register.AddField("Descripcion", Register.TipoDato.STRING, bDescripcion);
                        byte[] bPrecio = new byte[5];
                        System.Buffer.BlockCopy(bRegistro, iPos + 22, bPrecio, 0, 5);
                        register.AddField("PrecioConIVA", Register.TipoDato.DECIMAL_PRICE, bPrecio);
                        byte[] bIdSeccion = new byte[4];
                        System.Buffer.BlockCopy(bRegistro, 42, bIdSeccion, 0, 4);
                        register.AddField("IdSeccion", Register.TipoDato.INTEGER_NO_NULL, "0000");
                        lstRegister.Add(register);
                    }
                    // Advancing 27 bytes lands on the next block's operation byte.
                    iPos = iPos + 27;
                }
            }
            catch (Exception objError)
            {
                // Failures go to Report and the log, not to lstError. One failing block abandons
                // the remaining blocks of the line.
                Report.AddLineaReport("22", numLineaFichero, oEncoding.GetString(bRegistro), objError.Message);
                LogApl.GuardaLog("Error en Mensaje22: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        /// <summary>
        /// Reads two 54-byte text blocks at offsets 4 and 58, the second ending at 112. Each has a
        /// 5-byte product id, a one-digit line number and 48 bytes of text. The digit is
        /// zero-based: '0' writes Texto1 and '3' writes Texto4. A block is skipped when the id is
        /// not positive or the digit does not parse. Every register produced also sets
        /// ModificadoTextos to 1.
        /// </summary>
        void Mensaje33(byte[] bRegistro, int numLineaFichero)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);

            try
            {
                int iPos;
                int numLinea;
                for (int i = 0; i < 2; i++)
                {
                    byte[] bId = new byte[5];
                    int iOffset = 4 + (i * 54);
                    System.Buffer.BlockCopy(bRegistro, iOffset, bId, 0, 5);
                    iPos = int.MinValue;
                    Int32.TryParse(oEncoding.GetString(bId), out iPos);
                    if (iPos > 0)
                    {
                        numLinea = 0;
                        byte[] bNumLinea = new byte[1];
                        System.Buffer.BlockCopy(bRegistro, iOffset + 5, bNumLinea, 0, 1);
                        if (Int32.TryParse(oEncoding.GetString(bNumLinea), out numLinea))
                        {
                            numLinea++;
                            Register register = new Register();
                            register.registerKey = "33";
                            register.Table = "dat_articulo";
                            register.numFileLine = numLineaFichero;
                            register.listFields = new Register.Field[3];
                            register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, iPos);
                            byte[] bDescripcion = new byte[48];
                            System.Buffer.BlockCopy(bRegistro, iOffset + 6, bDescripcion, 0, 48);
                            // The column name is Texto followed by the 1-based number, so digits 0
                            // to 9 map to Texto1 through Texto10.
                            register.AddField("Texto" + numLinea.ToString(), Register.TipoDato.STRING, bDescripcion);
                            register.AddField("ModificadoTextos", Register.TipoDato.INTEGER, 1);
                            lstRegister.Add(register);
                        }
                    }
                }
            }
            catch (Exception objError)
            {
                FileError myFileError = new FileError();
                myFileError.line = numLineaFichero;
                myFileError.registerKey = "33";
                myFileError.value = oEncoding.GetString(bRegistro);
                myFileError.descriptionError = objError.Message;
                lstError.Add(myFileError);
                LogApl.GuardaLog("Error en Mensaje33: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        /// <summary>
        /// Método para convertir un mensaje de apagado o reinicio de balanza, en una orden de simulación.
        /// </summary>
        /// <param name="bRegistro">Registro completo, incluyendo la clave</param>
        void MensajeAP(byte[] bRegistro, int numLineaFichero, byte[] bDireccion)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);

            try
            {
                // The address comes from the line prefix, not from the body.
                String sDireccion = oEncoding.GetString(bDireccion, 0, 2);
                int iOperacion = int.MinValue;
                // The operation is the two characters right after the key: 0 queues a reboot and 1
                // a power-off for that address. Any other value, including text that does not
                // parse, queues nothing. There is no duplicate check here, so repeated lines add
                // repeated entries.
                if (!Int32.TryParse(oEncoding.GetString(bRegistro, 2, 2), out iOperacion))
                    iOperacion = int.MinValue;
                if (iOperacion == 0)
                {
                    SimulacionTeclado simu = new SimulacionTeclado(sDireccion, OperacionSimulacion.REINICIAR_BALANZA);
                    lstSimulacion.Add(simu);
                }
                else if (iOperacion == 1)
                {
                    SimulacionTeclado simu = new SimulacionTeclado(sDireccion, OperacionSimulacion.APAGAR_BALANZA);
                    lstSimulacion.Add(simu);
                }
            }
            catch (Exception objError)
            {
                Report.AddLineaReport("KB", numLineaFichero, oEncoding.GetString(bRegistro), objError.Message);
                LogApl.GuardaLog("Error en MensajeKB: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        /// <summary>
        /// Método para convertir un mensaje de control de teclas de función, en una orden de simulación.
        /// </summary>
        /// <param name="bRegistro">Registro completo, incluyendo la clave</param>
        void MensajeKB(byte[] bRegistro, int numLineaFichero, byte[] bDireccion)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);

            try
            {
                // The address comes from the line prefix and decides which scales receive the
                // orders.
                String sDireccion = oEncoding.GetString(bDireccion, 0, 2);
                // The command text starts after the key and the two bytes that follow it. The
                // length is clamped at zero for bodies shorter than four bytes; the 128-byte
                // bodies from GestionarRegistroDatos always give 124.
                int tamano = bRegistro.Length - 4;
                if (tamano < 0)
                    tamano = 0;
                String convLinea = oEncoding.GetString(bRegistro, 4, tamano).Trim();
                //Simular acciones si fuera necesario:
                //11 6337373737373737373761	--> POR BORRADO
                //0710 6030047065102102103	--> POR LISTADO DE VENTAS POR ARTICULO
                //0710 6030047048102102103	--> POR LISTADO DE ACUMULADOS (GRAN TOTAL)
                //0663 0101010161			--> POR FIN DE DIA
                if (convLinea.Contains("116337373737373737373761"))
                {
                    // Only the first matching sequence counts, in the order tested here, and each
                    // one is searched for anywhere in the trimmed text. existeSimulacion keeps one
                    // entry per address and operation, so a command repeated in the file queues
                    // its orders once.
                    SimulacionTeclado simu = new SimulacionTeclado(sDireccion, OperacionSimulacion.BORRADO);
                    if (!existeSimulacion(lstSimulacion, simu))
                        lstSimulacion.Add(simu);
                }
                else if (convLinea.Contains("07106030047065102102103"))
                {
                    SimulacionTeclado simu = new SimulacionTeclado(sDireccion, OperacionSimulacion.LISTADO_VENTAS_POR_ARTICULO);
                    if (!existeSimulacion(lstSimulacion, simu))
                        lstSimulacion.Add(simu);
                }
                else if (convLinea.Contains("07106030047048102102103"))
                {
                    SimulacionTeclado simu = new SimulacionTeclado(sDireccion, OperacionSimulacion.LISTADO_GRAN_TOTAL);
                    if (!existeSimulacion(lstSimulacion, simu))
                        lstSimulacion.Add(simu);
                }
                else if (convLinea.Contains("06630101010161"))
                {
                    SimulacionTeclado simu = new SimulacionTeclado(sDireccion, OperacionSimulacion.FIN_DIA);
                    if (!existeSimulacion(lstSimulacion, simu))
                        lstSimulacion.Add(simu);
                }
            }
            catch (Exception objError)
            {
                Report.AddLineaReport("KB", numLineaFichero, oEncoding.GetString(bRegistro), objError.Message);
                LogApl.GuardaLog("Error en MensajeKB: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        /// <summary>
        /// Linear search by address and operation. Ordinal string equality means "05" and "5 "
        /// count as different addresses. Any exception is swallowed and reported as not found.
        /// </summary>
        bool existeSimulacion(List<SimulacionTeclado> lst, SimulacionTeclado simu)
        {
            bool bRet = false;
            try
            {
                foreach (SimulacionTeclado ele in lst)
                {
                    if (simu.dir == ele.dir && simu.oper == ele.oper)
                    {
                        bRet = true;
                        break;
                    }
                }
            }
            catch
            {

            }
            return bRet;
        }
        /// <summary>
        /// Método para convertir un mensaje de productos en indicador L2 en una lista de Registers preparada para sus INSERT en la BBDD
        /// </summary>
        /// <param name="bRegistro">Registro completo, incluyendo la clave</param>
        void MensajeL2(byte[] bRegistro, int numLineaFichero)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);

            try
            {
                // The six-byte product id follows the operation byte at offset 4. Convert.ToInt32
                // accepts surrounding spaces but throws on a blank or non-numeric id, so such a
                // line is reported through the catch block instead of being skipped.
                byte[] idArticuloBytes = new byte[6];
                System.Buffer.BlockCopy(bRegistro, 4 + 1, idArticuloBytes, 0, 6);
                Int32 idArticulo = Convert.ToInt32(oEncoding.GetString(idArticuloBytes));
                if (idArticulo > 0)
                {
                    Register register = new Register();
                    register.registerKey = "L2";
                    register.Table = "dat_articulo";
                    register.numFileLine = numLineaFichero;
                    // Globales.PC_Chino selects one of two layouts. Both read the operation, the
                    // id, the direct key (3 bytes at offset 11), the description (24 bytes at 14)
                    // and three 8-byte prices at 86, 94 and 102. The PC_Chino layout reads
                    // Descripcion1 as 12 bytes and also takes type, expiry date, barcode id and
                    // ModificaPV from the bytes in between. The other layout reads Descripcion1 as
                    // 24 bytes and leaves those columns out.
                    if (Globales.PC_Chino)
                    {
                        // Sized for the twelve fields added below.
                        register.listFields = new Register.Field[12];
                        byte[] bOperacion = new byte[1];
                        System.Buffer.BlockCopy(bRegistro, 4 + 0, bOperacion, 0, 1);
                        register.AddField("Operacion", Register.TipoDato.STRING, bOperacion);
                        register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                        byte[] bTeclaDirecta = new byte[3];
                        System.Buffer.BlockCopy(bRegistro, 4 + 7, bTeclaDirecta, 0, 3);
                        register.AddField("TeclaDirecta", Register.TipoDato.INTEGER_CERO_NULL, bTeclaDirecta);
                        byte[] bDescripcion = new byte[24];
                        System.Buffer.BlockCopy(bRegistro, 4 + 10, bDescripcion, 0, 24);
                        register.AddField("Descripcion", Register.TipoDato.STRING, bDescripcion);
                        byte[] bDescripcion1 = new byte[12];
                        System.Buffer.BlockCopy(bRegistro, 4 + 34, bDescripcion1, 0, 12);
                        register.AddField("Descripcion1", Register.TipoDato.STRING, bDescripcion1);
                        byte[] bIdTipo = new byte[1];
                        System.Buffer.BlockCopy(bRegistro, 4 + 67, bIdTipo, 0, 1);
                        register.AddField("IdTipo", Register.TipoDato.INTEGER_NO_NULL, bIdTipo);
                        byte[] bCaducidad = new byte[6];
                        System.Buffer.BlockCopy(bRegistro, 4 + 68, bCaducidad, 0, 6);
                        register.AddField("FechaCaducidad", Register.TipoDato.DATE_ACTIVE, bCaducidad);
                        byte[] bIdCodBarras = new byte[2];
                        System.Buffer.BlockCopy(bRegistro, 4 + 78, bIdCodBarras, 0, 2);
                        register.AddField("IdCodBarras", Register.TipoDato.INTEGER_CERO_NULL, bIdCodBarras);
                        byte[] bModificaPV = new byte[1];
                        System.Buffer.BlockCopy(bRegistro, 4 + 80, bModificaPV, 0, 1);
                        register.AddField("ModificaPV", Register.TipoDato.INTEGER_NO_NULL, bModificaPV);
                        byte[] bPrecio = new byte[8];
                        System.Buffer.BlockCopy(bRegistro, 4 + 82, bPrecio, 0, 8);
                        register.AddField("PrecioConIVA", Register.TipoDato.DECIMAL_PRICE, bPrecio);
                        byte[] bPrecioOferta = new byte[8];
                        System.Buffer.BlockCopy(bRegistro, 4 + 90, bPrecioOferta, 0, 8);
                        register.AddField("PrecioOferta", Register.TipoDato.DECIMAL_PRICE, bPrecioOferta);
                        byte[] bPrecioEstandar = new byte[8];
                        System.Buffer.BlockCopy(bRegistro, 4 + 98, bPrecioEstandar, 0, 8);
                        register.AddField("PrecioEstandar", Register.TipoDato.DECIMAL_PRICE, bPrecioEstandar);
                    }
                    else
                    {
                        // Sized for the eight fields added below.
                        register.listFields = new Register.Field[8];
                        byte[] bOperacion = new byte[1];
                        System.Buffer.BlockCopy(bRegistro, 4 + 0, bOperacion, 0, 1);
                        register.AddField("Operacion", Register.TipoDato.STRING, bOperacion);
                        register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                        byte[] bTeclaDirecta = new byte[3];
                        System.Buffer.BlockCopy(bRegistro, 4 + 7, bTeclaDirecta, 0, 3);
                        register.AddField("TeclaDirecta", Register.TipoDato.INTEGER_CERO_NULL, bTeclaDirecta);
                        byte[] bDescripcion = new byte[24];
                        System.Buffer.BlockCopy(bRegistro, 4 + 10, bDescripcion, 0, 24);
                        register.AddField("Descripcion", Register.TipoDato.STRING, bDescripcion);
                        byte[] bDescripcion1 = new byte[24];
                        System.Buffer.BlockCopy(bRegistro, 4 + 34, bDescripcion1, 0, 24);
                        register.AddField("Descripcion1", Register.TipoDato.STRING, bDescripcion1);
                        byte[] bPrecio = new byte[8];
                        System.Buffer.BlockCopy(bRegistro, 4 + 82, bPrecio, 0, 8);
                        register.AddField("PrecioConIVA", Register.TipoDato.DECIMAL_PRICE, bPrecio);
                        byte[] bPrecioOferta = new byte[8];
                        System.Buffer.BlockCopy(bRegistro, 4 + 90, bPrecioOferta, 0, 8);
                        register.AddField("PrecioOferta", Register.TipoDato.DECIMAL_PRICE, bPrecioOferta);
                        byte[] bPrecioEstandar = new byte[8];
                        System.Buffer.BlockCopy(bRegistro, 4 + 98, bPrecioEstandar, 0, 8);
                        register.AddField("PrecioEstandar", Register.TipoDato.DECIMAL_PRICE, bPrecioEstandar);
                    }
                    // A line adds at most one register here; a line whose id is 0 adds nothing.
                    lstRegister.Add(register);
                }
            }
            catch (Exception objError)
            {
                Report.AddLineaReport("L2", numLineaFichero, oEncoding.GetString(bRegistro), objError.Message);
                LogApl.GuardaLog("Error en MensajeL2: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        /// <summary>
        /// Método para convertir un mensaje de productos en indicador L3 en una lista de Registers preparada para sus INSERT en la BBDD
        /// </summary>
        /// <param name="bRegistro">Registro completo, incluyendo la clave</param>
        void MensajeL3(byte[] bRegistro, int numLineaFichero)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);
            try
            {
                byte[] idArticuloBytes = new byte[6];
                // The six-byte id starts at offset 4 itself, with no operation byte before it,
                // unlike L2 and X1. As in L2, a blank or non-numeric id throws and the line is
                // reported rather than skipped.
                System.Buffer.BlockCopy(bRegistro, 4 /*descarto L3*/, idArticuloBytes, 0, 6);
                Int32 idArticulo = Convert.ToInt32(oEncoding.GetString(idArticuloBytes));
                if (idArticulo > 0)
                {
                    Register register = new Register();
                    register.registerKey = "L3";
                    register.Table = "dat_articulo";
                    register.numFileLine = numLineaFichero;
                    // Eighteen fields, three of which are fixed values rather than bytes from the
                    // record.
                    register.listFields = new Register.Field[18];
                    register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                    byte[] bIdTipoFecha = new byte[1];
                    System.Buffer.BlockCopy(bRegistro, 10, bIdTipoFecha, 0, 1);
                    register.AddField("IdTipo", Register.TipoDato.INTEGER_NO_NULL, bIdTipoFecha);
                    byte[] bFechaActiva = new byte[6];
                    System.Buffer.BlockCopy(bRegistro, 11, bFechaActiva, 0, 6);  //direcciones 15,16,17,18,19,20
                    register.AddField("FechaCaducidad", Register.TipoDato.DATE_ACTIVE, bFechaActiva);
                    byte[] bFechaCaducidad = new byte[6];
                    System.Buffer.BlockCopy(bRegistro, 17, bFechaCaducidad, 0, 6);  //direcciones 21,22,23,24,25,26
                    register.AddField("FechaExtra", Register.TipoDato.DATE_ACTIVE, bFechaCaducidad);
                    register.AddField("FechaEnvasadoActivada", Register.TipoDato.INTEGER, 1);//En el TSC no va incluido este valor. Lo ponemos por defecto a 1 que es sin Fecha de Envasado
                    register.AddField("FechaEnvasado", Register.TipoDato.DATE, "");
                    register.AddField("DiasEnvasado", Register.TipoDato.INTEGER, "");
                    byte[] bTara = new byte[5];
                    System.Buffer.BlockCopy(bRegistro, 29, bTara, 0, 5); //direcciones 33,34,35,36,37
                    register.AddField("TaraFija", Register.TipoDato.DECIMAL_WEIGHT, bTara);
                    byte[] bTaraPorcentual = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 34, bTaraPorcentual, 0, 2);  //direcciones 38,39
                    register.AddField("TaraPorcentual", Register.TipoDato.INTEGER_CERO_NULL, bTaraPorcentual);
                    byte[] bFormatoEtiquetaSerieL = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 36, bFormatoEtiquetaSerieL, 0, 2);  //direcciones 40,41
                    register.AddField("FormatoEtiquetaSerieL", Register.TipoDato.STRING, bFormatoEtiquetaSerieL);
                    byte[] bIdCodBarras = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 38, bIdCodBarras, 0, 2);  //direcciones 42,43
                    register.AddField("IdCodBarras", Register.TipoDato.INTEGER_CERO_NULL, bIdCodBarras);
                    byte[] bIdIVA = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 46, bIdIVA, 0, 2);  //Direcciones 50,51
                    register.AddField("IdIVA", Register.TipoDato.INTEGER_CERO_NULL, bIdIVA);
                    byte[] bSmiley = new byte[1];
                    System.Buffer.BlockCopy(bRegistro, 48, bSmiley, 0, 1);   //direcciones 52
                    register.AddField("CodSmiley", Register.TipoDato.INTEGER_CERO_NULL, bSmiley);
                    byte[] bIdClase = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 49, bIdClase, 0, 2);  //direcciones 53,54
                    register.AddField("IdClase", Register.TipoDato.INTEGER_CERO_NULL, bIdClase);
                    byte[] bIdElemAsociado = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 51, bIdElemAsociado, 0, 2);  //direcciones 55,56
                    register.AddField("IdElemAsociado", Register.TipoDato.INTEGER_CERO_NULL, bIdElemAsociado);
                    byte[] bIdLogo = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 55, bIdLogo, 0, 2); //direcciones 59,60
                    register.AddField("IdLogo", Register.TipoDato.INTEGER_CERO_NULL, bIdLogo);
                    //Especifico para CS1000 el Metodo de Cálculo.
                    byte[] bMetodoCalculado = new byte[1];
                    // The calculation-method byte is inverted for ModificaPV: '0' is stored as 1
                    // and '1' as 0. Any other character passes through unchanged.
                    System.Buffer.BlockCopy(bRegistro, 103, bMetodoCalculado, 0, 1);  //direcciones 107
                    if (bMetodoCalculado[0] == (byte)'0')
                        bMetodoCalculado[0] = (byte)'1';
                    else if (bMetodoCalculado[0] == (byte)'1')
                        bMetodoCalculado[0] = (byte)'0';
                    register.AddField("ModificaPV", Register.TipoDato.INTEGER_NO_NULL, bMetodoCalculado);
                    byte[] bSeccion = new byte[4];
                    // The section comes from the bytes between the barcode id and the IVA id, so
                    // the field order in the register does not follow byte order in the record.
                    System.Buffer.BlockCopy(bRegistro, 42, bSeccion, 0, 4); //direcciones 46,47,48,49
                    register.AddField("IdSeccion", Register.TipoDato.INTEGER_NO_NULL, bSeccion);
                    lstRegister.Add(register);
                }
            }
            catch (Exception objError)
            {
                Report.AddLineaReport("L3", numLineaFichero, oEncoding.GetString(bRegistro), objError.Message);
                LogApl.GuardaLog("Error en MensajeL3: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        /// <summary>
        /// Método para convertir un mensaje de productos en indicador L4 en una lista de Registers preparada para sus INSERT en la BBDD
        /// </summary>
        /// <param name="bRegistro">Registro completo, incluyendo la clave</param>
        void MensajeL4(byte[] bRegistro, int numLineaFichero)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);

            try
            {
                int iPos = 0;
                int numLinea;
                // Two 55-byte text blocks at offsets 4 and 59, each with a six-byte product id, a
                // one-digit line number at +6 and 48 bytes of text at +7. The fixed 10 and 11
                // offsets below are the +6 and +7 of each block, and the second block ends at 114.
                for (int i = 0; i < 2; i++)
                {
                    byte[] bId = new byte[6];
                    int iOffset = 4 + (i * 55);
                    System.Buffer.BlockCopy(bRegistro, iOffset, bId, 0, 6);
                    // Convert.ToInt32 throws on a blank id. When that happens in the second block,
                    // the first block's register has already been added and the error is recorded
                    // as well.
                    iPos = Convert.ToInt32(oEncoding.GetString(bId));
                    if (iPos > 0)
                    {
                        numLinea = 0;
                        byte[] bNumLinea = new byte[1];
                        System.Buffer.BlockCopy(bRegistro, 10 + (i * 55), bNumLinea, 0, 1);
                        // If the digit does not parse, numLinea stays 0 and the text goes to
                        // Texto1; Mensaje33 skips such a block instead. A digit of '2' writes
                        // Texto3.
                        Int32.TryParse(oEncoding.GetString(bNumLinea), out numLinea);
                        numLinea++;
                        Register register = new Register();
                        register.registerKey = "L4";
                        register.Table = "dat_articulo";
                        register.numFileLine = numLineaFichero;
                        register.listFields = new Register.Field[3];
                        register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, iPos);
                        byte[] bTexto = new byte[48];
                        System.Buffer.BlockCopy(bRegistro, 11 + (i * 55), bTexto, 0, 48);
                        register.AddField("Texto" + numLinea.ToString(), Register.TipoDato.STRING, bTexto);
                        register.AddField("ModificadoTextos", Register.TipoDato.INTEGER, 1);  //se pone para que con otros registros no se pierda
                        lstRegister.Add(register);
                    }
                }
            }
            catch (Exception objError)
            {
                FileError myFileError = new FileError();
                myFileError.line = numLineaFichero;
                myFileError.registerKey = "L4";
                myFileError.value = oEncoding.GetString(bRegistro);
                myFileError.descriptionError = objError.Message;
                lstError.Add(myFileError);
                LogApl.GuardaLog("Error en MensajeL4: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        void MensajeX1(byte[] bRegistro, int numLineaFichero, byte[] bDireccion)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);

            try
            {
                // As in L2, the id follows the operation byte. Here, a non-numeric id yields 0
                // through TryParse, so the line is skipped rather than reported.
                byte[] idArticuloBytes = new byte[6];
                System.Buffer.BlockCopy(bRegistro, 4 + 1, idArticuloBytes, 0, 6);
                int idArticulo = int.MinValue;
                Int32.TryParse(oEncoding.GetString(idArticuloBytes), out idArticulo);
                if (idArticulo > 0)
                {
                    Register register = new Register();
                    register.registerKey = "X1";
                    register.Table = "dat_articulo";
                    register.numFileLine = numLineaFichero;
                    register.listFields = new Register.Field[21];
                    byte[] bOperacion = new byte[1];
                    System.Buffer.BlockCopy(bRegistro, 4 + 0, bOperacion, 0, 1);
                    register.AddField("Operacion", Register.TipoDato.STRING, bOperacion);
                    register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                    byte[] bTeclaDirecta = new byte[3];
                    System.Buffer.BlockCopy(bRegistro, 4 + 7, bTeclaDirecta, 0, 3);
                    register.AddField("TeclaDirecta", Register.TipoDato.INTEGER_CERO_NULL, "   ");
                    byte[] bDescripcion = new byte[24];
                    System.Buffer.BlockCopy(bRegistro, 4 + 10, bDescripcion, 0, 24);
                    // The description is decoded with Encoding.Default, not with the culture's
                    // code page used elsewhere. The first 20 characters keep their padding, and
                    // only the rest of the first half and the whole second half are trimmed. For
                    // example, "APPLE" padded to 24 followed by a second half "GREEN" gives
                    // "APPLE", 15 spaces, then "GREEN". The second half therefore starts at
                    // position 20 unless the first half uses characters 21 to 24.
                    string sDescripcion = System.Text.Encoding.Default.GetString(bDescripcion);
                    if (sDescripcion.Length > 20)
                        sDescripcion = sDescripcion.Substring(0, 20) + sDescripcion.Substring(20, sDescripcion.Length - 20).Trim();
                    byte[] bDescripcion1 = new byte[24];
                    System.Buffer.BlockCopy(bRegistro, 4 + 34, bDescripcion1, 0, 24);
                    String sDescripcion2 = System.Text.Encoding.Default.GetString(bDescripcion1);
                    sDescripcion = sDescripcion + sDescripcion2.Trim();
                    register.AddField("Descripcion", Register.TipoDato.STRING, sDescripcion);
                    // Descripcion1 is written as DBNull because its text has been folded into
                    // Descripcion.
                    register.AddField("Descripcion1", Register.TipoDato.STRING, System.DBNull.Value);
                    byte[] bPrecio = new byte[6];
                    System.Buffer.BlockCopy(bRegistro, 4 + 58, bPrecio, 0, 6);
                    // The three prices are six bytes each, at offsets 62, 68 and 74, narrower than
                    // the eight-byte prices of L2.
                    register.AddField("PrecioConIVA", Register.TipoDato.DECIMAL_PRICE, bPrecio);
                    byte[] bPrecioOferta = new byte[6];
                    System.Buffer.BlockCopy(bRegistro, 4 + 64, bPrecioOferta, 0, 6);
                    register.AddField("PrecioOferta", Register.TipoDato.DECIMAL_PRICE, bPrecioOferta);
                    byte[] bPrecioEstandar = new byte[6];
                    System.Buffer.BlockCopy(bRegistro, 4 + 70, bPrecioEstandar, 0, 6);
                    register.AddField("PrecioEstandar", Register.TipoDato.DECIMAL_PRICE, bPrecioEstandar);
                    byte[] bIdTipo = new byte[1];
                    System.Buffer.BlockCopy(bRegistro, 4 + 76, bIdTipo, 0, 1);
                    register.AddField("IdTipo", Register.TipoDato.INTEGER_NO_NULL, bIdTipo);
                    byte[] bCaducidad = new byte[6];
                    System.Buffer.BlockCopy(bRegistro, 4 + 77, bCaducidad, 0, 6);
                    register.AddField("FechaCaducidad", Register.TipoDato.DATE_ACTIVE, string.Empty);
                    byte[] bFechaExtra = new byte[6];
                    System.Buffer.BlockCopy(bRegistro, 4 + 83, bFechaExtra, 0, 6);
                    register.AddField("FechaExtra", Register.TipoDato.DATE_ACTIVE, string.Empty);
                    byte[] bTara = new byte[5];
                    System.Buffer.BlockCopy(bRegistro, 4 + 89, bTara, 0, 5);
                    // Globales.CS_1000 decides whether the five tare bytes are passed as a plain
                    // integer or as a weight decimal.
                    if (Globales.CS_1000)
                        register.AddField("TaraFija", Register.TipoDato.INTEGER, bTara);
                    else
                        register.AddField("TaraFija", Register.TipoDato.DECIMAL_WEIGHT, bTara);
                    byte[] bCodEtiqueta = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 4 + 94, bCodEtiqueta, 0, 2);
                    register.AddField("FormatoEtiquetaSerieL", Register.TipoDato.STRING, bCodEtiqueta);
                    // The same two label bytes feed both FormatoEtiquetaSerieL and IdEtiqueta.
                    register.AddField("IdEtiqueta", Register.TipoDato.INTEGER, bCodEtiqueta);
                    byte[] bIdCodBarras = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 4 + 96, bIdCodBarras, 0, 2);
                    register.AddField("IdCodBarras", Register.TipoDato.INTEGER_CERO_NULL, bIdCodBarras);
                    byte[] bSeccion = new byte[4];
                    System.Buffer.BlockCopy(bRegistro, 4 + 102, bSeccion, 0, 4);
                    register.AddField("IdSeccion", Register.TipoDato.INTEGER_NO_NULL, bSeccion);
                    byte[] bIdIVA = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 4 + 106, bIdIVA, 0, 2);
                    register.AddField("IdIVA", Register.TipoDato.INTEGER_CERO_NULL, bIdIVA);
                    byte[] bSmiley = new byte[1];
                    System.Buffer.BlockCopy(bRegistro, 4 + 108, bSmiley, 0, 1);
                    register.AddField("CodSmiley", Register.TipoDato.INTEGER_CERO_NULL, bSmiley);
                    byte[] bIdClase = new byte[1];
                    System.Buffer.BlockCopy(bRegistro, 4 + 109, bIdClase, 0, 1);
                    register.AddField("IdClase", Register.TipoDato.INTEGER_CERO_NULL, bIdClase);
                    byte[] bIdElemAsociado = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 4 + 111, bIdElemAsociado, 0, 2);
                    register.AddField("IdElemAsociado", Register.TipoDato.INTEGER_CERO_NULL, bIdElemAsociado);
                    register.AddField("ModificaPV", Register.TipoDato.INTEGER, 1);  //se pone para que con otros registros no se pierda
                    lstRegister.Add(register);
                    // creamos el insert en la posicion del articulo asociada a su tecla directa
                    Int32 iTeclaDir = 0;
                    // The direct-key bytes at offset 11 drive a second step. The keyboard is found
                    // from the address prefix, and every key row of this product on that keyboard
                    // is marked B with Modificado=1 at once. When the key number is positive, a
                    // new A row for that key is also queued. With key 0 or blanks, only the
                    // marking happens.
                    Int32.TryParse(oEncoding.GetString(bTeclaDirecta, 0, 3), out iTeclaDir);
                    if (iTeclaDir > 0)
                    {
                        // identificador teclado 
                        String sDireccion = oEncoding.GetString(bDireccion, 0, 2);
                        // This lookup and the UPDATE below run on AccesoDatosGenerico.Connection
                        // during parsing, so they take effect before the batch that holds the new
                        // key row. Only the first matching dat_balanza row is used, and a missing
                        // or non-positive IdTeclado skips the whole step.
                        DataTable dtBalanza = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "Select * from dat_balanza where DireccionLogica='" + sDireccion.Replace("'", "''") + "';").Tables[0];
                        if (dtBalanza.Rows.Count > 0)
                        {
                            Int32 iTeclado = 0;
                            Int32.TryParse(Convert.ToString(dtBalanza.Rows[0]["IdTeclado"]), out iTeclado);
                            if (iTeclado > 0)
                            {
                                // BORRADO DE POSICION
                                String SQL = "UPDATE dat_articulos_teclas_directas set Operacion='B', Modificado=1 where IdTeclado=" + iTeclado + " and IdArticulo=" + idArticulo;
                                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SQL);
                                // The keyboard name comes from the first value the scalar query
                                // returns for this IdTeclado. When there is none, Convert.ToString
                                // gives an empty string.
                                String NombreTecla = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "Select NombreTeclado from dat_articulos_teclas_directas where IdTeclado=" + iTeclado));
                                // INSERCION DE POSICION
                                register = new Register();
                                register.registerKey = "X1";
                                register.Table = "dat_articulos_teclas_directas";
                                register.numFileLine = numLineaFichero;
                                register.listFields = new Register.Field[5];
                                register.AddField("IdTeclado", Register.TipoDato.INTEGER, iTeclado);
                                register.AddField("TeclaDirecta", Register.TipoDato.INTEGER, iTeclaDir);
                                register.AddField("IdArticulo", Register.TipoDato.INTEGER, idArticulo);
                                register.AddField("NombreTeclado", Register.TipoDato.STRING, NombreTecla);
                                // The new row is marked A, the counterpart of the B marking just
                                // executed for the product's old positions.
                                register.AddField("Operacion", Register.TipoDato.STRING, "A");
                                lstRegister.Add(register);
                            }
                        }
                    }
                    else
                    {
                        // identificador teclado 
                        String sDireccion = oEncoding.GetString(bDireccion, 0, 2);
                        DataTable dtBalanza = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "Select * from dat_balanza where DireccionLogica='" + sDireccion.Replace("'", "''") + "';").Tables[0];
                        if (dtBalanza.Rows.Count > 0)
                        {
                            Int32 iTeclado = 0;
                            Int32.TryParse(Convert.ToString(dtBalanza.Rows[0]["IdTeclado"]), out iTeclado);
                            if (iTeclado > 0)
                            {
                                // BORRADO DE POSICION
                                String SQL = "UPDATE dat_articulos_teclas_directas set Operacion='B', Modificado=1 where IdTeclado=" + iTeclado + " and IdArticulo=" + idArticulo;
                                // Without a positive key number, the product is only removed from
                                // its keyboard positions and no new position is queued.
                                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SQL);
                            }
                        }
                    }
                }
            }
            catch (Exception objError)
            {
                Report.AddLineaReport("X1", numLineaFichero, oEncoding.GetString(bRegistro), objError.Message);
                LogApl.GuardaLog("Error en MensajeX1: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        void MensajeX4(byte[] bRegistro, int numLineaFichero)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);

            try
            {
                // The six-byte id starts at offset 4 with no operation byte. A blank id throws,
                // and the line is reported.
                byte[] idArticuloBytes = new byte[6];
                System.Buffer.BlockCopy(bRegistro, 4 + 0, idArticuloBytes, 0, 6);
                int idArticulo = Convert.ToInt32(oEncoding.GetString(idArticuloBytes));
                if (idArticulo > 0)
                {
                    // A two-digit part number at offset 10 decides how the 116 text bytes at
                    // offset 12 are used; those bytes run to 127, the end of the body. Part 1
                    // starts a new TextoLibre register. Any other value, including 0 from
                    // unparsable text, is appended by ComponerTextoLibre to the newest X4 register
                    // of the same product. For example, part 1 "ABC" followed by part 2 "DEF" for
                    // product 12 gives one register with TextoLibre "ABCDEF".
                    Int32 iNumerOrden = 0;
                    byte[] bOrden = new byte[2];
                    System.Buffer.BlockCopy(bRegistro, 4 + 6, bOrden, 0, 2);
                    Int32.TryParse(oEncoding.GetString(bOrden), out iNumerOrden);
                    if (iNumerOrden == 1)
                    {
                        Register register = new Register();
                        register.registerKey = "X4";
                        register.Table = "dat_articulo";
                        register.numFileLine = numLineaFichero;
                        // ComponerTextoLibre reads IdArticulo at index 0 and TextoLibre at index
                        // 1, which is the order in which they are added here.
                        register.listFields = new Register.Field[2];
                        register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                        byte[] bTextoLibre = new byte[116];
                        System.Buffer.BlockCopy(bRegistro, 4 + 8, bTextoLibre, 0, 116);
                        byte[] bTextoLibreLimpio = ObtenerTextoGLimpio(bTextoLibre);
                        register.AddField("TextoLibre", Register.TipoDato.STRING, bTextoLibreLimpio);
                        lstRegister.Add(register);
                    }
                    else
                    {
                        byte[] bTextoLibre = new byte[116];
                        System.Buffer.BlockCopy(bRegistro, 4 + 8, bTextoLibre, 0, 116);
                        byte[] bTextoLibreLimpio = ObtenerTextoGLimpio(bTextoLibre);
                        // Parts other than 1 never create a register of their own.
                        ComponerTextoLibre(idArticulo, bTextoLibreLimpio, iNumerOrden);
                    }
                }
            }
            catch (Exception objError)
            {
                Report.AddLineaReport("X4", numLineaFichero, oEncoding.GetString(bRegistro), objError.Message);
                LogApl.GuardaLog("Error en MensajeX4: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        /// <summary>
        /// Returns the bytes before the first byte with value 27, or all 116 when there is none;
        /// for example, "AB", 27, "CD" gives "AB". The input must hold at least 116 bytes.
        /// </summary>
        byte[] ObtenerTextoGLimpio(byte[] bTextoLibreCompleto)
        {
            byte[] bTextoLibreLimpio;
            int lineaCortada = 116;
            for (int j = 0; j < 116; j++)
            {
                if (bTextoLibreCompleto[j] == 27)
                {
                    lineaCortada = j;
                    break;
                }
            }
            bTextoLibreLimpio = new byte[lineaCortada];
#pragma warning disable CSE0003 // Use expression-bodied members
            System.Buffer.BlockCopy(bTextoLibreCompleto, 0, bTextoLibreLimpio, 0, lineaCortada);
#pragma warning restore CSE0003 // Use expression-bodied members
            return bTextoLibreLimpio;
        }

        /// <summary>
        /// Searches backwards so the newest matching X4 register receives the text, which keeps
        /// several parts of one product in order. Ids are compared as strings of the stored field
        /// value. When no X4 register exists for the product, the text is dropped without an error.
        /// Exceptions are logged and rethrown to MensajeX4, which reports the line.
        /// </summary>
        void ComponerTextoLibre(int idArticulo, byte[] bTextoLibre, int iNumeroOrden)
        {
            try
            {
                int len = lstRegister.Count;
                if (len > 0)
                {
                    // recorrido inverso
                    for (int i = len - 1; i >= 0; i--)
                    {
                        Register register = lstRegister[i];
                        if ("X4".Equals(register.registerKey) &&
                        Convert.ToString(register.listFields[0].value) == Convert.ToString(idArticulo)
                        )
                        {
                            // The cast requires listFields[1].value to hold the byte array that
                            // was given to AddField for TextoLibre. The new array is the old text
                            // followed by the new part, and it replaces the value in place.
                            byte[] textoActual = (byte[])register.listFields[1].value;
                            int tamAnt = textoActual.Length;
                            int tamNew = bTextoLibre.Length;
                            byte[] textoFinal = new byte[tamAnt + tamNew];
                            System.Buffer.BlockCopy(textoActual, 0, textoFinal, 0, tamAnt);
                            System.Buffer.BlockCopy(bTextoLibre, 0, textoFinal, tamAnt, tamNew);
                            register.listFields[1].value = textoFinal;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("Error en ComponerTextoLibre: " + ex.Message);
                throw ex;
            }
        }

        void MensajeX5(byte[] bRegistro, int numLineaFichero)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);

            try
            {
                int idVendedor;
                // Three 33-byte vendor blocks at offsets 4, 37 and 70, the last ending at 103.
                // Each has a 5-byte id, a 26-byte name at +5 and a 2-byte value at +31; the 9 and
                // 35 below are 4+5 and 4+31.
                for (int i = 0; i < 3; i++)
                {
                    byte[] bId = new byte[5];
                    int iOffset = 4 + (i * 33);
                    System.Buffer.BlockCopy(bRegistro, iOffset, bId, 0, 5);
                    Int32.TryParse(oEncoding.GetString(bId), out idVendedor);
                    // TryParse sets idVendedor to 0 for a blank block, so unused slots at the end
                    // of a line add nothing.
                    if (idVendedor > 0)
                    {
                        Register register = new Register();
                        register.registerKey = "X5";
                        register.Table = "dat_vendedor";
                        register.numFileLine = numLineaFichero;
                        register.listFields = new Register.Field[3];
                        register.AddField("IdVendedor", Register.TipoDato.INTEGER_NO_NULL, idVendedor);
                        byte[] bNombre = new byte[26];
                        System.Buffer.BlockCopy(bRegistro, 9 + (i * 33), bNombre, 0, 26);
                        register.AddField("Nombre", Register.TipoDato.STRING, bNombre);
                        byte[] bMemSerieL = new byte[2];
                        System.Buffer.BlockCopy(bRegistro, 35 + (i * 33), bMemSerieL, 0, 2);
                        register.AddField("MemoriaSerieL", Register.TipoDato.INTEGER, bMemSerieL);
                        lstRegister.Add(register);
                    }
                }
            }
            catch (Exception objError)
            {
                Report.AddLineaReport("X5", numLineaFichero, oEncoding.GetString(bRegistro), objError.Message);
                LogApl.GuardaLog("Error en MensajeX5: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        void MensajeZ0(byte[] bRegistro, int numLineaFichero, byte[] bDireccion)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);

            try
            {
                // The two bytes after the key are stored as Grupo, and the address prefix as
                // DireccionLogica. Because the table is dat_balanza, AddInsertSqlDatos turns this
                // register into an update through ActualizarLinea rather than an insert.
                byte[] bGrupoRed = new byte[2];
                System.Buffer.BlockCopy(bRegistro, 2, bGrupoRed, 0, 2);
                String sGrupo = oEncoding.GetString(bGrupoRed);
                Register register = new Register();
                register.registerKey = "Z0";
                register.Table = "dat_balanza";
                register.numFileLine = numLineaFichero;
                register.listFields = new Register.Field[2];
                register.AddField("DireccionLogica", Register.TipoDato.STRING, bDireccion);
                register.AddField("Grupo", Register.TipoDato.STRING, bGrupoRed);
                lstRegister.Add(register);
            }
            catch (Exception objError)
            {
                Report.AddLineaReport("Z0", numLineaFichero, oEncoding.GetString(bRegistro), objError.Message);
                LogApl.GuardaLog("Error en MensajeZ0: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        void MensajeBZ(byte[] bRegistro, int numLineaFichero)
        {
            Encoding oEncoding = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);
            try
            {
                Register register;
                byte[] bIDPautaRapido = new byte[2];
                System.Buffer.BlockCopy(bRegistro, 5, bIDPautaRapido, 0, 2);
                Int32 idRapido = int.MinValue;
                Int32.TryParse(oEncoding.GetString(bIDPautaRapido), out idRapido);
                // Only operations B, A and M at offset 4 are handled. Any other character ends the
                // method with no register and no error. The two-byte id at offset 5 must also be
                // positive.
                if (bRegistro[4] != 'B' && bRegistro[4] != 'A' && bRegistro[4] != 'M')
                    return;
                if (idRapido > 0)
                {
                    // For A and M, one dat_elem_asociado row is queued, followed by 24 detail rows
                    // numbered 1 to 24 in class 1. The answer fields lie back to back from offset
                    // 7 to offset 126. The three-byte code fields go through
                    // FuncionesComunes.ObtenerNombrePais, which receives the connection and is
                    // called again for each use.
                    if (bRegistro[4] != 'B') // borrado ... para el resto, Elemento Asociado y Respuestas
                    {
                        register = new Register();
                        register.registerKey = "BZ";
                        register.Table = "dat_elem_asociado";  //OPERACIONES PARA ELEMENTOS ASOCIADOS
                        register.listFields = new Register.Field[5];
                        byte[] bOperacion2 = new byte[1];
                        System.Buffer.BlockCopy(bRegistro, 4, bOperacion2, 0, 1);
                        register.AddField("Operacion", Register.TipoDato.STRING, bOperacion2);
                        register.AddField("IdElemAsociado", Register.TipoDato.INTEGER_NO_NULL, idRapido);
                        byte[] bNombre = new byte[20];
                        System.Buffer.BlockCopy(bRegistro, 4 + 71, bNombre, 0, 20);
                        register.AddField("NombreElemAsociado", Register.TipoDato.STRING, bNombre);
                        if (bRegistro[126] == 'A')
                            register.AddField("EstadoAnimal", Register.TipoDato.STRING, "A");
                        else
                            register.AddField("EstadoAnimal", Register.TipoDato.STRING, "I");
                        // The class is fixed at 1, the same class passed for every detail row
                        // below.
                        register.AddField("IdClase", Register.TipoDato.INTEGER_NO_NULL, 1); // clase fija 1
                        lstRegister.Add(register);
                        // respuestas
                        // matadero-codigo pais
                        byte[] sMataderoCodigoPais = new byte[14];
                        // The first answer field starts at offset 7, right after the two id bytes.
                        System.Buffer.BlockCopy(bRegistro, 3 + 4, sMataderoCodigoPais, 0, 14);
                        String strMataderoCodigoPais = oEncoding.GetString(sMataderoCodigoPais).Trim();
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 1, strMataderoCodigoPais));
                        // matadero-nombre
                        byte[] sMataderoNombre = new byte[11];
                        System.Buffer.BlockCopy(bRegistro, 21, sMataderoNombre, 0, 11);
                        String strMataderoNombre = oEncoding.GetString(sMataderoNombre).Trim();
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 2, strMataderoNombre));
                        // matadero-codigo estado
                        byte[] sMataderoCodigoEstado = new byte[3];
                        System.Buffer.BlockCopy(bRegistro, 32, sMataderoCodigoEstado, 0, 3);
                        String strMataderoCodigoEstado = FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sMataderoCodigoEstado), AccesoDatosGenerico.Connection);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 3, strMataderoCodigoEstado));
                        // cebadero-nombre
                        byte[] sCebaderoNombre = new byte[11];
                        System.Buffer.BlockCopy(bRegistro, 35, sCebaderoNombre, 0, 11);
                        String strCebaderoNombre = oEncoding.GetString(sCebaderoNombre).Trim();
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 4, strCebaderoNombre));
                        // cebadero-codigo estado
                        byte[] sCebaderoCodigoEstado = new byte[3];
                        System.Buffer.BlockCopy(bRegistro, 46, sCebaderoCodigoEstado, 0, 3);
                        String strCebaderoCodigoEstado = FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sCebaderoCodigoEstado).Trim(), AccesoDatosGenerico.Connection);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 5, strCebaderoCodigoEstado));
                        // Ex-purgado-codigo estado
                        byte[] sExPurgadoCodigoEstado = new byte[3];
                        System.Buffer.BlockCopy(bRegistro, 49, sExPurgadoCodigoEstado, 0, 3);
                        String strExPurgadoCodigoEstado = FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sExPurgadoCodigoEstado), AccesoDatosGenerico.Connection);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 6, strExPurgadoCodigoEstado));
                        // nacimiento-fecha
                        byte[] sNacimientoFecha = new byte[8];
                        System.Buffer.BlockCopy(bRegistro, 52, sNacimientoFecha, 0, 8);
                        String strNacimientoFecha = oEncoding.GetString(sNacimientoFecha).Trim();
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 7, strNacimientoFecha));
                        // nacimiento-codigo estado
                        byte[] sNacimientoCodigoEstado = new byte[3];
                        System.Buffer.BlockCopy(bRegistro, 60, sNacimientoCodigoEstado, 0, 3);
                        String strNacimientoCodigoEstado = FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sNacimientoCodigoEstado), AccesoDatosGenerico.Connection);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 8, strNacimientoCodigoEstado));
                        // cx-purgado-codigo estado
                        byte[] sCxPurgadoCodigoEstado = new byte[3];
                        System.Buffer.BlockCopy(bRegistro, 63, sCxPurgadoCodigoEstado, 0, 3);
                        String strCxPurgadoCodigoEstado = FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sCxPurgadoCodigoEstado), AccesoDatosGenerico.Connection);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 9, strCxPurgadoCodigoEstado));
                        // c/x despiece-codigo estado
                        byte[] sCxDespieceCodigoEstado = new byte[3];
                        System.Buffer.BlockCopy(bRegistro, 66, sCxDespieceCodigoEstado, 0, 3);
                        String strCxDespieceCodigoEstado = FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sCxDespieceCodigoEstado), AccesoDatosGenerico.Connection);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 10, strCxDespieceCodigoEstado));
                        // despiece2-codigo estado
                        byte[] sDespiece2CodigoEstado = new byte[3];
                        System.Buffer.BlockCopy(bRegistro, 69, sDespiece2CodigoEstado, 0, 3);
                        String strDespiece2CodigoEstado = FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sDespiece2CodigoEstado), AccesoDatosGenerico.Connection);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 11, strDespiece2CodigoEstado));
                        // icomex-numero documento
                        byte[] sIcomexNumDocumento = new byte[3];
                        System.Buffer.BlockCopy(bRegistro, 72, sIcomexNumDocumento, 0, 3);
                        String strIcomexNumDocumento = oEncoding.GetString(sIcomexNumDocumento).Trim();
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 12, strIcomexNumDocumento));
                        // identificacion-nacimiento
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 13, oEncoding.GetString(bNombre).TrimEnd()));
                        // identificacion-sexo
                        byte[] sSexo = new byte[1];
                        System.Buffer.BlockCopy(bRegistro, 95, sSexo, 0, 1);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 14, FuncionesComunes.ObtenerSexoAnimal(oEncoding.GetString(sSexo))));
                        // identificacion-codigo
                        byte[] sIdentificacionCodigo = new byte[2];
                        System.Buffer.BlockCopy(bRegistro, 96, sIdentificacionCodigo, 0, 2);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 15, oEncoding.GetString(sIdentificacionCodigo).Trim()));
                        // identificacion-tipo
                        byte[] sIdentificacionTipo = new byte[1];
                        System.Buffer.BlockCopy(bRegistro, 98, sIdentificacionTipo, 0, 1);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 16, oEncoding.GetString(sIdentificacionTipo).Trim()));
                        // identificacion-animal
                        byte[] sIdentificacionAnimal = new byte[1];
                        System.Buffer.BlockCopy(bRegistro, 99, sIdentificacionAnimal, 0, 1);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 17, oEncoding.GetString(sIdentificacionAnimal).Trim()));
                        // identificacion-codigo numerico
                        byte[] sIdentificacionNumerico = new byte[11];
                        System.Buffer.BlockCopy(bRegistro, 100, sIdentificacionNumerico, 0, 11);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 18, oEncoding.GetString(sIdentificacionNumerico).Trim()));
                        // identificacion-codigo pais
                        byte[] sIdentificacionCodigoPais = new byte[3];
                        System.Buffer.BlockCopy(bRegistro, 111, sIdentificacionCodigoPais, 0, 3);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 19, FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sIdentificacionCodigoPais), AccesoDatosGenerico.Connection)));
                        // identificacion-farms
                        byte[] sIdentificacionFarm = new byte[6];
                        System.Buffer.BlockCopy(bRegistro, 114, sIdentificacionFarm, 0, 6);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 20, oEncoding.GetString(sIdentificacionFarm).Trim()));
                        // identificacion-jaula
                        byte[] sIdentificacionJaula = new byte[6];
                        System.Buffer.BlockCopy(bRegistro, 120, sIdentificacionJaula, 0, 6);
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 21, oEncoding.GetString(sIdentificacionJaula).Trim()));

                        //Concatenada
                        int Espacios = 35 - (FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sMataderoCodigoEstado), AccesoDatosGenerico.Connection).Length + strMataderoNombre.Length);
                        String strEspacios = string.Empty;
                        if(Espacios>0)
                            strEspacios = new string(' ', Espacios);
                        String strResultado = FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sMataderoCodigoEstado), AccesoDatosGenerico.Connection) + strEspacios + strMataderoNombre;
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 22, strResultado));

                        // strEspacios is reset in both branches because it still holds the
                        // previous parameter's padding.
                        Espacios = 37 - (FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sCebaderoCodigoEstado), AccesoDatosGenerico.Connection).Length + strCebaderoNombre.Length);
                        if (Espacios > 0)
                            strEspacios = new string(' ', Espacios);
                        else
                            strEspacios = string.Empty;
                        strResultado = FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sCebaderoCodigoEstado), AccesoDatosGenerico.Connection) + strEspacios + strCebaderoNombre;
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 23, strResultado));

                        String strIdentificacionNumerico = oEncoding.GetString(sIdentificacionNumerico).Trim();
                        // The label's 14 characters are counted against the width of 36 but not
                        // written, so the code result, the spaces and the number together reach 22
                        // characters. A 5-character code result and an 11-digit number get 36 -
                        // (14 + 16) = 6 spaces.
                        Espacios = 36 - (("Despiece2 en: ".Length) + (FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sIdentificacionCodigoPais), AccesoDatosGenerico.Connection).Length + strIdentificacionNumerico.Length));
                        if (Espacios > 0)
                            strEspacios = new string(' ', Espacios);
                        else
                            strEspacios = string.Empty;
                        strResultado = FuncionesComunes.ObtenerNombrePais(oEncoding.GetString(sIdentificacionCodigoPais), AccesoDatosGenerico.Connection) + strEspacios + strIdentificacionNumerico;
                        lstRegister.Add(InsertarRespuestaTrazabilidadBZ(idRapido, 1, 24, strResultado));
                    }
                    else // borrado del registro de elemento-asociado --> lo envía el CS-1000, la estación ya se encargará de realizar el borrado correspondiente con operación "B"
                    {
                        // For B, a single dat_elem_asociado row with operation B is queued,
                        // carrying the same id, class and name and no detail rows.
                        register = new Register();
                        register.listFields = new Register.Field[4];
                        register.Table = "dat_elem_asociado";  //OPERACIONES PARA ELEMENTOS ASOCIADOS
                        register.AddField("Operacion", Register.TipoDato.STRING, "B");
                        register.AddField("IdElemAsociado", Register.TipoDato.INTEGER_NO_NULL, idRapido);
                        register.AddField("IdClase", Register.TipoDato.INTEGER_NO_NULL, 1); // clase fija 1
                        byte[] bNombre = new byte[20];
                        System.Buffer.BlockCopy(bRegistro, 4 + 71, bNombre, 0, 20);
                        register.AddField("NombreElemAsociado", Register.TipoDato.STRING, bNombre);
                        lstRegister.Add(register);
                    }
                }
            }
            catch (Exception objError)
            {
                // Failures are recorded in lstError as well as in the log, so they show in the
                // final error list.
                FileError myFileError = new FileError();
                myFileError.line = numLineaFichero;
                myFileError.registerKey = "BZ";
                myFileError.value = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage).GetString(bRegistro);
                myFileError.descriptionError = objError.Message;
                lstError.Add(myFileError);
                LogApl.GuardaLog("Error en MensajeBZ: " + objError.Message + ". Línea: " + Convert.ToString(numLineaFichero) + ". Registro: " + oEncoding.GetString(bRegistro));
            }
        }

        /// <summary>
        /// Builds one dat_detalle_elem_asociado row with operation A. The parameter name is read
        /// from dat_param_clase for the class and parameter number on every call, so each A or M
        /// record runs 24 such lookups. When no row exists, Convert.ToString turns the null result
        /// into an empty string.
        /// </summary>
        Register InsertarRespuestaTrazabilidadBZ(int idRapido, int idClase, int idParametro, String respuesta)
        {
            Register register = new Register();
            register.registerKey = "BZ";
            register.Table = "dat_detalle_elem_asociado";  //OPERACIONES PARA ELEMENTOS ASOCIADOS
            register.listFields = new Register.Field[6];
            register.AddField("IdElemAsociado", Register.TipoDato.INTEGER_NO_NULL, idRapido);
            register.AddField("IdClase", Register.TipoDato.INTEGER_NO_NULL, idClase);
            register.AddField("IdParametro", Register.TipoDato.INTEGER_NO_NULL, idParametro);
            String sqlNombre = "Select Parametro from dat_param_clase where IdClase = " + idClase + " and IdParametro = " + idParametro;
            String sNombreParam = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlNombre));
            register.AddField("Parametro", Register.TipoDato.STRING, sNombreParam);
            register.AddField("Valor", Register.TipoDato.STRING, respuesta);
            register.AddField("Operacion", Register.TipoDato.STRING, "A");
            return register;
        }
    }
}
