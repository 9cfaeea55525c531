/*
 * The database side of FrmImportar: the destination lists of its combos and the two imports of a
 * file of fixed-width scale records. TratarFicheroDatos cuts the file into records (130 bytes with
 * the two-byte scale address first, or 128 without it, each optionally followed by CR LF), reads
 * the two-letter code of each, and for the codes asked for builds Register objects (the same
 * field-by-field reading as RGI's Registers, with the layouts ComunicacionesBalPC writes). After the
 * whole file, each Register checks its fields and becomes an INSERT ... ON DUPLICATE KEY UPDATE; the
 * statements run as one batch. Articles go into the chosen section, sellers into the chosen seller
 * group, configuration records into the chosen configuration of the chosen model. Records that can
 * not be read are collected in lstError and reported at the end. Codes read: ZS, Z1, Z9
 * (sections), L2, H2 (articles), L4 (texts), X5, AV (sellers), NR (nutrition), Z0 (configuration
 * options). TratarFicheroVentas reads the LY sales records of a file into tickets of the chosen
 * shop and scale.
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
    public class Registers
    {
        IDbConnection oConexion;
        public IDbConnection Conexion
        {
            get { return oConexion; }
        }

        /// <summary>
        /// Records that could not be read in the last import, in file order.
        /// </summary>
        public List<FileError> lstError = new List<FileError>();
        public List<Register> lstRegister = new List<Register>();

        // Destinos de la importación en curso
        int idModelo;
        int idConfiguracion;
        int idSeccion;
        int idGrupoVendedor;

        public Registers(IDbConnection oConexion_)
        {
            this.oConexion = oConexion_;
        }

        #region Listas de destinos

        private DataTable EjecutarConsulta(string sql, params object[] parametros)
        {
            if (oConexion.State != ConnectionState.Open)
                oConexion.Open();
            using (IDbCommand cmd = oConexion.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < parametros.Length; i += 2)
                {
                    IDbDataParameter p = cmd.CreateParameter();
                    p.ParameterName = Convert.ToString(parametros[i]);
                    p.Value = parametros[i + 1];
                    cmd.Parameters.Add(p);
                }
                DataTable dt = new DataTable();
                using (IDataReader lector = cmd.ExecuteReader())
                {
                    dt.Load(lector);
                }
                return dt;
            }
        }

        private const string NO_BORRADO = " AND NOT (Modificado = 1 AND Operacion = 'B')";

        public DataTable CargarListaModelos()
        {
            return EjecutarConsulta("SELECT IdModeloBalanza, Descripcion AS TextoModeloBalanza FROM sys_balanzas ORDER BY IdModeloBalanza");
        }

        public DataTable CargarListaConfiguracionesModelo(int idModelo_)
        {
            return EjecutarConsulta("SELECT IdConfiguracion AS IdDestino, NombreConfiguracion AS Destino FROM dat_configuracion WHERE IdEmpresa = @IdEmpresa AND IdModeloBalanza = @IdModelo" + NO_BORRADO + " ORDER BY IdConfiguracion",
                "@IdEmpresa", Globales.IdEmpresa, "@IdModelo", idModelo_);
        }

        public DataTable CargarListaSecciones()
        {
            return EjecutarConsulta("SELECT IdSeccion AS IdDestino, NombreSeccion AS Destino FROM dat_seccion WHERE IdEmpresa = @IdEmpresa" + NO_BORRADO + " ORDER BY IdSeccion",
                "@IdEmpresa", Globales.IdEmpresa);
        }

        public DataTable CargarListaTiendas()
        {
            return EjecutarConsulta("SELECT IdTienda, Nombre AS TextoTienda FROM dat_tienda WHERE IdEmpresa = @IdEmpresa" + NO_BORRADO + " ORDER BY IdTienda",
                "@IdEmpresa", Globales.IdEmpresa);
        }

        public DataTable CargarListaBalanzasTienda(int idTienda)
        {
            return EjecutarConsulta("SELECT IdBalanza AS IdDestino, Nombre AS Destino FROM dat_balanza WHERE IdEmpresa = @IdEmpresa AND IdTienda = @IdTienda" + NO_BORRADO + " ORDER BY IdBalanza",
                "@IdEmpresa", Globales.IdEmpresa, "@IdTienda", idTienda);
        }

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
            FuncionesGenerales.FuncionesIdiomas.SetUICulture(cultura);
            idModelo = idModelo_;
            idConfiguracion = idConfiguracion_;
            idSeccion = idSeccion_;
            idGrupoVendedor = idGrupoVendedor_;
            lstError = new List<FileError>();
            lstRegister = new List<Register>();

            int longitudRegistro = inicioLinea == 2 ? 130 : 128;
            byte[] contenido = File.ReadAllBytes(ficheroRegistros);
            int numLineaFichero = 1;
            for (int posicion = 0; posicion + longitudRegistro <= contenido.Length; posicion += longitudRegistro)
            {
                byte[] bLinea = new byte[128];
                Buffer.BlockCopy(contenido, posicion + inicioLinea, bLinea, 0, 128);
                GestionarRegistroDatos(bLinea, sRegistrosTratar, numLineaFichero);
                numLineaFichero++;
                // El CR LF que sigue a un registro no forma parte del siguiente
                if (posicion + longitudRegistro + 1 < contenido.Length && contenido[posicion + longitudRegistro] == 13 && contenido[posicion + longitudRegistro + 1] == 10)
                    posicion += 2;
            }

            StringBuilder sInsertDatos = new StringBuilder();
            foreach (Register register in lstRegister)
            {
                if (!register.CheckRegisterFields(lstError) && register.Table != string.Empty)
                    sInsertDatos.Append(register.InsertarLinea().ToString());
            }
            if (sInsertDatos.Length > 0)
            {
                if (oConexion.State != ConnectionState.Open)
                    oConexion.Open();
                using (IDbCommand cmd = oConexion.CreateCommand())
                {
                    cmd.CommandText = sInsertDatos.ToString();
                    cmd.ExecuteNonQuery();
                }
            }
            MostrarErrores();
        }

        /// <summary>
        /// One line per unreadable record (line, code, reason) in the log and in a message.
        /// </summary>
        private void MostrarErrores()
        {
            if (lstError.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (FileError error in lstError)
                {
                    string linea = error.line + " " + error.registerKey + " " + error.name + ": " + error.descriptionError;
                    Log.EscribirError(string.Empty, linea);
                    sb.AppendLine(linea);
                }
                CustomMessageBox.Show(sb.ToString(), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void AniadirError(string clave, int numLineaFichero, byte[] bRegistro, string descripcion)
        {
            FileError fErr = new FileError();
            fErr.registerKey = clave;
            fErr.line = numLineaFichero;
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
            string sClave = FuncionesGenerales.ConvertirBytesEnCadena(new byte[] { bLinea[0], bLinea[1] });
            if (!string.IsNullOrEmpty(sRegistrosTratar) && !sRegistrosTratar.Contains(sClave))
                return;
            try
            {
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
                }
            }
            catch (Exception ex)
            {
                AniadirError(sClave, numLineaFichero, bLinea, ex.Message);
            }
        }

        private static byte[] Campo(byte[] bRegistro, int posicion, int longitud)
        {
            byte[] campo = new byte[longitud];
            Buffer.BlockCopy(bRegistro, posicion, campo, 0, longitud);
            return campo;
        }

        private static int Entero(byte[] bRegistro, int posicion, int longitud)
        {
            return Convert.ToInt32(FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, posicion, longitud)));
        }

        /// <summary>
        /// Section of an article: the chosen one, else the section number of the record.
        /// </summary>
        private object SeccionArticulo(object seccionRegistro)
        {
            if (idSeccion > 0)
                return idSeccion;
            return seccionRegistro;
        }

        /// <summary>
        /// Article, L layout: operation 4, id 5 (6), direct key 11 (3), descriptions 14 and 38
        /// (24), section 78 (4), prices 86, 94 and 102 (8).
        /// </summary>
        void MensajeL2(byte[] bRegistro, int numLineaFichero)
        {
            int idArticulo = Entero(bRegistro, 5, 6);
            if (idArticulo > 0)
            {
                Register register = new Register();
                register.registerKey = "L2";
                register.Table = "dat_articulo";
                register.numFileLine = numLineaFichero;
                register.listFields = new Register.Field[9];
                register.AddField("Operacion", Register.TipoDato.STRING, Campo(bRegistro, 4, 1));
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                register.AddField("TeclaDirecta", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 11, 3));
                register.AddField("Descripcion", Register.TipoDato.STRING, Campo(bRegistro, 14, 24));
                register.AddField("Descripcion1", Register.TipoDato.STRING, Campo(bRegistro, 38, 24));
                register.AddField("IdSeccion", Register.TipoDato.INTEGER_NO_NULL, SeccionArticulo(Campo(bRegistro, 78, 4)));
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
            int idArticulo = Entero(bRegistro, 5, 6);
            if (idArticulo > 0)
            {
                Register register = new Register();
                register.registerKey = "H2";
                register.Table = "dat_articulo";
                register.numFileLine = numLineaFichero;
                register.listFields = new Register.Field[idSeccion > 0 ? 9 : 8];
                register.AddField("Operacion", Register.TipoDato.STRING, Campo(bRegistro, 4, 1));
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                register.AddField("TeclaDirecta", Register.TipoDato.INTEGER_0_NULL, Campo(bRegistro, 11, 3));
                register.AddField("Descripcion", Register.TipoDato.STRING, Campo(bRegistro, 14, 30));
                register.AddField("Descripcion1", Register.TipoDato.STRING, Campo(bRegistro, 44, 30));
                register.AddField("PrecioConIVA", Register.TipoDato.DECIMAL_PRICE, Campo(bRegistro, 74, 8));
                register.AddField("PrecioOferta", Register.TipoDato.DECIMAL_PRICE, Campo(bRegistro, 82, 8));
                register.AddField("PrecioEstandar", Register.TipoDato.DECIMAL_PRICE, Campo(bRegistro, 90, 8));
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
            for (int i = 0; i < 2; i++)
            {
                int idArticulo = Entero(bRegistro, 4 + (i * 55), 6);
                if (idArticulo > 0)
                {
                    int numLinea;
                    int.TryParse(FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 10 + (i * 55), 1)), out numLinea);
                    numLinea++;
                    Register register = new Register();
                    register.registerKey = "L4";
                    register.Table = "dat_articulo";
                    register.numFileLine = numLineaFichero;
                    register.listFields = new Register.Field[3];
                    register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                    register.AddField("Texto" + numLinea.ToString(), Register.TipoDato.STRING, Campo(bRegistro, 11 + (i * 55), 48));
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
            for (int i = 0; i < 3; i++)
            {
                int idVendedor;
                int.TryParse(FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 4 + (i * 33), 5)), out idVendedor);
                if (idVendedor > 0)
                {
                    Register register = new Register();
                    register.registerKey = "X5";
                    register.Table = "dat_vendedor";
                    register.numFileLine = numLineaFichero;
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
            string sClave = FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 0, 2));
            int idSeccionRegistro = Entero(bRegistro, 4, 2);
            Register register = new Register();
            register.registerKey = sClave;
            register.Table = "dat_seccion";
            register.numFileLine = numLineaFichero;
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
            int idVendedor = Entero(bRegistro, 5, 8);
            if (idVendedor > 0)
            {
                Register register = new Register();
                register.registerKey = "AV";
                register.Table = "dat_vendedor";
                register.numFileLine = numLineaFichero;
                register.listFields = new Register.Field[idGrupoVendedor > 0 ? 6 : 5];
                register.AddField("Operacion", Register.TipoDato.STRING, Campo(bRegistro, 4, 1));
                register.AddField("IdVendedor", Register.TipoDato.INTEGER_NO_NULL, idVendedor);
                register.AddField("MemoriaSerieL", Register.TipoDato.INTEGER, Campo(bRegistro, 13, 2));
                register.AddField("Nombre", Register.TipoDato.STRING, Campo(bRegistro, 26, 26));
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
            int idArticulo = Entero(bRegistro, 4, 6);
            int numLinea = Entero(bRegistro, 10, 3);
            int longitud = Entero(bRegistro, 13, 3);
            if (idArticulo > 0 && numLinea >= 1 && numLinea <= 14)
            {
                string texto = FuncionesGenerales.ConvertirBytesEnCadena(Campo(bRegistro, 16, longitud));
                int separador = texto.IndexOf((char)15);
                Register register = new Register();
                register.registerKey = "NR";
                register.Table = "dat_articulo";
                register.numFileLine = numLineaFichero;
                register.listFields = new Register.Field[4];
                register.AddField("IdArticulo", Register.TipoDato.INTEGER_NO_NULL, idArticulo);
                register.AddField("TextoNutricional" + numLinea + "_1", Register.TipoDato.STRING, separador < 0 ? texto : texto.Substring(0, separador));
                register.AddField("TextoNutricional" + numLinea + "_2", Register.TipoDato.STRING, separador < 0 ? string.Empty : texto.Substring(separador + 1));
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
            if (idConfiguracion > 0)
            {
                Register register = new Register();
                register.registerKey = "Z0";
                register.Table = "dat_configuracion";
                register.numFileLine = numLineaFichero;
                register.listFields = new Register.Field[OPCIONES_Z0.Length + 2];
                register.AddField("IdConfiguracion", Register.TipoDato.INTEGER_NO_NULL, idConfiguracion);
                register.AddField("IdModeloBalanza", Register.TipoDato.INTEGER_NO_NULL, idModelo);
                foreach (KeyValuePair<string, int> opcion in OPCIONES_Z0)
                    register.AddField(opcion.Key, Register.TipoDato.INTEGER_NO_NULL, Campo(bRegistro, opcion.Value, 1));
                lstRegister.Add(register);
            }
        }

        #endregion

        #region Ventas

        /// <summary>
        /// Reads the LY records of a sales file (scale address, code, segment letter at 6, ticket
        /// number at 7, seller 32, total 23 with its sign at 22, two article slots at 44 and 82,
        /// date yyMMddHHmm at 120) into tickets of the chosen shop and scale: one header per ticket
        /// number and one line per filled slot.
        /// </summary>
        public void TratarFicheroVentas(CultureInfo cultura, int idTienda, int idBalanza, string ficheroRegistros, string sRegistrosTratar)
        {
            FuncionesGenerales.FuncionesIdiomas.SetUICulture(cultura);
            lstError = new List<FileError>();
            Encoding codificacion = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage);
            int decimales = FuncionesCom.DatosComunes.NumeroDecimalesImporte;
            int decimalesPeso = FuncionesCom.DatosComunes.NumeroDecimalesPeso;

            // Registros LY agrupados por número de ticket, en el orden del fichero
            List<string> tickets = new List<string>();
            Dictionary<string, List<string>> registrosTicket = new Dictionary<string, List<string>>();
            int numLineaFichero = 0;
            foreach (string linea in File.ReadAllLines(ficheroRegistros, codificacion))
            {
                numLineaFichero++;
                if (linea.Length < 4 || !sRegistrosTratar.Contains(linea.Substring(2, 2)))
                    continue;
                if (linea.Substring(2, 2) != "LY")
                    continue;
                if (linea.Length < 130)
                {
                    AniadirError("LY", numLineaFichero, codificacion.GetBytes(linea), AccesoMensajes.ObtenerTraduccion("FicheroNoValido"));
                    continue;
                }
                string numTicket = linea.Substring(7, 6);
                if (!registrosTicket.ContainsKey(numTicket))
                {
                    tickets.Add(numTicket);
                    registrosTicket.Add(numTicket, new List<string>());
                }
                registrosTicket[numTicket].Add(linea);
            }

            if (oConexion.State != ConnectionState.Open)
                oConexion.Open();
            DataTable dtNombres = EjecutarConsulta("SELECT t.Nombre AS NombreTienda, b.Nombre AS NombreBalanza FROM dat_tienda t LEFT JOIN dat_balanza b ON b.IdEmpresa = t.IdEmpresa AND b.IdTienda = t.IdTienda AND b.IdBalanza = @IdBalanza WHERE t.IdEmpresa = @IdEmpresa AND t.IdTienda = @IdTienda",
                "@IdEmpresa", Globales.IdEmpresa, "@IdTienda", idTienda, "@IdBalanza", idBalanza);
            string nombreTienda = dtNombres.Rows.Count > 0 ? Convert.ToString(dtNombres.Rows[0]["NombreTienda"]) : string.Empty;
            string nombreBalanza = dtNombres.Rows.Count > 0 ? Convert.ToString(dtNombres.Rows[0]["NombreBalanza"]) : string.Empty;
            object maximo = EjecutarConsulta("SELECT MAX(IdTicket) FROM dat_ticket_cabecera WHERE IdEmpresa = @IdEmpresa AND IdTienda = @IdTienda AND IdBalanzaMaestra = @IdBalanza",
                "@IdEmpresa", Globales.IdEmpresa, "@IdTienda", idTienda, "@IdBalanza", idBalanza).Rows[0][0];
            long idTicket = maximo == DBNull.Value ? 0 : Convert.ToInt64(maximo);

            using (IDbTransaction transaccion = oConexion.BeginTransaction())
            {
                foreach (string numTicket in tickets)
                {
                    List<string> registros = registrosTicket[numTicket];
                    string ultimo = registros[registros.Count - 1];
                    idTicket++;
                    int numLineas = 0;
                    foreach (string registro in registros)
                    {
                        for (int slot = 44; slot <= 82; slot += 38)
                        {
                            if (registro.Substring(slot, 38) == new string('0', 38))
                                continue;
                            numLineas++;
                            int idArticulo = int.Parse(registro.Substring(slot, 6));
                            Ejecutar(transaccion, "INSERT INTO dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdTicket, IdLineaTicket, IdArticulo, Descripcion, IdSeccion, Peso, Importe, Precio, IdBalanzaEsclava, Modificado) " +
                                "SELECT @IdEmpresa, @IdTienda, @IdBalanza, @IdTicket, @IdLinea, @IdArticulo, a.Descripcion, a.IdSeccion, @Peso, @Importe, @Precio, @IdBalanza, 1 " +
                                "FROM (SELECT 1) x LEFT JOIN dat_articulo a ON a.IdEmpresa = @IdEmpresa AND a.IdArticulo = @IdArticulo",
                                "@IdEmpresa", Globales.IdEmpresa, "@IdTienda", idTienda, "@IdBalanza", idBalanza, "@IdTicket", idTicket, "@IdLinea", numLineas,
                                "@IdArticulo", idArticulo,
                                "@Peso", Decimal(registro.Substring(slot + 6, 6), decimalesPeso),
                                "@Importe", Decimal(registro.Substring(slot + 13, 9), decimales),
                                "@Precio", Decimal(registro.Substring(slot + 22, 7), decimales));
                        }
                    }
                    int idVendedor;
                    int.TryParse(ultimo.Substring(32, 5), out idVendedor);
                    decimal importeTotal = Decimal(ultimo.Substring(23, 9), decimales);
                    if (ultimo.Substring(22, 1) == "1")
                        importeTotal = -importeTotal;
                    string fecha = ultimo.Substring(120, 10);
                    DateTime dtFecha = new DateTime(2000 + int.Parse(fecha.Substring(0, 2)), int.Parse(fecha.Substring(2, 2)), int.Parse(fecha.Substring(4, 2)), int.Parse(fecha.Substring(6, 2)), int.Parse(fecha.Substring(8, 2)), 0);
                    Ejecutar(transaccion, "INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdTicket, Fecha, IdBalanzaEsclava, IdVendedor, ImporteTotal, NombreBalanzaMaestra, NombreTienda, NumLineas, NumTicket, Tipo, TipoVenta, Modificado, Exportado) " +
                        "VALUES (@IdEmpresa, @IdTienda, @IdBalanza, @IdTicket, @Fecha, @IdBalanza, @IdVendedor, @ImporteTotal, @NombreBalanza, @NombreTienda, @NumLineas, @NumTicket, @Tipo, @TipoVenta, 1, 0)",
                        "@IdEmpresa", Globales.IdEmpresa, "@IdTienda", idTienda, "@IdBalanza", idBalanza, "@IdTicket", idTicket, "@Fecha", dtFecha,
                        "@IdVendedor", idVendedor, "@ImporteTotal", importeTotal, "@NombreBalanza", nombreBalanza, "@NombreTienda", nombreTienda,
                        "@NumLineas", numLineas, "@NumTicket", long.Parse(numTicket), "@Tipo", ultimo.Substring(6, 1) == "E" ? "E" : "T",
                        "@TipoVenta", (ultimo.Substring(6, 1) == "H" || ultimo.Substring(6, 1) == "I" || ultimo.Substring(6, 1) == "O") ? 3 : 2);
                }
                transaccion.Commit();
            }
            MostrarErrores();
        }

        private static decimal Decimal(string cifras, int decimales)
        {
            return long.Parse(cifras) / (decimal)Math.Pow(10, decimales);
        }

        private void Ejecutar(IDbTransaction transaccion, string sql, params object[] parametros)
        {
            using (IDbCommand cmd = oConexion.CreateCommand())
            {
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
