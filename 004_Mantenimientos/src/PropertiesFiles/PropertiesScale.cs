/*
 * Holds the settings of one scale for a property grid: basic data, display, colour, flags, weight
 * decimals and the group lists. One constructor copies an existing scale button. The other reads
 * the stored dat_balanza row and applies a new model to it. Setters check formats and query
 * dat_balanza for a scale that already has the same IP and Tx port. When a check fails they show a
 * message and keep the old value. Changing the model rebuilds the configuration and advertising
 * lookups and may force a different display type. Changing the display rebuilds the advertising
 * lookup again. IdConfiguracion and IdPublicidad depend on those lookups existing.
 */
using System;
using System.Collections.Generic;
using GarbeLor;
using Mantenimientos.PropertiesFiles.Types;
using System.Data;
using Mantenimientos.Design;
using SolmeZo;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mantenimientos.PropertiesFiles
{
    class PropertiesScale : SolmeZo.GlobalizedObject
    {

        #region --------------------------------------- Constructores -----------------------------------------
        Types.StringFormatConverter strConverter = new Mantenimientos.PropertiesFiles.Types.StringFormatConverter();
        Types.ModBalanzaTradicional modBalanzaTradicional = new Mantenimientos.PropertiesFiles.Types.ModBalanzaTradicional();
        PropertiesFiles.Types.NoSi modNoSi = new Types.NoSi();
        PropertiesFiles.Types.ModeloDisplay modDisplay = new Types.ModeloDisplay();
        PropertiesFiles.Types.ImgLayout imgLayout = new Types.ImgLayout();
        Mantenimientos.PropertiesFiles.Types.Macros macros = new Mantenimientos.PropertiesFiles.Types.Macros();
        Mantenimientos.PropertiesFiles.Types.DecimalesPeso decimalesPeso = new Mantenimientos.PropertiesFiles.Types.DecimalesPeso();
        /// <summary>
        /// Master addresses that count as taken. The master-address setter compares against this
        /// list. The list is empty while the constructors run, so no address is rejected as
        /// occupied during construction.
        /// </summary>
        public ArrayList aDireccionMaestraOcupada = new ArrayList();

        public List<string> lstBalanzas = new List<string>();
        /// <summary>
        /// Ticket formats as edited by the Formatos editor. It starts empty and is replaced as a
        /// whole by FormatosTicket.
        /// </summary>
        Hashtable _formatosTicket = new Hashtable();

        /// <summary>
        /// Constructor para modificacion
        /// </summary>
        /// <param name="controlOrigen">Botón de la balanza de origen</param>
        public PropertiesScale(Controls.MyButtonScale controlOrigen)
        {
            this.IdTienda = controlOrigen.IdTienda;
            this.IdBalanza = controlOrigen.IdBalanza;
            this.NombreBalanza = controlOrigen.Nombre;
            this.DireccionMaestra = controlOrigen.DireccionMaestra;
            this.DireccionIp = controlOrigen.DireccionIp;
            this.PuertoRx = controlOrigen.PuertoRx;
            this.PuertoTx = controlOrigen.PuertoTx;
            this.ModeloBalanzaTradicional = this.modBalanzaTradicional.DevolverStringNombre(controlOrigen.ModeloBalanzaTradicional);
            this.modDisplay = new Types.ModeloDisplay();
            // The configuration, advertising and macro-group ids go straight into the fields.
            // Their setters would translate a name through lookups that may not exist yet.
            this._idconfiguracion = controlOrigen.IdConfiguracion;
            this._idpublicidad = controlOrigen.IdPublicidad;
            this._idGrupoMacros = controlOrigen.IdGrupoMacros;
            this.ModelosDisplay = this.modDisplay.DevolverStringNombre(controlOrigen.ModelosDisplay);
            this.BackColor = controlOrigen.BackColor;
            // Each button flag is turned into 0 or 1 and then into the Yes/No text of NoSi. The
            // property stores that text.
            this.ListarFinDeDia = modNoSi.DevolverStringNombre( Convert.ToInt16(controlOrigen.ListarFinDeDia));
            this.ImportarClientes = modNoSi.DevolverStringNombre(Convert.ToInt16(controlOrigen.ImportarClientes));
            this.DecimalesPeso = decimalesPeso.DevolverStringDecimal(controlOrigen.DecimalesPeso);
            this.ListaSecciones = controlOrigen.ListaSecciones;
            this.GruposVendedores = controlOrigen.GruposVendedores;
            this.FormatosTicket = controlOrigen.ListaFormatos;
        }

        /// <summary>
        /// Constructor para añadir
        /// </summary>
        /// <param name="idTienda">Id de la tienda</param>
        /// <param name="idBalanza">Id de la balanza</param>
        /// <param name="nombre">Nombre identificativo de la balanza</param>
        /// <param name="direccionIp">Direccion IP de la balanza</param>
        public PropertiesScale(int idTienda, int idBalanza, string nombre, string direccionIp, int nuevoModelo)
        {
            this.IdTienda = idTienda;
            this.IdBalanza = idBalanza;
            this.NombreBalanza = nombre;
            this.DireccionIp = direccionIp;

            string mytblQuery = "SELECT * FROM dat_balanza where IdEmpresa = " + Globales.IdEmpresa + " AND IdTienda = " + idTienda + " AND IdBalanza = " + idBalanza + ";";
            DataSet myDataSet = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, mytblQuery);

            DataRow drow = myDataSet.Tables[0].Rows[0];
            this.DireccionMaestra = drow["DireccionLogica"].ToString();

            this.PuertoRx = drow["PuertoRecepcion_Rx"].ToString();
            this.PuertoTx = drow["PuertoEnvio_Tx"].ToString();

            this.ModeloBalanzaTradicional = this.modBalanzaTradicional.DevolverStringNombre(nuevoModelo);
            this.modDisplay = new Types.ModeloDisplay();
            this._idconfiguracion = drow["IdConfiguracion"].ToString();
            this._idpublicidad = drow["IdPublicidad"].ToString();
            this._idGrupoMacros = drow["IdGrupoMacros"].ToString();
            // TipoDisplay is unboxed straight to int, so the column must come back as an int.
            this.ModelosDisplay = this.modDisplay.DevolverStringNombre((int)drow["TipoDisplay"]);
            // The model is applied again now that a display is set, so it can replace a display it does not take.
            this.ModeloBalanzaTradicional = this.modBalanzaTradicional.DevolverStringNombre(nuevoModelo);
            // The colour is stored by name. Color.FromName turns a name it does not know into a
            // colour that is not a known colour and has zero ARGB.
            this.BackColor = System.Drawing.Color.FromName(drow["ColorFondo"].ToString());
            this.ListarFinDeDia = modNoSi.DevolverStringNombre(Convert.ToInt16(drow["ListadoFinDeDia"].ToString()));
            this.ImportarClientes = modNoSi.DevolverStringNombre(Convert.ToInt16(drow["ImportarClientes"].ToString()));
            this.DecimalesPeso = decimalesPeso.DevolverStringDecimal(Convert.ToInt32(drow["DecimalesPeso"].ToString()));
        }
        #endregion

        static FuncionesComunes cFuncionesCom = new FuncionesComunes();

        #region ---------- CAMPOS ----------

        public int IdTienda;
        public int IdBalanza;
        string _nombre;
        string _direccionMaestra;
        string _direccionIp;
        string _puertoTx;
        string _puertoRx;
        public Object _modeloBalanzaTradicional;
        public Object _tipoDisplay;
        int _decimalesPeso;
        System.Drawing.Color _backColor;
        public Object _idconfiguracion;
        FrmAsociacionSecciones.SeccionesArticulos _listaSecciones;
        FrmAsociacionGruposVendedores.GruposVendedores _gruposVendedores;
        public Object _idpublicidad;
        public Object _idGrupoMacros;

        /// <summary>
        /// Hold the Yes/No text produced by NoSi, not a bool.
        /// </summary>
        object listarFinDeDia;
        object importarClientes;

        #endregion

        #region ---------- PROPIEDADES ----------

        /// <summary>
        /// Número de decimales para el peso.
        /// </summary>
        [Browsable(false)]
        public int numeroDecimalesPeso
        {
            get { return this._decimalesPeso; }
            set { this._decimalesPeso = value; }
        }

        #endregion 

        #region ------------------------------------------ Propiedades ----------------------------------------

        [GlobalizedProperty("nombre", Description = "nombreIdentificativo")]
        [System.ComponentModel.Category("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public virtual String NombreBalanza
        {
            get { return this._nombre; }
            set
            {
                if (this.strConverter.IsValidFormat(value, StringFormatConverter.FormatoPropiedades.Nombre))
                {
                    this._nombre = value;
                }
            }
        }

        [GlobalizedProperty("dirMaestra", Description = "dirMaestraDeBalanza")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(Types.StringFormatConverter))]
        public virtual String DireccionMaestra
        {
            get { return this._direccionMaestra; }
            set
            {
                // The value is accepted only if it passes the DireccionMaestra format and is not
                // in aDireccionMaestraOcupada. It is then stored through FormateaNumero(...,2),
                // the same form the occupied check compares against.
                if (this.strConverter.IsValidFormat(value, StringFormatConverter.FormatoPropiedades.DireccionMaestra) 
                    && !EsDireccionMaestraOcupada(value))
                {
                    this._direccionMaestra = SolmeZo.FuncionesComunes.FormateaNumero(Convert.ToInt32(value), 2);
                }
            }
        }

        [GlobalizedProperty("dirIP", Description = "dirIPBalanza")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public virtual String DireccionIp
        {
            get { return this._direccionIp; }
            set
            {
                // Checks the new IP together with the current Tx port. When PuertoTx is still
                // null, no stored row can match, because Convert.ToString never gives null for a
                // row value.
                if (this.strConverter.IsValidFormat(value, StringFormatConverter.FormatoPropiedades.DireccionIp) 
                        && !DatosDeComunicacionRepetidos(value, this.PuertoTx, this.PuertoRx))
                {
                    this._direccionIp = value;
                }
            }
        }

        [GlobalizedProperty("puertoTx", Description = "puertoTxBalanza")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public virtual String PuertoTx
        {
            get { return this._puertoTx; }
            set
            {
                // Checks the current IP together with the new Tx port. On a match the helper shows
                // a message and the old port is kept.
                if (this.strConverter.IsValidFormat(value, StringFormatConverter.FormatoPropiedades.Puerto) 
                    && !DatosDeComunicacionRepetidos(this.DireccionIp, value, this.PuertoRx))
                {
                    this._puertoTx = value;
                }
            }
        }

        [GlobalizedProperty("puertoRX", Description = "puertoRXBalanza")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public virtual String PuertoRx
        {
            get { return this._puertoRx; }
            set
            {
                // The helper compares only the IP and Tx port. Here it checks the current IP and
                // Tx pair, whatever the new Rx value is.
                if (this.strConverter.IsValidFormat(value, StringFormatConverter.FormatoPropiedades.Puerto)
                    && !DatosDeComunicacionRepetidos(this.DireccionIp, this.PuertoTx, value))
                {
                    this._puertoRx = value;
                }
            }
        }

        [GlobalizedProperty("modelo", Description = "modeloBalanza")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(Types.ModBalanzaTradicional))]
        public virtual String ModeloBalanzaTradicional
        {
            get {
                if (this._modeloBalanzaTradicional != null)
                {
                    return modBalanzaTradicional.DevolverStringNombre((int)this._modeloBalanzaTradicional);
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    // The grid passes the model's name, and only the id found for that name is
                    // kept.
                    Object idnuevo = modBalanzaTradicional.DevolverObjetoNombre(value.ToString());
                    if (this._modeloBalanzaTradicional != idnuevo)
                    {
                        // With a graphic display, the advertising list is rebuilt for the new
                        // model before the model is stored.
                        if (Convert.ToInt16(this._tipoDisplay) == Convert.ToInt16(Saco.TDisplay.Grafico))
                            this.publicidades = new Types.Publicidades(Convert.ToInt32(idnuevo), Convert.ToInt32(this._tipoDisplay));
                    }
                    this._modeloBalanzaTradicional = idnuevo;

                    // The configuration lookup always follows the model. IdConfiguracion needs it,
                    // so that property only works once a model has been set.
                    this.configuraciones = new Types.Configuraciones(Convert.ToInt32(this._modeloBalanzaTradicional));
                    
                    // This assignment is static, so the model read by every ModeloDisplay
                    // converter changes, not only this object's.
                    Types.ModeloDisplay.ModeloBalanza = Convert.ToInt32(this._modeloBalanzaTradicional);
                    // The three blocks below replace a display type that the chosen model does not
                    // take. They go through ModelosDisplay, which also rebuilds the advertising
                    // list for the new model and display. For example, L_8xx with TFT7 is switched
                    // to the graphic display.
                    if (Convert.ToInt16(this._modeloBalanzaTradicional) == Convert.ToInt16(Saco.ModeloBalanzaTradicional.L_8xx))
                    {
                        if (Convert.ToInt16(this._tipoDisplay) == Convert.ToInt16(Saco.TDisplay.TFT7) ||
                           Convert.ToInt16(this._tipoDisplay) == Convert.ToInt16(Saco.TDisplay.TFT12) ||
                           Convert.ToInt16(this._tipoDisplay) == Convert.ToInt16(Saco.TDisplay.TFT15))
                        {
                            this.ModelosDisplay = GarbeLor.AccesoMensajes.ObtenerTraduccion("grafico");
                        }
                    }

                    if (Convert.ToInt16(this._modeloBalanzaTradicional) == Convert.ToInt16(Saco.ModeloBalanzaTradicional.H_52x))
                    {
                        if (Convert.ToInt16(this._tipoDisplay) == Convert.ToInt16(Saco.TDisplay.TFT12) ||
                           Convert.ToInt16(this._tipoDisplay) == Convert.ToInt16(Saco.TDisplay.TFT15))
                        {
                            this.ModelosDisplay = GarbeLor.AccesoMensajes.ObtenerTraduccion("tft7");
                        }
                    }

                    if (Convert.ToInt16(this._modeloBalanzaTradicional) == Convert.ToInt16(Saco.ModeloBalanzaTradicional.D_9xx))
                    {
                        if (Convert.ToInt16(this._tipoDisplay) == Convert.ToInt16(Saco.TDisplay.Alfanumerico) ||
                            Convert.ToInt16(this._tipoDisplay) == Convert.ToInt16(Saco.TDisplay.Grafico))
                        {
                            this.ModelosDisplay  = GarbeLor.AccesoMensajes.ObtenerTraduccion("tft12");
                        }
                    }

                }
                else
                {
                    // Clearing the model leaves configuraciones and publicidades as they were.
                    this._modeloBalanzaTradicional = null;
                }
            }
        }

        [GlobalizedProperty("display", Description = "tipoDisplay")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(Types.ModeloDisplay))]
        public virtual String ModelosDisplay
        {
            get
            {
                if (this._tipoDisplay != null)
                {
                    return modDisplay.DevolverStringNombre((int)this._tipoDisplay);
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    // The display is stored as the id found for the chosen name. The advertising
                    // list is rebuilt every time, and a null model counts as 0.
                    this._tipoDisplay = modDisplay.DevolverObjetoNombre(value.ToString());
                    this.publicidades = new Types.Publicidades(Convert.ToInt32(this._modeloBalanzaTradicional), Convert.ToInt32(this._tipoDisplay));
                }
                else
                {
                    this._tipoDisplay = null;
                }
            }
        }

        [GlobalizedProperty("color", Description = "56")]
        [MyCategory("DatosBasicos")]
        public virtual System.Drawing.Color BackColor
        {
            get { return this._backColor; }
            set { this._backColor = value; }
        }

        [GlobalizedProperty("ListarFinDeDia", Description = "ListarFinDeDia")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(Types.NoSi))]
        public virtual Object ListarFinDeDia
        {
            get { return this.listarFinDeDia; }
            set { this.listarFinDeDia = value; }
        }

        [GlobalizedProperty("ImportarClientes", Description = "ImportarClientes")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(Types.NoSi))]
        public virtual Object ImportarClientes
        {
            get { return this.importarClientes; }
            set { this.importarClientes = value; }
        }

        [GlobalizedProperty("DecimalesPesoBalanza", Description = "DecimalesPeso")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(Types.DecimalesPeso))]
        public virtual String DecimalesPeso
        {
            // The grid sees the text form of the decimals. The setter stores the id that
            // DecimalesPeso returns for that text.
            get { return this.decimalesPeso.DevolverStringDecimal(this._decimalesPeso); }
            set { this._decimalesPeso = this.decimalesPeso.DevolverIdDecimal(value); }
        }

        #endregion

        #region -------------------------------- Métodos privados -----------------------------------

        /// <summary>
        /// Comprueba si la direccion maestra ya ha sido creada
        /// </summary>
        private bool EsDireccionMaestraOcupada(String direccionMaestra)
        {
            // Compares the given address, formatted as in the setter, with each entry as a string.
            // It stops at the first hit and shows a warning, so a rejected value always tells the
            // user why.
            bool ocupada = false;
            for (int i = 0; i < this.aDireccionMaestraOcupada.Count; i++)
            {
                if (this.aDireccionMaestraOcupada[i].ToString() == SolmeZo.FuncionesComunes.FormateaNumero(Convert.ToInt32(direccionMaestra), 2).ToString())
                {
                    ocupada = true;
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("direccionMaestraOcupada"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                }
            }
            return ocupada;
        }


        /// <summary>
        /// Comprueba si los datos de comunicaciones Dir_IP, PuertoEnvioTx y PuertoRecepcionRx son repetidos
        /// </summary>
        private bool DatosDeComunicacionRepetidos(string ip, string tx, string rx)
        {
            // Returns true at the first active row from another scale with the same IP and Tx
            // port, in any shop, and shows one warning for it. The Rx port is not compared. Rows
            // whose Operacion is 'B' are skipped.
            bool error = false;

            string mytblQuery = "SELECT IdBalanza, IdTienda, Dir_IP, PuertoEnvio_Tx FROM dat_balanza WHERE Operacion <> 'B'";
            DataSet myDataSet = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, mytblQuery);

            foreach (DataRow drow in myDataSet.Tables[0].Rows)
            {
                //Si idBalanza o idTienda son distintos , es que es otra balanza.
                if ((Convert.ToInt16(Convert.ToString(drow["IdBalanza"])) != this.IdBalanza ||
                     Convert.ToInt16(Convert.ToString(drow["IdTienda"])) != this.IdTienda) && 
                    Convert.ToString(drow["Dir_IP"]).Equals(ip) &&
                    Convert.ToString(drow["PuertoEnvio_Tx"]).Equals(tx))
                {
                    error = true;
                    String multietienda = "";
                    // If the row belongs to another shop, an extra line is added. A second line is
                    // added when the "DFS_MTT" licence check passes.
                    if (Convert.ToInt16(Convert.ToString(drow["IdTienda"])) != this.IdTienda)
                    {
                        multietienda = AccesoMensajes.ObtenerTraduccion("ErrorDatosCom3") + "\r\n";
                    }
                    if (FuncionesGenerales.EstadoLicencia("DFS_MTT", false))
                    {
                        multietienda += AccesoMensajes.ObtenerTraduccion("ErrorDatosCom2");
                    }

                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion(AccesoMensajes.ObtenerTraduccion("ErrorDatosCom1") + "\r\n" + multietienda),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                }
            }
            return error;
        }
        #endregion

        /// <summary>
        /// Both stay null until the model setter or the ModelosDisplay setter builds them. Until
        /// then the IdConfiguracion and IdPublicidad getters have no lookup to read from.
        /// </summary>
        Types.Configuraciones configuraciones;
        Types.Publicidades publicidades;

        #region ------------------------- Tab Grupos -------------------------

        
        [GlobalizedProperty("dat_articulo_Titulo", Description = "dat_articulo_Titulo")]
        [MyCategory("Grupos")]
        [System.ComponentModel.Editor(typeof(Types.Secciones), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Types.SeccionesArticulosConverter))]
        public virtual FrmAsociacionSecciones.SeccionesArticulos ListaSecciones
        {
            get { return this._listaSecciones; }
            set { this._listaSecciones = value; }
        }

        [GlobalizedProperty("ListaGruposVendedores", Description = "ListaGruposVendedores")]
        [MyCategory("Grupos")]
        [System.ComponentModel.Editor(typeof(Types.GruposVendedores), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Types.GruposVendedoresConverter))]
        public virtual FrmAsociacionGruposVendedores.GruposVendedores GruposVendedores
        {
            get { return this._gruposVendedores; }
            set { this._gruposVendedores = value; }
        }
        
        [GlobalizedProperty("IdConfiguracion", Description = "moIdConfiguraciondeloBalanza")]
        [MyCategory("Grupos")]
        [System.ComponentModel.TypeConverter(typeof(Types.Configuraciones))]
        public virtual Object IdConfiguracion
        {
            get
            {
                // Shows the name of the stored id through the lookup built for the current model.
                return this.configuraciones.GetNombre(this._idconfiguracion);
            }
            set
            {
                if (value != null)
                {
                    // A name that is not found yields null or DBNull, and both clear the stored
                    // configuration.
                    Object idnuevo = this.configuraciones.GetId(Convert.ToString(value));
                    if (idnuevo != null && idnuevo != DBNull.Value)
                    {
                        this._idconfiguracion = System.Convert.ToInt32(idnuevo);
                    }
                    else
                    {
                        this._idconfiguracion = null;
                    }
                }
                else
                {
                    this._idconfiguracion = null;
                }
            }
        }


        [GlobalizedProperty("IdPublicidad", Description = "IdPublicidad")]
        [MyCategory("Grupos")]
        [System.ComponentModel.TypeConverter(typeof(Types.Publicidades))]
        public virtual Object IdPublicidad
        {
            get
            {
                // The advertising lookup depends on both model and display, so it is the most
                // recently rebuilt list that gives the name.
                return this.publicidades.GetNombre(this._idpublicidad);
            }
            set
            {
                if (value != null)
                {
                    // Follows the same rule as IdConfiguracion: an unknown name clears the stored
                    // id.
                    Object idnuevo = this.publicidades.GetId(Convert.ToString(value));
                    if (idnuevo != null && idnuevo != DBNull.Value)
                    {
                        this._idpublicidad = System.Convert.ToInt32(idnuevo);
                    }
                    else
                    {
                        this._idpublicidad = null;
                    }
                }
                else
                {
                    this._idpublicidad = null;
                }
            }
        }
        
        
        [GlobalizedProperty("FormatosTicket", Description = "FormatosTicket")]
        [MyCategory("Grupos")]
        [System.ComponentModel.Editor(typeof(Types.Formatos), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual Hashtable FormatosTicket
        {
            get { return this._formatosTicket; }
            set { this._formatosTicket = value; }
        }
        
        [GlobalizedProperty("IdGrupoMacros", Description = "IdGrupoMacros")]
        [MyCategory("Grupos")]
        [System.ComponentModel.TypeConverter(typeof(Types.Macros))]
        public virtual Object IdGrupoMacros
        {
            get { return this.macros.GetNombre(this._idGrupoMacros); }
            set
            {
                if (value != null)
                {
                    // A non-null value is ignored when no model is set or the model id is 1, so
                    // the previous group stays. A name with no id clears the group.
                    if (this._modeloBalanzaTradicional != null && Convert.ToInt32(this._modeloBalanzaTradicional) != (int)Saco.ModeloBalanzaTradicional.L_8xx)
                    {
                        Object idnuevo = this.macros.GetId(Convert.ToString(value));
                        if (idnuevo != null)
                        {
                            this._idGrupoMacros = System.Convert.ToInt32(idnuevo);
                        }
                        else
                        {
                            this._idGrupoMacros = null;
                        }
                    }
                }
                else
                {
                    this._idGrupoMacros = null;
                }
            }
        }
        #endregion

    }
}
