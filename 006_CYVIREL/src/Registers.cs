/*
 * The database side of FrmImportar: the destination lists of its combos and the two imports of a
 * file of fixed-width scale records. TratarFicheroDatos cuts the file into records (130 bytes with
 * the two-byte scale address first, or 128 without it, each optionally followed by CR LF), reads
 * the two-letter code of each, and for the codes asked for builds Register objects (the same
 * field-by-field reading as RGI's Registers, with the layouts ComunicacionesBalPC writes). After the
 * whole file, each Register checks its fields and becomes an INSERT ... ON DUPLICATE KEY UPDATE; the
 * statements run as one batch. Articles go into the chosen section, sellers into the chosen seller
 * group, configuration records into the chosen configuration of the chosen model. Records that can
 * not be read are collected in lstError and reported at the end. Codes read: Z0, ZH, ZI, ZA
 * (configuration), ZS, Z1, Z9, ST, SA (sections), L2, H2, L3, H3, L5, AS, CW, PK (articles, segment
 * prices, packs), L4, H4, H5, X4, TE (texts), X5, AV (sellers), NR (nutrition). Not read: ZP (the
 * loyalty points record names no loyalty scheme to write to) and HE (it carries a section's
 * barcode template, not the barcode it stands for). TratarFicheroVentas reads the LY, LA, HV, HA
 * and HT sales records of a file into tickets of the chosen shop and scale.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;

namespace CYVIREL
{
    /// <summary>
    /// Holds one connection, the destinations chosen for the current data import and the two lists
    /// that an import fills. TratarFicheroDatos replaces the destination ids, lstError and
    /// lstRegister on each call, so what they hold always describes the last call.
    /// TratarFicheroVentas replaces lstError only. The Mensaje handlers read the destination ids
    /// and add to lstRegister, so they give meaningful results only while TratarFicheroDatos is
    /// running.
    /// </summary>
    public class Registers
    {
        /// <summary>
        /// Set once by the constructor. The methods here open it when it is not open, and none of
        /// them closes it, so it stays open after the first query or import.
        /// </summary>
        IDbConnection oConexion;
        public IDbConnection Conexion
        {
            get { return oConexion; }
        }

        /// <summary>
        /// Records that could not be read in the last import, in file order.
        /// </summary>
        public List<FileError> lstError = new List<FileError>();
        /// <summary>
        /// Registers built while a data file is read, in file order. MensajeTextoLargo searches
        /// this list backwards to append the later parts of a long text, so the order in which
        /// records are added matters.
        /// </summary>
        public List<Register> lstRegister = new List<Register>();

        // Destinos de la importación en curso
        int idModelo;
        /// <summary>
        /// idConfiguracion, idSeccion and idGrupoVendedor are tested with "&gt; 0" by the handlers.
        /// Zero or a negative value means no destination was chosen. In that case configuration
        /// records are dropped, and the article section and seller group come from the record or
        /// are left out.
        /// </summary>
        int idConfiguracion;
        int idSeccion;
        int idGrupoVendedor;

        /// <summary>
        /// Only stores the connection; nothing is opened or queried until a list or an import is
        /// requested.
        /// </summary>
        public Registers(IDbConnection oConexion_)
        {
            this.oConexion = oConexion_;
        }

        #region Listas de destinos

        private DataTable EjecutarConsulta(string sql, params object[] parametros)
        {
            // The same connection is shared with the imports, so an open connection is reused
            // rather than opened again.
            if (oConexion.State != ConnectionState.Open)
                oConexion.Open();
            using (IDbCommand cmd = oConexion.CreateCommand())
            {
                cmd.CommandText = sql;
                // The loop steps by two, so items 0, 2, 4 are names and items 1, 3, 5 are their
                // values.
                for (int i = 0; i < parametros.Length; i += 2)
                {
                    IDbDataParameter p = cmd.CreateParameter();
                    p.ParameterName = Convert.ToString(parametros[i]);
                    p.Value = parametros[i + 1];
                    cmd.Parameters.Add(p);
                }
                // DataTable.Load reads every row before the reader is disposed at the end of the
                // using block, so the returned table stays usable afterwards.
                DataTable dt = new DataTable();
                using (IDataReader lector = cmd.ExecuteReader())
                {
                    dt.Load(lector);
                }
                return dt;
            }
        }

        /// <summary>
        /// Appended right after a WHERE condition, which is why it starts with AND. It hides rows
        /// that have both Modificado = 1 and Operacion = 'B'. Rows with only one of the two
        /// conditions still appear.
        /// </summary>
        private const string NO_BORRADO = " AND NOT (Modificado = 1 AND Operacion = 'B')";

        /// <summary>
        /// Scale models are neither filtered by company nor by NO_BORRADO, unlike the other lists,
        /// and come back as IdModeloBalanza and TextoModeloBalanza.
        /// </summary>
        public DataTable CargarListaModelos()
        {
            return EjecutarConsulta("SELECT IdModeloBalanza, Descripcion AS TextoModeloBalanza FROM sys_balanzas ORDER BY IdModeloBalanza");
        }

        /// <summary>
        /// Configurations of the current company that belong to one scale model. Their columns are
        /// aliased IdDestino and Destino, the same two names used by the section, scale and seller
        /// group lists.
        /// </summary>
        public DataTable CargarListaConfiguracionesModelo(int idModelo_)
        {
            return EjecutarConsulta("SELECT IdConfiguracion AS IdDestino, NombreConfiguracion AS Destino FROM dat_configuracion WHERE IdEmpresa = @IdEmpresa AND IdModeloBalanza = @IdModelo" + NO_BORRADO + " ORDER BY IdConfiguracion",
                "@IdEmpresa", Globales.IdEmpresa, "@IdModelo", idModelo_);
        }

        /// <summary>
        /// Sections of the current company, with the same IdDestino and Destino aliases.
        /// </summary>
        public DataTable CargarListaSecciones()
        {
            return EjecutarConsulta("SELECT IdSeccion AS IdDestino, NombreSeccion AS Destino FROM dat_seccion WHERE IdEmpresa = @IdEmpresa" + NO_BORRADO + " ORDER BY IdSeccion",
                "@IdEmpresa", Globales.IdEmpresa);
        }

        /// <summary>
        /// Shops use their own aliases, IdTienda and TextoTienda, rather than IdDestino and
        /// Destino.
        /// </summary>
        public DataTable CargarListaTiendas()
        {
            return EjecutarConsulta("SELECT IdTienda, Nombre AS TextoTienda FROM dat_tienda WHERE IdEmpresa = @IdEmpresa" + NO_BORRADO + " ORDER BY IdTienda",
                "@IdEmpresa", Globales.IdEmpresa);
        }

        /// <summary>
        /// Scales of the current company limited to one shop. The result is used as the target list
        /// for a sales import.
        /// </summary>
        public DataTable CargarListaBalanzasTienda(int idTienda)
        {
            return EjecutarConsulta("SELECT IdBalanza AS IdDestino, Nombre AS Destino FROM dat_balanza WHERE IdEmpresa = @IdEmpresa AND IdTienda = @IdTienda" + NO_BORRADO + " ORDER BY IdBalanza",
                "@IdEmpresa", Globales.IdEmpresa, "@IdTienda", idTienda);
        }

        /// <summary>
        /// Seller groups of the current company. The chosen id ends up in idGrupoVendedor for X5
        /// and AV records.
        /// </summary>
        public DataTable CargarListaGruposVendedores()
        {
            return EjecutarConsulta("SELECT IdGrupo AS IdDestino, NombreGrupo AS Destino FROM dat_grupo_vendedores WHERE IdEmpresa = @IdEmpresa" + NO_BORRADO + " ORDER BY IdGrupo",
                "@IdEmpresa", Globales.IdEmpresa);
        }

        #endregion

        #region Datos maestros

        /// <summary>
        /// inicioLinea is where the record text starts in each record: 2 for 130-byte records
        /// (scale address first), 0 for 128-byte records, as FrmImportar.FicheroValido found it.
        /// </summary>
        public void TratarFicheroDatos(CultureInfo cultura, int idModelo_, int idConfiguracion_, int idSeccion_, int idGrupoVendedor_, string ficheroRegistros, string sRegistrosTratar, int inicioLinea)
        {
            // The culture is set before anything else, so everything later in this call runs under
            // that UI culture, including the messages built by MostrarErrores.
            FuncionesGenerales.FuncionesIdiomas.SetUICulture(cultura);
            // The destinations are stored in fields rather than passed down, because each Mensaje
            // handler reads them while it builds its registers.
            idModelo = idModelo_;
            idConfiguracion = idConfiguracion_;
            idSeccion = idSeccion_;
            idGrupoVendedor = idGrupoVendedor_;
            // Fresh lists on every call, so registers and errors from an earlier file never mix
            // with this one.
            lstError = new List<FileError>();
            lstRegister = new List<Register>();

            // 130 when the record starts with the two-byte scale address, 128 otherwise. Either
            // way the part handed on is 128 bytes.
            int longitudRegistro = inicioLinea == 2 ? 130 : 128;
            // The whole file is read as bytes, because records are found by fixed width rather
            // than by line breaks.
            byte[] contenido = File.ReadAllBytes(ficheroRegistros);
            int numLineaFichero = 1;
            // A record is taken only when all of its bytes are present, so a shorter tail is
            // ignored without an error. For example, a 265-byte file of 130-byte records with no
            // CR LF yields records at 0 and 130, and the last 5 bytes are dropped.
            for (int posicion = 0; posicion + longitudRegistro <= contenido.Length; posicion += longitudRegistro)
            {
                // Always 128 bytes, so the offsets in every handler count from the two-letter code
                // whatever the file width.
                byte[] bLinea = new byte[128];
                // Skips the address when inicioLinea is 2. With 130-byte records, bytes 2 to 129
                // are copied.
                Buffer.BlockCopy(contenido, posicion + inicioLinea, bLinea, 0, 128);
                // Exceptions from a record are caught inside GestionarRegistroDatos, so one
                // unreadable record does not stop the rest of the file.
                GestionarRegistroDatos(bLinea, sRegistrosTratar, numLineaFichero);
                // Counts records, not physical lines. With CR LF after every record the two counts
                // are the same.
                numLineaFichero++;
                // El CR LF que sigue a un registro no forma parte del siguiente
                if (posicion + longitudRegistro + 1 < contenido.Length && contenido[posicion + longitudRegistro] == 13 && contenido[posicion + longitudRegistro + 1] == 10)
                    posicion += 2;
            }

            // Statements are built only after the whole file is read, because X4 and TE
            // continuation parts change registers created by earlier records.
            StringBuilder sInsertDatos = new StringBuilder();
            foreach (Register register in lstRegister)
            {
                // Each register is passed lstError to record its own problems. A statement is
                // appended only when CheckRegisterFields returns false and the register names a
                // table.
                if (!register.CheckRegisterFields(lstError) && register.Table != string.Empty)
                    sInsertDatos.Append(register.InsertarLinea().ToString());
            }
            // With no statement to run, for example when every record was filtered out or failed,
            // the database is not touched.
            if (sInsertDatos.Length > 0)
            {
                if (oConexion.State != ConnectionState.Open)
                    oConexion.Open();
                using (IDbCommand cmd = oConexion.CreateCommand())
                {
                    // Every statement is sent as one command text. If ExecuteNonQuery throws, the
                    // exception leaves this method and MostrarErrores is not reached.
                    cmd.CommandText = sInsertDatos.ToString();
                    cmd.ExecuteNonQuery();
                }
            }
            // Runs for every import, but shows nothing when lstError is empty.
            MostrarErrores();
        }

        /// <summary>
        /// One line per unreadable record (line, code, reason) in the log and in a message.
        /// </summary>
        private void MostrarErrores()
        {
            // No log entry and no message at all when the import had no errors.
            if (lstError.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (FileError error in lstError)
                {
                    // Each line is the file record number, the record code, the field name and the
                    // reason, in that order. name is not set by AniadirError, so for the errors it
                    // adds that part is whatever FileError holds by default.
                    string linea = error.line + " " + error.registerKey + " " + error.name + ": " + error.descriptionError;
                    // Each error goes to the log on its own line, and the same line is added to
                    // the message text.
                    Log.EscribirError(string.Empty, linea);
                    sb.AppendLine(linea);
                }
                // One message box for all errors, with the application title taken from the
                // translations.
                CustomMessageBox.Show(sb.ToString(), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds an error entry for a record that could not be read as a whole, as opposed to the
        /// field checks that CheckRegisterFields adds later.
        /// </summary>
        private void AniadirError(string clave, int numLineaFichero, byte[] bRegistro, string descripcion)
        {
            FileError fErr = new FileError();
            fErr.registerKey = clave;
            fErr.line = numLineaFichero;
            // The whole record is kept as text, so the log or the caller can show exactly what was
            // read.
            fErr.value = FuncionesGenerales.ConvertirBytesEnCadena(bRegistro);
            fErr.descriptionError = descripcion;
            lstError.Add(fErr);
        }

        /// <summary>
        /// bLinea is the 128-byte record starting at its code; the handler offsets count from
        /// there. Only codes named in sRegistrosTratar are read.
        /// </summary>
        private void GestionarRegistroDatos(byte[] bLinea, string sRegistrosTratar, int numLineaFichero)
        {
            // The code is the first two bytes of the 128-byte record, for example L2 or ZS.
            string sClave = FuncionesGenerales.ConvertirBytesEnCadena(new byte[] { bLinea[0], bLinea[1] });
            // A null or empty filter means every code is read. Otherwise the code must appear as a
            // substring of sRegistrosTratar.
            if (!string.IsNullOrEmpty(sRegistrosTratar) && !sRegistrosTratar.Contains(sClave))
                return;
            // Any exception from a handler, such as a blank numeric field or a field past the end
            // of the record, becomes an error entry for this record. Registers the handler had
            // already added before the throw stay in lstRegister.
            try
            {
                // Codes without a case, including ZP and HE, are skipped without any error.
                switch (sClave)
                {
                    case "L2":
                        MensajeL2(bLinea, numLineaFichero);
                        break;
                    case "H2":
                        MensajeH2(bLinea, numLineaFichero);
                        break;
                    case "L4":
                        MensajeL4(bLinea, numLineaFichero);
                        break;
                    case "X5":
                        MensajeX5(bLinea, numLineaFichero);
                        break;
                    case "ZS":
                        // The third argument is the number of logo digits at offset 26: 3 for ZS,
                        // 2 for Z9 and 0 for Z1, which has no logo field.
                        MensajeZS(bLinea, numLineaFichero, 3);
                        break;
                    case "Z9":
                        MensajeZS(bLinea, numLineaFichero, 2);
                        break;
                    case "Z1":
                        MensajeZS(bLinea, numLineaFichero, 0);
                        break;
                    case "AV":
                        MensajeAV(bLinea, numLineaFichero);
                        break;
                    case "NR":
                        MensajeNR(bLinea, numLineaFichero);
                        break;
                    case "Z0":
                        MensajeZ0(bLinea, numLineaFichero);
                        break;
                    case "ZH":
                        // ZH and ZI share one handler and differ only in their option table and
                        // their extra multi-byte fields.
                        MensajeConfiguracion(bLinea, numLineaFichero, "ZH", OPCIONES_ZH, OTROS_CAMPOS_ZH);
                        break;
                    case "ZI":
                        MensajeConfiguracion(bLinea, numLineaFichero, "ZI", OPCIONES_ZI, OTROS_CAMPOS_ZI);
                        break;
                    case "ZA":
                        MensajeZA(bLinea, numLineaFichero);
                        break;
                    case "ST":
                        MensajeST(bLinea, numLineaFichero);
                        break;
                    case "SA":
                        MensajeSA(bLinea, numLineaFichero);
                        break;
                    case "L3":
                        MensajeL3(bLinea, numLineaFichero);
                        break;
                    case "H3":
                        MensajeH3(bLinea, numLineaFichero);
                        break;
                    case "L5":
                        MensajeL5(bLinea, numLineaFichero);
                        break;
                    case "AS":
                        MensajeAS(bLinea, numLineaFichero);
                        break;
                    case "CW":
                        MensajeCW(bLinea, numLineaFichero);
                        break;
                    case "PK":
                        MensajePK(bLinea, numLineaFichero);
                        break;
                    case "H4":
                        // Both go to MensajeH4: H4 as four text slots of 24 characters, and H5
                        // (next case) as two slots of 48.
                        MensajeH4(bLinea, numLineaFichero, 24, 4);
                        break;
                    case "H5":
                        MensajeH4(bLinea, numLineaFichero, 48, 2);
                        break;
                    case "X4":
                        // X4 is the article free text. Long texts are split over several records
                        // and joined by MensajeTextoLargo.
                        MensajeTextoLargo(bLinea, numLineaFichero, "X4", "dat_articulo", "IdArticulo", "TextoLibre");
                        break;
                    case "TE":
                        // Sólo la subclave 0 es un texto extendido de la tabla de textos
                        if (Entero(bLinea, 2, 2) == 0)
                            MensajeTextoLargo(bLinea, numLineaFichero, "TE", "dat_txtextendido", "IdTextoExtendido", "TextoExtendido");
                        // A TE record with any other subkey adds nothing. A subkey that is not
                        // numeric throws inside Entero and is recorded as an error.
                        break;
                }
            }
            catch (Exception ex)
            {
                // The reason stored is the exception message, and the whole record is kept with
                // it.
                AniadirError(sClave, numLineaFichero, bLinea, ex.Message);
            }
        }

        /// <summary>
        /// Copies part of a record. A position plus length past the end of the array makes
        /// Buffer.BlockCopy throw ArgumentException, which the caller's catch turns into an error
        /// entry.
        /// </summary>
        private static byte[] Campo(byte[] bRegistro, int posicion, int longitud)
        {
            byte[] campo = new byte[longitud];
            Buffer.BlockCopy(bRegistro, posicion, campo, 0, longitud);
            return campo;
        }

        /// <summary>
        /// Parses a numeric field through Convert.ToInt32. Spaces around the digits are accepted,
        /// but a field of only spaces or one with other characters throws. Handlers that read their
        /// id with Entero therefore report blank ids as errors, while those using int.TryParse skip
        /// them.
        /// </summary>
        private static int Entero(byte[] bRegistro, int posicion, int longitud)
        {
            return Convert.ToInt32(FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, posicion, longitud)));
        }

        /// <summary>
        /// Section of an article: the chosen one, else the section number of the record.
        /// </summary>
        private object SeccionArticulo(object seccionRegistro)
        {
            // A chosen section overrides the record. With idSeccion 7, every article goes to
            // section 7 whatever its own section field says.
            if (idSeccion > 0)
                return idSeccion;
            // The raw bytes of the record's section field are passed on unchanged, and AddField
            // treats them as the field value.
            return seccionRegistro;
        }

        /// <summary>
        /// Article, L layout: operation 4, id 5 (6), direct key 11 (3), descriptions 14 and 38
        /// (24), section 78 (4), prices 86, 94 and 102 (8).
        /// </summary>
        void MensajeL2(byte[] bRegistro, int numLineaFichero)
        {
            // An id of 0 drops the record without an error. An unreadable id throws instead and
            // becomes an error entry.
            int idArticulo = Entero(bRegistro, 5, 6);
            if (idArticulo > 0)
            {
                Register register = new Register();
                register.registerKey = "L2";
                register.Table = "dat_articulo";
                register.numFileLine = numLineaFichero;
                // Nine slots, one for each AddField call below.
                register.listFields = new Register.Field[9];
                register.AddField("Operacion", Register.TipoDato.STRING, Campo(bRegistro, 4, 1));
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                register.AddField("TeclaDirecta", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 11, 3));
                register.AddField("Descripcion", Register.TipoDato.STRING, Campo(bRegistro, 14, 24));
                register.AddField("Descripcion1", Register.TipoDato.STRING, Campo(bRegistro, 38, 24));
                // The section comes from the record only when no section was chosen.
                register.AddField("IdSeccion", Register.TipoDato.INTEGER_NO_NULL, SeccionArticulo(Campo(bRegistro, 78, 4)));
                // The three prices are 8 bytes each and follow one another at 86, 94 and 102.
                register.AddField("PrecioConIVA", Register.TipoDato.DECIMAL_PRICE, Campo(bRegistro, 86, 8));
                register.AddField("PrecioOferta", Register.TipoDato.DECIMAL_PRICE, Campo(bRegistro, 94, 8));
                register.AddField("PrecioEstandar", Register.TipoDato.DECIMAL_PRICE, Campo(bRegistro, 102, 8));
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// Article, H layout: operation 4, id 5 (6), direct key 11 (3), descriptions 14 and 44
        /// (30), prices 74, 82 and 90 (8). The record has no section.
        /// </summary>
        void MensajeH2(byte[] bRegistro, int numLineaFichero)
        {
            // As in MensajeL2, id 0 skips the record and an unreadable id becomes an error.
            int idArticulo = Entero(bRegistro, 5, 6);
            if (idArticulo > 0)
            {
                Register register = new Register();
                register.registerKey = "H2";
                register.Table = "dat_articulo";
                register.numFileLine = numLineaFichero;
                // The array size must match the number of AddField calls, so it grows by one only
                // when the IdSeccion field below is added.
                register.listFields = new Register.Field[idSeccion > 0 ? 9 : 8];
                register.AddField("Operacion", Register.TipoDato.STRING, Campo(bRegistro, 4, 1));
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                register.AddField("TeclaDirecta", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 11, 3));
                register.AddField("Descripcion", Register.TipoDato.STRING, Campo(bRegistro, 14, 30));
                register.AddField("Descripcion1", Register.TipoDato.STRING, Campo(bRegistro, 44, 30));
                register.AddField("PrecioConIVA", Register.TipoDato.DECIMAL_PRICE, Campo(bRegistro, 74, 8));
                register.AddField("PrecioOferta", Register.TipoDato.DECIMAL_PRICE, Campo(bRegistro, 82, 8));
                register.AddField("PrecioEstandar", Register.TipoDato.DECIMAL_PRICE, Campo(bRegistro, 90, 8));
                // Without a chosen section no IdSeccion field is added, because this layout
                // carries none.
                if (idSeccion > 0)
                    register.AddField("IdSeccion", Register.TipoDato.INTEGER_NO_NULL, idSeccion);
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// Article texts: two per record, each article id (6), line number (1, from 0) and text
        /// (48), at 4 and 59.
        /// </summary>
        void MensajeL4(byte[] bRegistro, int numLineaFichero)
        {
            // Two entries per record, 55 bytes apart, which is 6 for the id plus 1 for the line
            // number plus 48 for the text.
            for (int i = 0; i < 2; i++)
            {
                // Entero is used for both entries. If the second entry's id is blank, it throws
                // after the first entry's register was already added, and the record is also
                // listed as an error.
                int idArticulo = Entero(bRegistro, 4 + (i * 55), 6);
                if (idArticulo > 0)
                {
                    int numLinea;
                    // A line number that cannot be parsed leaves 0, so that text goes to Texto1.
                    int.TryParse(FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 10 + (i * 55), 1)), out numLinea);
                    // The record counts lines from 0 and the columns from 1: digit 0 fills Texto1
                    // and digit 3 fills Texto4.
                    numLinea++;
                    Register register = new Register();
                    register.registerKey = "L4";
                    register.Table = "dat_articulo";
                    register.numFileLine = numLineaFichero;
                    register.listFields = new Register.Field[3];
                    register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                    register.AddField("Texto" + numLinea.ToString(), Register.TipoDato.STRING, Campo(bRegistro, 11 + (i * 55), 48));
                    // Every text line written also sets ModificadoTextos to 1 on the article.
                    register.AddField("ModificadoTextos", Register.TipoDato.INTEGER, "1");
                    lstRegister.Add(register);
                }
            }
        }

        /// <summary>
        /// Sellers: three per record, each id (5), name (26) and key memory (2), at 4 + 33 * i;
        /// they join the chosen seller group.
        /// </summary>
        void MensajeX5(byte[] bRegistro, int numLineaFichero)
        {
            // Three sellers per record, 33 bytes apart, which is 5 for the id plus 26 for the name
            // plus 2 for the key memory.
            for (int i = 0; i < 3; i++)
            {
                int idVendedor;
                // TryParse makes a blank or unreadable seller slot 0, so it is skipped rather than
                // reported.
                int.TryParse(FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 4 + (i * 33), 5)), out idVendedor);
                if (idVendedor > 0)
                {
                    Register register = new Register();
                    register.registerKey = "X5";
                    register.Table = "dat_vendedor";
                    register.numFileLine = numLineaFichero;
                    // One extra slot only when a seller group was chosen, matching the conditional
                    // AddField below.
                    register.listFields = new Register.Field[idGrupoVendedor > 0 ? 4 : 3];
                    register.AddField("IdVendedor", Register.TipoDato.INTEGER_NO_NULL, idVendedor);
                    register.AddField("Nombre", Register.TipoDato.STRING, Campo(bRegistro, 9 + (i * 33), 26));
                    register.AddField("MemoriaSerieL", Register.TipoDato.INTEGER, Campo(bRegistro, 35 + (i * 33), 2));
                    if (idGrupoVendedor > 0)
                        register.AddField("IdGrupo", Register.TipoDato.INTEGER_NO_NULL, idGrupoVendedor);
                    lstRegister.Add(register);
                }
            }
        }

        /// <summary>
        /// Section: number 4 (2), name 6 (20) and a logo at 26, 3 digits in ZS, 2 in Z9, none in
        /// Z1.
        /// </summary>
        void MensajeZS(byte[] bRegistro, int numLineaFichero, int cifrasLogo)
        {
            // The code is read back from the record, so ZS, Z9 and Z1 registers each keep their
            // own key in error reports.
            string sClave = FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 0, 2));
            // The two-digit section number is read with Entero, so a blank number becomes an error
            // entry. A section number of 0 is still written, because there is no "> 0" test here.
            int idSeccionRegistro = Entero(bRegistro, 4, 2);
            Register register = new Register();
            register.registerKey = sClave;
            register.Table = "dat_seccion";
            register.numFileLine = numLineaFichero;
            // Z1 (cifrasLogo 0) has no logo field, so its register has two fields instead of
            // three.
            register.listFields = new Register.Field[cifrasLogo > 0 ? 3 : 2];
            register.AddField("IdSeccion", Register.TipoDato.INTEGER_NO_NULL, idSeccionRegistro);
            register.AddField("NombreSeccion", Register.TipoDato.STRING, Campo(bRegistro, 6, 20));
            if (cifrasLogo > 0)
                register.AddField("IdLogo", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 26, cifrasLogo));
            lstRegister.Add(register);
        }

        /// <summary>
        /// Seller, one per record: operation 4, id 5 (8), key memory 13 (2), name 26 (26), ticket
        /// only 52 (1); the seller joins the chosen seller group.
        /// </summary>
        void MensajeAV(byte[] bRegistro, int numLineaFichero)
        {
            // Eight digits for the id, where X5 uses five. Id 0 skips the record.
            int idVendedor = Entero(bRegistro, 5, 8);
            if (idVendedor > 0)
            {
                Register register = new Register();
                register.registerKey = "AV";
                register.Table = "dat_vendedor";
                register.numFileLine = numLineaFichero;
                // The array size has one extra slot when a seller group was chosen, matching the
                // conditional IdGrupo field.
                register.listFields = new Register.Field[idGrupoVendedor > 0 ? 6 : 5];
                register.AddField("Operacion", Register.TipoDato.STRING, Campo(bRegistro, 4, 1));
                register.AddField("IdVendedor", Register.TipoDato.INTEGER_NO_NULL, idVendedor);
                register.AddField("MemoriaSerieL", Register.TipoDato.INTEGER, Campo(bRegistro, 13, 2));
                register.AddField("Nombre", Register.TipoDato.STRING, Campo(bRegistro, 26, 26));
                // A single byte at 52, stored as SoloTicket.
                register.AddField("SoloTicket", Register.TipoDato.INTEGER_NO_NULL, Campo(bRegistro, 52, 1));
                if (idGrupoVendedor > 0)
                    register.AddField("IdGrupo", Register.TipoDato.INTEGER_NO_NULL, idGrupoVendedor);
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// Nutrition line of an article: id 4 (6), line 10 (3, from 1 to 14), length 13 (3) and the
        /// text from 16: value and unit, separated by the byte 15 when both are given.
        /// </summary>
        void MensajeNR(byte[] bRegistro, int numLineaFichero)
        {
            // The id, line and length are all read with Entero, so a blank value in any of them
            // becomes an error entry.
            int idArticulo = Entero(bRegistro, 4, 6);
            int numLinea = Entero(bRegistro, 10, 3);
            int longitud = Entero(bRegistro, 13, 3);
            if (idArticulo > 0 && numLinea >= 1 && numLinea <= 14)
            {
                // The length must fit in the record: 16 plus longitud must not exceed 128. A
                // longer value makes Campo throw, and the record is reported as an error.
                string texto = FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 16, longitud));
                // Byte 15 separates the value part from the unit part of the text.
                int separador = texto.IndexOf((char)15);
                Register register = new Register();
                register.registerKey = "NR";
                register.Table = "dat_articulo";
                register.numFileLine = numLineaFichero;
                register.listFields = new Register.Field[4];
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                // The column name is built from the line number, for example TextoNutricional3_1.
                // Text with no separator goes whole into _1. With "12", byte 15, "kcal", the _1
                // column gets "12" and the _2 column gets "kcal".
                register.AddField("TextoNutricional" + numLinea + "_1", Register.TipoDato.STRING, separador < 0 ? texto : texto.Substring(0, separador));
                register.AddField("TextoNutricional" + numLinea + "_2", Register.TipoDato.STRING, separador < 0 ? string.Empty : texto.Substring(separador + 1));
                // Every nutrition line written also sets ModificadoNutricionales to 1 on the
                // article.
                register.AddField("ModificadoNutricionales", Register.TipoDato.INTEGER, "1");
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// One-digit options of the Z0 configuration record, by their position in it.
        /// </summary>
        static readonly KeyValuePair<string, int>[] OPCIONES_Z0 =
        {
            new KeyValuePair<string, int>("MovimientoDia", 20), new KeyValuePair<string, int>("CodigoBarrasTicket", 22),
            new KeyValuePair<string, int>("CalculoCambio", 23), new KeyValuePair<string, int>("DevolucionPeso", 24),
            new KeyValuePair<string, int>("FijarPrecio", 26), new KeyValuePair<string, int>("PrecioLibre", 27),
            new KeyValuePair<string, int>("PrecioDirecto", 28), new KeyValuePair<string, int>("UnArticulo", 29),
            new KeyValuePair<string, int>("Multiplicacion", 30), new KeyValuePair<string, int>("Resta", 31),
            new KeyValuePair<string, int>("Suma", 32), new KeyValuePair<string, int>("Subtotal", 33),
            new KeyValuePair<string, int>("FinDia", 34), new KeyValuePair<string, int>("UnidadesX1000", 35),
            new KeyValuePair<string, int>("CifrasCodigo", 36), new KeyValuePair<string, int>("TalonCaja", 37),
            new KeyValuePair<string, int>("TalonCaja2", 38), new KeyValuePair<string, int>("NumeroCliente", 39),
            new KeyValuePair<string, int>("FormatoEAN13Ticket", 40), new KeyValuePair<string, int>("Caducidad", 41),
            new KeyValuePair<string, int>("PapelAdhesivo", 42), new KeyValuePair<string, int>("PesajeAutomatico", 43),
            new KeyValuePair<string, int>("Publicidad", 44), new KeyValuePair<string, int>("CodigoEnTicket", 45),
            new KeyValuePair<string, int>("EtiquetaPorPesada", 46), new KeyValuePair<string, int>("LineaInterpretacionEAN", 47),
            new KeyValuePair<string, int>("CentradoTextos", 48), new KeyValuePair<string, int>("TaraEnTicket", 49),
            new KeyValuePair<string, int>("DescuentoEnTicket", 50), new KeyValuePair<string, int>("DescuentoEnLinea", 51),
            new KeyValuePair<string, int>("CopiaTicket", 52), new KeyValuePair<string, int>("MarcarMensajeEtiqueta", 53),
            new KeyValuePair<string, int>("ConfiguracionTicket", 54), new KeyValuePair<string, int>("AcumularEnEtiqueta", 55),
            new KeyValuePair<string, int>("IVAEnTicket", 80), new KeyValuePair<string, int>("ControlCajon", 81),
            new KeyValuePair<string, int>("ModoAutomatico", 82), new KeyValuePair<string, int>("PrecioPorcentaje", 83),
            new KeyValuePair<string, int>("CodigoBarrasSeccion", 84), new KeyValuePair<string, int>("LineasAnuladas", 88),
            new KeyValuePair<string, int>("Reapertura", 89), new KeyValuePair<string, int>("DosModosPago", 90),
            new KeyValuePair<string, int>("ImprimirTextoG", 91), new KeyValuePair<string, int>("RegistroCompletoVentas", 112),
            new KeyValuePair<string, int>("InformeComunicaciones", 113), new KeyValuePair<string, int>("RedondeoTicket", 114),
            new KeyValuePair<string, int>("TemporizacionCodigo", 115), new KeyValuePair<string, int>("TrazabilidadGenerica", 116)
        };

        /// <summary>
        /// Configuration options (Z0): written to the chosen configuration of the chosen model; a
        /// file read without a configuration to write to leaves them out.
        /// </summary>
        void MensajeZ0(byte[] bRegistro, int numLineaFichero)
        {
            // With no configuration chosen, the record is dropped silently. Nothing is added to
            // lstError.
            if (idConfiguracion > 0)
            {
                Register register = new Register();
                register.registerKey = "Z0";
                register.Table = "dat_configuracion";
                register.numFileLine = numLineaFichero;
                // Two key fields, the configuration and the model, plus one field per option in
                // the table.
                register.listFields = new Register.Field[OPCIONES_Z0.Length + 2];
                register.AddField("IdConfiguracion", Register.TipoDato.INTEGER_NO_NULL, idConfiguracion);
                register.AddField("IdModeloBalanza", Register.TipoDato.INTEGER_NO_NULL, idModelo);
                foreach (KeyValuePair<string, int> opcion in OPCIONES_Z0)
                    register.AddField(opcion.Key, Register.TipoDato.INTEGER_NO_NULL, Campo(bRegistro, opcion.Value, 1));
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// One-digit options of the ZH configuration record, by their position in it.
        /// </summary>
        static readonly KeyValuePair<string, int>[] OPCIONES_ZH =
        {
            new KeyValuePair<string, int>("MovimientoDia", 20), new KeyValuePair<string, int>("FinDia", 21),
            new KeyValuePair<string, int>("MarcarMensajeEtiqueta", 22), new KeyValuePair<string, int>("RegistroCompletoVentas", 23),
            new KeyValuePair<string, int>("InformeComunicaciones", 24), new KeyValuePair<string, int>("DevolucionPeso", 25),
            new KeyValuePair<string, int>("FijarPrecio", 26), new KeyValuePair<string, int>("PrecioLibre", 27),
            new KeyValuePair<string, int>("PrecioDirecto", 28), new KeyValuePair<string, int>("Multiplicacion", 29),
            new KeyValuePair<string, int>("Resta", 30), new KeyValuePair<string, int>("Suma", 31),
            new KeyValuePair<string, int>("Subtotal", 32), new KeyValuePair<string, int>("CalculoCambio", 33),
            new KeyValuePair<string, int>("NumeroCliente", 34), new KeyValuePair<string, int>("CodigoEnTicket", 35),
            new KeyValuePair<string, int>("TaraEnTicket", 36), new KeyValuePair<string, int>("DescuentoEnTicket", 37),
            new KeyValuePair<string, int>("DescuentoEnLinea", 38), new KeyValuePair<string, int>("IVAEnTicket", 39),
            new KeyValuePair<string, int>("ConfiguracionTicket", 40), new KeyValuePair<string, int>("LineasAnuladas", 41),
            new KeyValuePair<string, int>("RedondeoTicket", 42), new KeyValuePair<string, int>("UnArticulo", 43),
            new KeyValuePair<string, int>("PapelAdhesivo", 44), new KeyValuePair<string, int>("PesajeAutomatico", 45),
            new KeyValuePair<string, int>("EtiquetaPorPesada", 46), new KeyValuePair<string, int>("CentradoTextos", 47),
            new KeyValuePair<string, int>("AcumularEnEtiqueta", 48), new KeyValuePair<string, int>("ImprimirTextoG", 49),
            new KeyValuePair<string, int>("TalonCaja", 50), new KeyValuePair<string, int>("TalonCaja2", 51),
            new KeyValuePair<string, int>("CopiaTicket", 52), new KeyValuePair<string, int>("Reapertura", 53),
            new KeyValuePair<string, int>("DosModosPago", 54), new KeyValuePair<string, int>("CodigoBarrasSeccion", 55),
            new KeyValuePair<string, int>("CodigoBarrasTicket", 56), new KeyValuePair<string, int>("CodigoBarrasEtiqueta", 57),
            new KeyValuePair<string, int>("LineaInterpretacionEAN", 58), new KeyValuePair<string, int>("FormatoEAN13Ticket", 59),
            new KeyValuePair<string, int>("FormatoEAN13Etiqueta", 72), new KeyValuePair<string, int>("FormatoEAN128", 85),
            new KeyValuePair<string, int>("VentaEscaner", 86), new KeyValuePair<string, int>("LecturaEAN128", 87),
            new KeyValuePair<string, int>("AnalisisComodines", 88), new KeyValuePair<string, int>("UnidadesX1000", 89),
            new KeyValuePair<string, int>("CifrasCodigo", 90), new KeyValuePair<string, int>("Caducidad", 91),
            new KeyValuePair<string, int>("Publicidad", 92), new KeyValuePair<string, int>("ControlCajon", 93),
            new KeyValuePair<string, int>("PrecioPorcentaje", 94), new KeyValuePair<string, int>("ModoAutomatico", 95),
            new KeyValuePair<string, int>("TemporizacionCodigo", 96), new KeyValuePair<string, int>("MemorizarImporteCero", 97),
            new KeyValuePair<string, int>("MemorizarPesoCero", 98), new KeyValuePair<string, int>("CabeceraListados", 99),
            new KeyValuePair<string, int>("AperturaCajonCero", 102)
        };

        /// <summary>
        /// The other fields of ZH: wholesale limit 14 (6), the two barcode texts 60 and 73 (12)
        /// and the default class 100 (2).
        /// </summary>
        static readonly Register.Field[] OTROS_CAMPOS_ZH =
        {
            CampoConfiguracion("LimiteMayoristas", Register.TipoDato.DECIMAL_PRICE, 14, 6),
            CampoConfiguracion("EAN13Ticket", Register.TipoDato.STRING, 60, 12),
            CampoConfiguracion("EAN13Etiqueta", Register.TipoDato.STRING, 73, 12),
            CampoConfiguracion("ClaseDefecto", Register.TipoDato.INTEGER_NO_NULL, 100, 2)
        };

        /// <summary>
        /// One-digit options of the ZI configuration record, by their position in it (the D900
        /// stock options and the advertising interval, whose value depends on the scale type, are
        /// left out).
        /// </summary>
        static readonly KeyValuePair<string, int>[] OPCIONES_ZI =
        {
            new KeyValuePair<string, int>("ModoPublicidad", 7), new KeyValuePair<string, int>("DisplayPublicidad", 8),
            new KeyValuePair<string, int>("ImagenPLU", 9), new KeyValuePair<string, int>("RecibirParametrosImpresion", 13),
            new KeyValuePair<string, int>("NombreArticuloImpresion", 14), new KeyValuePair<string, int>("ConfirmarEtiqueta", 15),
            new KeyValuePair<string, int>("UsarContadorYAvisos", 42), new KeyValuePair<string, int>("UsarSalidaCajonAvisos", 45),
            new KeyValuePair<string, int>("ControlStock", 46), new KeyValuePair<string, int>("EtiquetaConjuntoArticulos", 47),
            new KeyValuePair<string, int>("QRTodosEANsArticulos", 48), new KeyValuePair<string, int>("ImagenPublicidadArticulo", 49),
            new KeyValuePair<string, int>("EtiquetaAutoextensible", 50), new KeyValuePair<string, int>("ImprimirTextoDesbordado", 51),
            new KeyValuePair<string, int>("EstiloTablaNutricional", 52), new KeyValuePair<string, int>("ImprimirEAN5", 53),
            new KeyValuePair<string, int>("RetardoCopiaEtiqueta", 60), new KeyValuePair<string, int>("ImprimirTrazaTicket", 61),
            new KeyValuePair<string, int>("ConvertirNoPesado", 62), new KeyValuePair<string, int>("TrazabilidadPDF417", 63),
            new KeyValuePair<string, int>("EnviarMovimientosStock", 64), new KeyValuePair<string, int>("CifrasReferencia", 66)
        };

        /// <summary>
        /// The other fields of ZI: highlighted text 4 (3), advertising entry time 10 (3), fixed
        /// self-service code 19 (6), active section 25 (3, blank when none) and warning threshold
        /// 43 (2).
        /// </summary>
        static readonly Register.Field[] OTROS_CAMPOS_ZI =
        {
            CampoConfiguracion("DestacarTexto", Register.TipoDato.INTEGER_NO_NULL, 4, 3),
            CampoConfiguracion("TiempoEntradaPublicidadDD", Register.TipoDato.INTEGER_NO_NULL, 10, 3),
            CampoConfiguracion("AutoservicioCodFijo", Register.TipoDato.INTEGER_NO_NULL, 19, 6),
            CampoConfiguracion("SeccionActiva", Register.TipoDato.INTEGER, 25, 3),
            CampoConfiguracion("UmbralAviso", Register.TipoDato.INTEGER_NO_NULL, 43, 2)
        };

        /// <summary>
        /// A field of a configuration record: its value holds the position and length.
        /// </summary>
        static Register.Field CampoConfiguracion(string nombre, Register.TipoDato tipo, int posicion, int longitud)
        {
            // Builds a template rather than a field with a value. The value holds the position and
            // length as a two-item int array, and the type holds the enum name so that
            // MensajeConfiguracion can parse it back.
            Register.Field campo = new Register.Field();
            campo.name = nombre;
            campo.type = tipo.ToString();
            // Item 0 is the offset within the 128-byte record, and item 1 is the number of bytes
            // to copy.
            campo.value = new int[] { posicion, longitud };
            return campo;
        }

        /// <summary>
        /// A configuration record (ZH, ZI) written, like Z0, to the chosen configuration of the
        /// chosen model; a file read without a configuration to write to leaves it out.
        /// </summary>
        void MensajeConfiguracion(byte[] bRegistro, int numLineaFichero, string sClave, KeyValuePair<string, int>[] opciones, Register.Field[] otrosCampos)
        {
            // As for Z0, with no chosen configuration the record is dropped without an error.
            if (idConfiguracion > 0)
            {
                Register register = new Register();
                register.registerKey = sClave;
                register.Table = "dat_configuracion";
                register.numFileLine = numLineaFichero;
                // Two key fields plus one per single-digit option plus one per multi-byte field.
                // This matches the AddField calls below.
                register.listFields = new Register.Field[opciones.Length + otrosCampos.Length + 2];
                register.AddField("IdConfiguracion", Register.TipoDato.INTEGER_NO_NULL, idConfiguracion);
                register.AddField("IdModeloBalanza", Register.TipoDato.INTEGER_NO_NULL, idModelo);
                foreach (KeyValuePair<string, int> opcion in opciones)
                    register.AddField(opcion.Key, Register.TipoDato.INTEGER_NO_NULL, Campo(bRegistro, opcion.Value, 1));
                foreach (Register.Field campo in otrosCampos)
                {
                    // Reads back the position and length stored by CampoConfiguracion. Any other
                    // kind of value here would make the cast throw.
                    int[] posicion = (int[])campo.value;
                    // The type name stored as text is turned back into the enum, so each extra
                    // field is checked as its template declared.
                    register.AddField(campo.name, (Register.TipoDato)Enum.Parse(typeof(Register.TipoDato), campo.type), Campo(bRegistro, posicion[0], posicion[1]));
                }
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// Stamps and gift vouchers (ZA) of the chosen configuration: stamp price 14 and
        /// reference price 18 (4, always two decimals), stamp name 22 (20), stamp code 42 (6),
        /// voucher points 48 (6), days without activity 54 (4).
        /// </summary>
        void MensajeZA(byte[] bRegistro, int numLineaFichero)
        {
            // The stamp and voucher settings are written only when a configuration was chosen.
            if (idConfiguracion > 0)
            {
                Register register = new Register();
                register.registerKey = "ZA";
                register.Table = "dat_configuracion";
                register.numFileLine = numLineaFichero;
                register.listFields = new Register.Field[8];
                register.AddField("IdConfiguracion", Register.TipoDato.INTEGER_NO_NULL, idConfiguracion);
                register.AddField("IdModeloBalanza", Register.TipoDato.INTEGER_NO_NULL, idModelo);
                // Four digits divided by 100, so 1250 becomes twelve and a half. It is written
                // with a dot whatever the culture and passed as NO_CHECK, because it is already a
                // decimal text.
                register.AddField("PrecioSello", Register.TipoDato.NO_CHECK, (Entero(bRegistro, 14, 4) / 100m).ToString(CultureInfo.InvariantCulture));
                register.AddField("PrecioReferencia", Register.TipoDato.NO_CHECK, (Entero(bRegistro, 18, 4) / 100m).ToString(CultureInfo.InvariantCulture));
                register.AddField("NombreSello", Register.TipoDato.STRING, Campo(bRegistro, 22, 20));
                register.AddField("CodigoSello", Register.TipoDato.INTEGER_NO_NULL, Campo(bRegistro, 42, 6));
                register.AddField("PuntosBonoRegalo", Register.TipoDato.INTEGER_NO_NULL, Campo(bRegistro, 48, 6));
                register.AddField("DiasSinActividad", Register.TipoDato.INTEGER_NO_NULL, Campo(bRegistro, 54, 4));
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// Sections (ST): twelve per record, each number (2), prefix (3) and direct key (3) at
        /// 4 + 8 * i; a blank prefix or key is left as it is.
        /// </summary>
        void MensajeST(byte[] bRegistro, int numLineaFichero)
        {
            // Twelve sections per record, 8 bytes apart: 2 for the number, 3 for the prefix and 3
            // for the key. They cover bytes 4 to 99.
            for (int i = 0; i < 12; i++)
            {
                int idSeccionRegistro;
                // A blank or unreadable number gives 0, and the slot is skipped.
                int.TryParse(FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 4 + (i * 8), 2)), out idSeccionRegistro);
                if (idSeccionRegistro > 0)
                {
                    string sPrefijo = FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 6 + (i * 8), 3));
                    string sTeclaDirecta = FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 9 + (i * 8), 3));
                    Register register = new Register();
                    register.registerKey = "ST";
                    register.Table = "dat_seccion";
                    register.numFileLine = numLineaFichero;
                    // One slot for the id, plus one for each of the prefix and key that are not
                    // blank. This keeps the array size equal to the number of fields added.
                    register.listFields = new Register.Field[1 + (sPrefijo.Trim().Length > 0 ? 1 : 0) + (sTeclaDirecta.Trim().Length > 0 ? 1 : 0)];
                    register.AddField("IdSeccion", Register.TipoDato.INTEGER_NO_NULL, idSeccionRegistro);
                    if (sPrefijo.Trim().Length > 0)
                        register.AddField("Prefijo", Register.TipoDato.INTEGER, sPrefijo);
                    if (sTeclaDirecta.Trim().Length > 0)
                        register.AddField("TeclaDirecta", Register.TipoDato.INTEGER, sTeclaDirecta);
                    lstRegister.Add(register);
                }
            }
        }

        /// <summary>
        /// Sections that allow sales (SA): twenty-four per record, each number (4) and flag (1) at
        /// 5 + 5 * i.
        /// </summary>
        void MensajeSA(byte[] bRegistro, int numLineaFichero)
        {
            // Twenty-four sections per record, 5 bytes apart: 4 for the number and 1 for the flag.
            // They cover bytes 5 to 124.
            for (int i = 0; i < 24; i++)
            {
                int idSeccionRegistro;
                int.TryParse(FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 5 + (i * 5), 4)), out idSeccionRegistro);
                if (idSeccionRegistro > 0)
                {
                    Register register = new Register();
                    register.registerKey = "SA";
                    register.Table = "dat_seccion";
                    register.numFileLine = numLineaFichero;
                    register.listFields = new Register.Field[2];
                    register.AddField("IdSeccion", Register.TipoDato.INTEGER_NO_NULL, idSeccionRegistro);
                    // The flag byte sits right after each 4-digit section number.
                    register.AddField("PermitirVenta", Register.TipoDato.INTEGER_NO_NULL, Campo(bRegistro, 9 + (i * 5), 1));
                    lstRegister.Add(register);
                }
            }
        }

        /// <summary>
        /// Article, L3 layout (as RGI reads it): id 4 (6), type 10 (1), expiry and extra dates 11
        /// and 17 (6), tare 29 (5) and percentage 34 (2), label format 36 (2), barcode 38 (2),
        /// section 42 (4), VAT 46 (2), smiley 48 (1), class 49 (2), associated element 51 (2),
        /// logo 55 (2) and the calculation method 103 (1, stored inverted as ModificaPV).
        /// </summary>
        void MensajeL3(byte[] bRegistro, int numLineaFichero)
        {
            // An id of 0 skips the record, and an unreadable id becomes an error entry.
            int idArticulo = Entero(bRegistro, 4, 6);
            if (idArticulo > 0)
            {
                // The method byte is stored inverted: '0' becomes '1' and '1' becomes '0'. Any
                // other byte is kept as it is.
                byte[] bMetodoCalculado = Campo(bRegistro, 103, 1);
                if (bMetodoCalculado[0] == (byte)'0')
                    bMetodoCalculado[0] = (byte)'1';
                else if (bMetodoCalculado[0] == (byte)'1')
                    bMetodoCalculado[0] = (byte)'0';
                Register register = new Register();
                register.registerKey = "L3";
                register.Table = "dat_articulo";
                // Fifteen is the number of AddField calls below. The extra eight slots are the
                // room the two DATE_ACTIVE fields may need.
                register.numFileLine = numLineaFichero;
                // Cada fecha activa añade cuatro campos al comprobarse
                register.listFields = new Register.Field[15 + 8];
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                register.AddField("IdTipo", Register.TipoDato.INTEGER_NO_NULL, Campo(bRegistro, 10, 1));
                // Both dates use DATE_ACTIVE, the type whose check may add fields to the register.
                register.AddField("FechaCaducidad", Register.TipoDato.DATE_ACTIVE, Campo(bRegistro, 11, 6));
                register.AddField("FechaExtra", Register.TipoDato.DATE_ACTIVE, Campo(bRegistro, 17, 6));
                register.AddField("TaraFija", Register.TipoDato.DECIMAL_WEIGHT, Campo(bRegistro, 29, 5));
                register.AddField("TaraPorcentual", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 34, 2));
                register.AddField("FormatoEtiquetaSerieL", Register.TipoDato.STRING, Campo(bRegistro, 36, 2));
                register.AddField("IdCodBarras", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 38, 2));
                register.AddField("IdIVA", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 46, 2));
                register.AddField("CodSmiley", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 48, 1));
                register.AddField("IdClase", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 49, 2));
                register.AddField("IdElemAsociado", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 51, 2));
                register.AddField("IdLogo", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 55, 2));
                // The inverted byte from above, not the raw byte of the record.
                register.AddField("ModificaPV", Register.TipoDato.INTEGER_NO_NULL, bMetodoCalculado);
                // The section is added last and follows the chosen section first, as in MensajeL2.
                register.AddField("IdSeccion", Register.TipoDato.INTEGER_NO_NULL, SeccionArticulo(Campo(bRegistro, 42, 4)));
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// Article, H3 layout: id 4 (6), type 10 (1, H3 group numbers), expiry and extra dates 12
        /// and 18 (6), tare 30 (5) and percentage 35 (2), label format 37 (2), barcode 39 (2),
        /// section 43 (4), VAT 47 (2), logo 49 (3), class 52 (2), associated element 54 (3),
        /// smiley 57 (1), recipe 58 (3), price change 61 (1, sent inverted) and scanner EAN 62
        /// (13).
        /// </summary>
        void MensajeH3(byte[] bRegistro, int numLineaFichero)
        {
            int idArticulo = Entero(bRegistro, 4, 6);
            if (idArticulo > 0)
            {
                // Same inversion as in L3, here for the byte at 61: '0' and '1' are swapped, and
                // any other byte is kept.
                byte[] bModificaPV = Campo(bRegistro, 61, 1);
                if (bModificaPV[0] == (byte)'0')
                    bModificaPV[0] = (byte)'1';
                else if (bModificaPV[0] == (byte)'1')
                    bModificaPV[0] = (byte)'0';
                Register register = new Register();
                register.registerKey = "H3";
                register.Table = "dat_articulo";
                register.numFileLine = numLineaFichero;
                // Seventeen AddField calls below, plus eight slots of room for the two DATE_ACTIVE
                // fields.
                register.listFields = new Register.Field[17 + 8];
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                register.AddField("IdTipo", Register.TipoDato.INTEGER_NO_NULL, Campo(bRegistro, 10, 1));
                register.AddField("FechaCaducidad", Register.TipoDato.DATE_ACTIVE, Campo(bRegistro, 12, 6));
                register.AddField("FechaExtra", Register.TipoDato.DATE_ACTIVE, Campo(bRegistro, 18, 6));
                register.AddField("TaraFija", Register.TipoDato.DECIMAL_WEIGHT, Campo(bRegistro, 30, 5));
                register.AddField("TaraPorcentual", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 35, 2));
                register.AddField("FormatoEtiquetaSerieL", Register.TipoDato.STRING, Campo(bRegistro, 37, 2));
                register.AddField("IdCodBarras", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 39, 2));
                register.AddField("IdIVA", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 47, 2));
                register.AddField("IdLogo", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 49, 3));
                register.AddField("IdClase", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 52, 2));
                register.AddField("IdElemAsociado", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 54, 3));
                register.AddField("CodSmiley", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 57, 1));
                register.AddField("IdReceta", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 58, 3));
                register.AddField("ModificaPV", Register.TipoDato.INTEGER_NO_NULL, bModificaPV);
                // The scanner EAN is kept as 13 characters of text.
                register.AddField("EANScanner", Register.TipoDato.STRING, Campo(bRegistro, 62, 13));
                register.AddField("IdSeccion", Register.TipoDato.INTEGER_NO_NULL, SeccionArticulo(Campo(bRegistro, 43, 4)));
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// Segment prices of an article (L5): id 4 (6), three segments at 10 + 14 * i, each price
        /// (8; a quantity when the offer type is not 1) and quantity (6), and the offer type 52
        /// (1). The type goes to the article, each filled segment to dat_articulo_segmentos.
        /// </summary>
        void MensajeL5(byte[] bRegistro, int numLineaFichero)
        {
            // An id of 0 skips the whole record, including its segments.
            int idArticulo = Entero(bRegistro, 4, 6);
            if (idArticulo > 0)
            {
                // A single byte read with Entero, so a blank offer type becomes an error entry for
                // the record.
                int iTipoOferta = Entero(bRegistro, 52, 1);
                Register register = new Register();
                register.registerKey = "L5";
                register.Table = "dat_articulo";
                register.numFileLine = numLineaFichero;
                // The article register, which sets only TipoOferta, is added even when none of the
                // three segments holds a value.
                register.listFields = new Register.Field[2];
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                register.AddField("TipoOferta", Register.TipoDato.INTEGER_NO_NULL, iTipoOferta);
                lstRegister.Add(register);
                for (int i = 0; i < 3; i++)
                {
                    // A segment whose 14 bytes are all zeros or spaces is treated as empty and
                    // skipped.
                    if (FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 10 + (i * 14), 14)).Trim('0', ' ').Length == 0)
                        continue;
                    register = new Register();
                    register.registerKey = "L5";
                    register.Table = "dat_articulo_segmentos";
                    register.numFileLine = numLineaFichero;
                    register.listFields = new Register.Field[5];
                    register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                    // Segments are numbered 1 to 3 by their position in the record. An empty
                    // segment leaves a gap in the numbering.
                    register.AddField("IdSegmento", Register.TipoDato.INTEGER_NO_NULL, i + 1);
                    register.AddField("IdTipo", Register.TipoDato.INTEGER_NO_NULL, iTipoOferta);
                    // Type 1 stores the first 8 bytes as a price. Any other type stores them as a
                    // weight-style quantity.
                    register.AddField("Precio", iTipoOferta == 1 ? Register.TipoDato.DECIMAL_PRICE : Register.TipoDato.DECIMAL_WEIGHT, Campo(bRegistro, 10 + (i * 14), 8));
                    // The 6 bytes after the price are always read as a weight-style quantity.
                    register.AddField("Cantidad", Register.TipoDato.DECIMAL_WEIGHT, Campo(bRegistro, 18 + (i * 14), 6));
                    lstRegister.Add(register);
                }
            }
        }

        /// <summary>
        /// Scanner EANs of articles (AS): six per record, each article id (6) and EAN (13, blank
        /// when removed) at 4 + 19 * i.
        /// </summary>
        void MensajeAS(byte[] bRegistro, int numLineaFichero)
        {
            // Six entries per record, 19 bytes apart: 6 for the article and 13 for the EAN.
            for (int i = 0; i < 6; i++)
            {
                int idArticulo;
                // A blank or unreadable article id gives 0, and the entry is skipped.
                int.TryParse(FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 4 + (i * 19), 6)), out idArticulo);
                if (idArticulo > 0)
                {
                    Register register = new Register();
                    register.registerKey = "AS";
                    register.Table = "dat_articulo";
                    register.numFileLine = numLineaFichero;
                    register.listFields = new Register.Field[2];
                    register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                    // A blank EAN is written as it is, which is how a removed EAN reaches the
                    // article.
                    register.AddField("EANScanner", Register.TipoDato.STRING, Campo(bRegistro, 10 + (i * 19), 13));
                    lstRegister.Add(register);
                }
            }
        }

        /// <summary>
        /// Checkweigher margins of an article (CW): id 4 (6), lower and upper margins 24 and 29
        /// (5, weights).
        /// </summary>
        void MensajeCW(byte[] bRegistro, int numLineaFichero)
        {
            // An id of 0 skips the record. The bytes between the id and offset 24 are not read.
            int idArticulo = Entero(bRegistro, 4, 6);
            if (idArticulo > 0)
            {
                Register register = new Register();
                register.registerKey = "CW";
                register.Table = "dat_articulo";
                register.numFileLine = numLineaFichero;
                register.listFields = new Register.Field[3];
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                // Both margins are 5 bytes and are checked as weights.
                register.AddField("CHKW_MargenInferior", Register.TipoDato.DECIMAL_WEIGHT, Campo(bRegistro, 24, 5));
                register.AddField("CHKW_MargenSuperior", Register.TipoDato.DECIMAL_WEIGHT, Campo(bRegistro, 29, 5));
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// An article of a pack (PK): pack id 4 (6), article id 24 (6), price 30 (8) and units 38
        /// (5).
        /// </summary>
        void MensajePK(byte[] bRegistro, int numLineaFichero)
        {
            // Both ids are read before the test, so a blank value in either one becomes an error
            // entry.
            int idPack = Entero(bRegistro, 4, 6);
            int idArticulo = Entero(bRegistro, 24, 6);
            // Nothing is written unless both the pack id and the article id are above zero.
            if (idPack > 0 && idArticulo > 0)
            {
                Register register = new Register();
                register.registerKey = "PK";
                register.Table = "dat_articulo_pack";
                register.numFileLine = numLineaFichero;
                register.listFields = new Register.Field[4];
                register.AddField("IdPack", Register.TipoDato.INTEGER_NO_NULL, idPack);
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                register.AddField("PrecioConIVA", Register.TipoDato.DECIMAL_PRICE, Campo(bRegistro, 30, 8));
                register.AddField("Unidades", Register.TipoDato.INTEGER_NO_NULL, Campo(bRegistro, 38, 5));
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// Article texts of the H layout: id 4 (6), then slots at 13, each text number (2, from 0)
        /// and text; H4 holds four of 24 characters, H5 two of 48. A blank slot is empty.
        /// </summary>
        void MensajeH4(byte[] bRegistro, int numLineaFichero, int longitudTexto, int huecos)
        {
            // When the id is 0 or less, the loop condition stops before any slot is read.
            int idArticulo = Entero(bRegistro, 4, 6);
            for (int i = 0; i < huecos && idArticulo > 0; i++)
            {
                int numLinea;
                // The slots are 2 + longitudTexto bytes apart. H4 slots start at 13, 39, 65 and
                // 91, and H5 slots at 13 and 63. A slot whose number does not parse is skipped.
                if (!int.TryParse(FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 13 + (i * (longitudTexto + 2)), 2)), out numLinea))
                    continue;
                // Text numbers count from 0 and columns from 1, so number 2 fills Texto3.
                numLinea++;
                Register register = new Register();
                // The code is taken from the record, so H4 and H5 registers keep their own key.
                register.registerKey = FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 0, 2));
                register.Table = "dat_articulo";
                register.numFileLine = numLineaFichero;
                register.listFields = new Register.Field[3];
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                register.AddField("Texto" + numLinea.ToString(), Register.TipoDato.STRING, Campo(bRegistro, 15 + (i * (longitudTexto + 2)), longitudTexto));
                register.AddField("ModificadoTextos", Register.TipoDato.INTEGER, "1");
                lstRegister.Add(register);
            }
        }

        /// <summary>
        /// Long texts cut into records (as RGI reads X4): id 4 (6), part number 10 (2, from 1)
        /// and 116 text bytes from 12, up to the byte 27 that ends the text. Part 1 starts the
        /// text; the next parts are added to the last one of the same id. X4 is the free text of
        /// an article, TE (subkey 0 at 2) an extended text.
        /// </summary>
        void MensajeTextoLargo(byte[] bRegistro, int numLineaFichero, string sClave, string tabla, string campoId, string campoTexto)
        {
            // A blank id becomes an error entry, and an id of 0 adds nothing.
            int id = Entero(bRegistro, 4, 6);
            if (id > 0)
            {
                int iNumeroOrden;
                // An unreadable part number gives 0. Anything other than 1 is treated as a
                // continuation part.
                int.TryParse(FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 10, 2)), out iNumeroOrden);
                // 116 bytes are everything from offset 12 to the end of the 128-byte record.
                byte[] bTexto = Campo(bRegistro, 12, 116);
                // Byte 27 marks the end of the text. When no such byte is present, all 116 bytes
                // are kept, including any trailing padding.
                int longitud = Array.IndexOf(bTexto, (byte)27);
                if (longitud >= 0)
                    bTexto = Campo(bTexto, 0, longitud);
                // Part 1 starts a new register with two fields: the id first and the text second.
                if (iNumeroOrden == 1)
                {
                    Register register = new Register();
                    register.registerKey = sClave;
                    register.Table = tabla;
                    register.numFileLine = numLineaFichero;
                    register.listFields = new Register.Field[2];
                    register.AddField(campoId, Register.TipoDato.INTEGER_NO_NULL, id);
                    register.AddField(campoTexto, Register.TipoDato.STRING, bTexto);
                    lstRegister.Add(register);
                }
                else
                {
                    // Searches backwards for the latest register with the same code and id, so a
                    // text that appears twice in a file continues its most recent start.
                    for (int i = lstRegister.Count - 1; i >= 0; i--)
                    {
                        Register register = lstRegister[i];
                        // listFields[0] is the id because it was added first. Both sides are
                        // compared as text, so the int value matches the parsed id.
                        if (sClave.Equals(register.registerKey) && Convert.ToString(register.listFields[0].value) == Convert.ToString(id))
                        {
                            // The second field is the text, stored as a byte array when part 1 was
                            // added. The new part is appended to a copy, which then replaces it.
                            byte[] textoActual = (byte[])register.listFields[1].value;
                            byte[] textoFinal = new byte[textoActual.Length + bTexto.Length];
                            Buffer.BlockCopy(textoActual, 0, textoFinal, 0, textoActual.Length);
                            Buffer.BlockCopy(bTexto, 0, textoFinal, textoActual.Length, bTexto.Length);
                            // A continuation with no earlier part 1 of the same code and id finds
                            // no register and is not recorded.
                            register.listFields[1].value = textoFinal;
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region Ventas

        /// <summary>
        /// Where a kind of sales record holds its fields (positions in the 130-byte line, scale
        /// address first, as ComunicacionesBalPC's tickets read them): ticket number, movement
        /// letter, seller, sign and total, and its article slots. A slot holds the article (6)
        /// and, counted from it, weight, amount (9) and price (7, -1 when the record has none); a
        /// slot whose blank area is all zeros is empty. The date yyMMddHHmm is at 120 in all.
        /// </summary>
        class DisenioVentas
        {
            /// <summary>
            /// Offsets and lengths of the header fields within a 130-character line. These count
            /// the two address characters, so the code sits at 2.
            /// </summary>
            public int posNumTicket, lonNumTicket, posMovimiento, posVendedor, lonVendedor, posSigno, posTotal;
            /// <summary>
            /// The offset of each article slot. Each slot starts with its 6-digit article id.
            /// </summary>
            public int[] huecos;
            /// <summary>
            /// desdeBlanco and lonBlanco mark, relative to a slot, the area that is all zeros when
            /// the slot is empty. The three desp values are the offsets of weight, amount and price
            /// from the slot, and despPrecio -1 means the layout has no price.
            /// </summary>
            public int desdeBlanco, lonBlanco, despPeso, lonPeso, despImporte, despPrecio;

            public DisenioVentas(int posNumTicket_, int lonNumTicket_, int posMovimiento_, int posVendedor_, int lonVendedor_, int posSigno_, int[] huecos_,
                int desdeBlanco_, int lonBlanco_, int despPeso_, int lonPeso_, int despImporte_, int despPrecio_)
            {
                posNumTicket = posNumTicket_; lonNumTicket = lonNumTicket_; posMovimiento = posMovimiento_;
                // The total starts right after the one-character sign, and is read as 9 digits.
                posVendedor = posVendedor_; lonVendedor = lonVendedor_; posSigno = posSigno_; posTotal = posSigno_ + 1;
                huecos = huecos_; desdeBlanco = desdeBlanco_; lonBlanco = lonBlanco_;
                despPeso = despPeso_; lonPeso = lonPeso_; despImporte = despImporte_; despPrecio = despPrecio_;
            }
        }

        /// <summary>
        /// Arguments are in constructor order. For LY, slot 44 holds the article at 44, weight at
        /// 50 (6 digits), amount at 57 and price at 66, and the slot is empty when 44 to 81 are all
        /// zeros. For HA, the blank area starts 8 before the slot, covering 41 to 96.
        /// </summary>
        static readonly Dictionary<string, DisenioVentas> DISENIOS_VENTAS = new Dictionary<string, DisenioVentas>
        {
            { "LY", new DisenioVentas(7, 6, 6, 32, 5, 22, new int[] { 44, 82 }, 0, 38, 6, 6, 13, 22) },
            { "LA", new DisenioVentas(7, 5, 6, 31, 5, 21, new int[] { 36, 57, 78, 99 }, 0, 21, 6, 5, 12, -1) },
            { "HV", new DisenioVentas(4, 6, 10, 30, 6, 15, new int[] { 41, 80 }, 0, 39, 23, 6, 8, 29) },
            { "HA", new DisenioVentas(4, 6, 10, 30, 6, 15, new int[] { 49 }, -8, 56, 23, 6, 8, 29) },
            { "HT", new DisenioVentas(4, 12, 16, 37, 6, 22, new int[] { 43 }, 5, 41, 23, 6, 8, 29) }
        };

        /// <summary>
        /// Reads the sales records of a file (LY, LA, HV, HA, HT, each with its layout in
        /// DISENIOS_VENTAS) into tickets of the chosen shop and scale: one header per ticket
        /// number, taken from its last record, and one line per filled slot.
        /// </summary>
        public void TratarFicheroVentas(CultureInfo cultura, int idTienda, int idBalanza, string ficheroRegistros, string sRegistrosTratar)
        {
            // The culture is set first, because the file encoding below is taken from the current
            // UI culture.
            FuncionesGenerales.FuncionesIdiomas.SetUICulture(cultura);
            lstError = new List<FileError>();
            // Sales files are read as text in the ANSI code page of the culture just set.
            Encoding codificacion = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);
            // Decimal places for amounts and weights come from shared settings and are used by
            // Decimal below.
            int decimales = FuncionesCom.DatosComunes.NumeroDecimalesImporte;
            int decimalesPeso = FuncionesCom.DatosComunes.NumeroDecimalesPeso;

            // Registros de venta agrupados por número de ticket, en el orden del fichero
            List<string> tickets = new List<string>();
            // tickets keeps the first-seen order of ticket numbers, which decides the order of the
            // new ticket ids. The dictionary collects every record of each number.
            Dictionary<string, List<string>> registrosTicket = new Dictionary<string, List<string>>();
            // Counts physical lines, including the ones that are skipped, so error entries point
            // at the right line.
            int numLineaFichero = 0;
            // Unlike data files, sales files are split by line breaks, and each line is expected
            // to hold one full 130-character record.
            foreach (string linea in File.ReadAllLines(ficheroRegistros, codificacion))
            {
                numLineaFichero++;
                // The code sits at 2 after the scale address. There is no shortcut for an empty
                // filter here: an empty sRegistrosTratar reads nothing.
                if (linea.Length < 4 || !sRegistrosTratar.Contains(linea.Substring(2, 2)))
                    continue;
                // Codes outside the five known layouts are skipped without an error.
                if (!DISENIOS_VENTAS.ContainsKey(linea.Substring(2, 2)))
                    continue;
                DisenioVentas disenio = DISENIOS_VENTAS[linea.Substring(2, 2)];
                // A known code on a short line is reported as an invalid file line and left out of
                // every ticket.
                if (linea.Length < 130)
                {
                    AniadirError(linea.Substring(2, 2), numLineaFichero, codificacion.GetBytes(linea), AccesoMensajes.ObtenerTraduccion("FicheroNoValido"));
                    continue;
                }
                // The ticket number is kept as text at its layout's position and length. Records
                // group together only when that text is identical.
                string numTicket = linea.Substring(disenio.posNumTicket, disenio.lonNumTicket);
                if (!registrosTicket.ContainsKey(numTicket))
                {
                    tickets.Add(numTicket);
                    registrosTicket.Add(numTicket, new List<string>());
                }
                // Records are kept in file order within each ticket.
                registrosTicket[numTicket].Add(linea);
            }

            // The connection must be open before BeginTransaction below. The queries that follow
            // would also open it.
            if (oConexion.State != ConnectionState.Open)
                oConexion.Open();
            // The LEFT JOIN still returns the shop name when the scale is not found. The scale
            // name is then DBNull, which Convert.ToString turns into an empty string.
            DataTable dtNombres = EjecutarConsulta("SELECT t.Nombre AS NombreTienda, b.Nombre AS NombreBalanza FROM dat_tienda t LEFT JOIN dat_balanza b ON b.IdEmpresa = t.IdEmpresa AND b.IdTienda = t.IdTienda AND b.IdBalanza = @IdBalanza WHERE t.IdEmpresa = @IdEmpresa AND t.IdTienda = @IdTienda",
                "@IdEmpresa", Globales.IdEmpresa, "@IdTienda", idTienda, "@IdBalanza", idBalanza);
            string nombreTienda = dtNombres.Rows.Count > 0 ? Convert.ToString(dtNombres.Rows[0]["NombreTienda"]) : string.Empty;
            string nombreBalanza = dtNombres.Rows.Count > 0 ? Convert.ToString(dtNombres.Rows[0]["NombreBalanza"]) : string.Empty;
            // MAX over no rows gives NULL, which the next line turns into 0, so the first ticket
            // of a new shop and scale gets id 1.
            object maximo = EjecutarConsulta("SELECT MAX(IdTicket) FROM dat_ticket_cabecera WHERE IdEmpresa = @IdEmpresa AND IdTienda = @IdTienda AND IdBalanzaMaestra = @IdBalanza",
                "@IdEmpresa", Globales.IdEmpresa, "@IdTienda", idTienda, "@IdBalanza", idBalanza).Rows[0][0];
            long idTicket = maximo == DBNull.Value ? 0 : Convert.ToInt64(maximo);

            // Every line and header of the file goes through one transaction. An exception before
            // Commit leaves the using block without committing anything.
            using (IDbTransaction transaccion = oConexion.BeginTransaction())
            {
                foreach (string numTicket in tickets)
                {
                    List<string> registros = registrosTicket[numTicket];
                    // The last record of a ticket supplies the seller, the sign, the total, the
                    // movement letter and the date of its header.
                    string ultimo = registros[registros.Count - 1];
                    // Ticket ids follow the previous maximum for this shop and scale, one per
                    // distinct ticket number, in file order.
                    idTicket++;
                    int numLineas = 0;
                    // The header layout is that of the last record. Each line uses the layout of
                    // its own record.
                    DisenioVentas disenio = DISENIOS_VENTAS[ultimo.Substring(2, 2)];
                    foreach (string registro in registros)
                    {
                        DisenioVentas disenioRegistro = DISENIOS_VENTAS[registro.Substring(2, 2)];
                        foreach (int slot in disenioRegistro.huecos)
                        {
                            // A slot whose blank area is all zeros is empty and does not add a
                            // line.
                            if (registro.Substring(slot + disenioRegistro.desdeBlanco, disenioRegistro.lonBlanco) == new string('0', disenioRegistro.lonBlanco))
                                continue;
                            // Line numbers run from 1 across all records of the ticket, not per
                            // record.
                            numLineas++;
                            // int.Parse throws on a non-numeric article id, and the exception ends
                            // the whole import.
                            int idArticulo = int.Parse(registro.Substring(slot, 6));
                            // Selecting from (SELECT 1) with a LEFT JOIN inserts the line even
                            // when the article does not exist. Its description and section are
                            // then NULL.
                            Ejecutar(transaccion, "INSERT INTO dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdTicket, IdLineaTicket, IdArticulo, Descripcion, IdSeccion, Peso, Importe, Precio, IdBalanzaEsclava, Modificado) " +
                                "SELECT @IdEmpresa, @IdTienda, @IdBalanza, @IdTicket, @IdLinea, @IdArticulo, a.Descripcion, a.IdSeccion, @Peso, @Importe, @Precio, @IdBalanza, 1 " +
                                "FROM (SELECT 1) x LEFT JOIN dat_articulo a ON a.IdEmpresa = @IdEmpresa AND a.IdArticulo = @IdArticulo",
                                "@IdEmpresa", Globales.IdEmpresa, "@IdTienda", idTienda, "@IdBalanza", idBalanza, "@IdTicket", idTicket, "@IdLinea", numLineas,
                                "@IdArticulo", idArticulo,
                                "@Peso", Decimal(registro.Substring(slot + disenioRegistro.despPeso, disenioRegistro.lonPeso), decimalesPeso),
                                "@Importe", Decimal(registro.Substring(slot + disenioRegistro.despImporte, 9), decimales),
                                "@Precio", disenioRegistro.despPrecio < 0 ? (object)DBNull.Value : Decimal(registro.Substring(slot + disenioRegistro.despPrecio, 7), decimales));
                        }
                    }
                    // An unreadable seller field leaves 0.
                    int idVendedor;
                    int.TryParse(ultimo.Substring(disenio.posVendedor, disenio.lonVendedor), out idVendedor);
                    decimal importeTotal = Decimal(ultimo.Substring(disenio.posTotal, 9), decimales);
                    // A sign character of "1" makes the total negative. Any other character keeps
                    // it positive.
                    if (ultimo.Substring(disenio.posSigno, 1) == "1")
                        importeTotal = -importeTotal;
                    // Ten characters at 120 to 129 in yyMMddHHmm form.
                    string fecha = ultimo.Substring(120, 10);
                    // The two-digit year is added to 2000, and seconds are always 0. Digits that
                    // do not form a valid date make the constructor throw.
                    DateTime dtFecha = new DateTime(2000 + int.Parse(fecha.Substring(0, 2)), int.Parse(fecha.Substring(2, 2)), int.Parse(fecha.Substring(4, 2)), int.Parse(fecha.Substring(6, 2)), int.Parse(fecha.Substring(8, 2)), 0);
                    Ejecutar(transaccion, "INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdTicket, Fecha, IdBalanzaEsclava, IdVendedor, ImporteTotal, NombreBalanzaMaestra, NombreTienda, NumLineas, NumTicket, Tipo, TipoVenta, Modificado, Exportado) " +
                        "VALUES (@IdEmpresa, @IdTienda, @IdBalanza, @IdTicket, @Fecha, @IdBalanza, @IdVendedor, @ImporteTotal, @NombreBalanza, @NombreTienda, @NumLineas, @NumTicket, @Tipo, @TipoVenta, 1, 0)",
                        "@IdEmpresa", Globales.IdEmpresa, "@IdTienda", idTienda, "@IdBalanza", idBalanza, "@IdTicket", idTicket, "@Fecha", dtFecha,
                        "@IdVendedor", idVendedor, "@ImporteTotal", importeTotal, "@NombreBalanza", nombreBalanza, "@NombreTienda", nombreTienda,
                        "@NumLineas", numLineas, "@NumTicket", long.Parse(numTicket), "@Tipo", ultimo.Substring(disenio.posMovimiento, 1) == "E" ? "E" : "T",
                        "@TipoVenta", (ultimo.Substring(disenio.posMovimiento, 1) == "H" || ultimo.Substring(disenio.posMovimiento, 1) == "I" || ultimo.Substring(disenio.posMovimiento, 1) == "O") ? 3 : 2);
                }
                // Commit happens only after every ticket is inserted, so a failure part way
                // through commits none of them.
                transaccion.Commit();
            }
            // Shows the short-line errors gathered while reading. It is not reached if an insert
            // threw.
            MostrarErrores();
        }

        /// <summary>
        /// Turns a digit string into a decimal with a fixed number of decimals. For example,
        /// "000012345" with 2 decimals gives 123.45. Non-digit text makes long.Parse throw.
        /// </summary>
        private static decimal Decimal(string cifras, int decimales)
        {
            // Math.Pow returns a double, which is cast to decimal before dividing, so the division
            // itself is done in decimal.
            return long.Parse(cifras) / (decimal)Math.Pow(10, decimales);
        }

        /// <summary>
        /// Takes the same name and value pairs as EjecutarConsulta, but runs inside the given
        /// transaction and does not open the connection. The caller must have opened it already.
        /// </summary>
        private void Ejecutar(IDbTransaction transaccion, string sql, params object[] parametros)
        {
            using (IDbCommand cmd = oConexion.CreateCommand())
            {
                // Each command is bound to the transaction so that it becomes part of the single
                // commit.
                cmd.Transaction = transaccion;
                cmd.CommandText = sql;
                for (int i = 0; i < parametros.Length; i += 2)
                {
                    IDbDataParameter p = cmd.CreateParameter();
                    p.ParameterName = Convert.ToString(parametros[i]);
                    p.Value = parametros[i + 1];
                    cmd.Parameters.Add(p);
                }
                cmd.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
