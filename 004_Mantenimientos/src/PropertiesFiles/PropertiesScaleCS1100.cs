/*
 * Holds the editable settings of one CS1100 scale for a property grid. The values come either from
 * the scale's button or from explicit values. The name and IP setters accept only values that pass
 * StringFormatConverter. The IP setter also queries dat_balanza and moves the last octet up until
 * no other stored scale has that address. The model is kept as the id object from
 * ModBalanzaTradicional and shown by name. A subclass shows the basic fields read-only and reuses
 * the same setters.
 */
using System;
using GarbeLor;
using Mantenimientos.PropertiesFiles.Types;
using System.Data;
using Mantenimientos.Design;
using SolmeZo;

namespace Mantenimientos.PropertiesFiles
{
    class PropertiesScaleCS1100 : GlobalizedObject
    {

        #region --------------------------------------- Constructores -----------------------------------------
        /// <summary>
        /// Shared validators and converters: the name and IP setters check formats with
        /// strConverter, and ModeloBalanza maps between names and ids with modBalanzaTradicional.
        /// </summary>
        Types.StringFormatConverter strConverter = new Mantenimientos.PropertiesFiles.Types.StringFormatConverter();
        Types.ModBalanzaTradicional modBalanzaTradicional = new Mantenimientos.PropertiesFiles.Types.ModBalanzaTradicional();
        Types.ModeloDisplay modDisplay = new Mantenimientos.PropertiesFiles.Types.ModeloDisplay();

        /// <summary>
        /// Copies the values from the scale button through the property setters. A name or address
        /// that fails the format check leaves that field null, and the address may come out with a
        /// higher last octet if another scale already uses it.
        /// </summary>
        public PropertiesScaleCS1100(Controls.MyButtonScale controlOrigen)
        {
            this.IdTienda = controlOrigen.IdTienda;
            this.IdBalanza = controlOrigen.IdBalanza;
            this.NombreBalanza = controlOrigen.Nombre;
            this.DireccionIp = controlOrigen.DireccionIp;
            this.Puerto = controlOrigen.PuertoMySQL;
            this.ModeloBalanza = this.modBalanzaTradicional.DevolverStringNombre(controlOrigen.ModeloBalanzaTradicional);
            this.ListaSecciones = controlOrigen.ListaSecciones;
        }


        /// <summary>
        /// Used when the values come from the caller. The IP still passes through the duplicate
        /// check, and the model is always set to id 60, whatever the caller holds.
        /// </summary>
        public PropertiesScaleCS1100(int idTienda, int idBalanza, string nombre, string direccionIp, string puertoMySQL)
        {
            this.IdTienda = idTienda;
            this.IdBalanza = idBalanza;
            this.NombreBalanza = nombre;
            this.DireccionIp = direccionIp;
            this.Puerto = puertoMySQL;
            //Dato obligatorio. Fijo.
            this.ModeloBalanza = this.modBalanzaTradicional.DevolverStringNombre(60);
        }
        #endregion

        Types.Configuraciones configuraciones;
        Types.Publicidades publicidades;

        public int IdTienda;
        public int IdBalanza;
        string _nombre;
        string _direccionIp;
        string _puerto;
        /// <summary>
        /// Id object returned by ModBalanzaTradicional.DevolverObjetoNombre, or null. The
        /// ModeloBalanza getter casts it straight to int.
        /// </summary>
        public Object _modelo;
        Object _tipoDisplay;
        public Object _idconfiguracion;
        FrmAsociacionSecciones.SeccionesArticulos _listaSecciones;
        

        #region ------------------------------------------ Propiedades ----------------------------------------

        [GlobalizedProperty("nombre", Description = "nombreIdentificativo")]
        [System.ComponentModel.Category("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public virtual String NombreBalanza
        {
            get { return this._nombre; }
            set
            {
                // A value that fails the Nombre format is dropped without a message, so the grid
                // keeps showing the previous name.
                if (this.strConverter.IsValidFormat(value, StringFormatConverter.FormatoPropiedades.Nombre))
                {
                    this._nombre = value;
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
                if (this.strConverter.IsValidFormat(value, StringFormatConverter.FormatoPropiedades.DireccionIp))
                {
                    while (DatosDeComunicacionRepetidos(value))
                    {
                        string[] trozos = value.Split('.');
                        int nums = 0;
                        Int32.TryParse(trozos[3], out nums);
                        nums++;
                        trozos[3] = nums.ToString();
                        value = trozos[0] + "." + trozos[1] + "." + trozos[2] + "." + trozos[3];
                    }
                    // Runs the check one more time on the final address before storing it. An
                    // address that fails the format check is never stored.
                    if (!DatosDeComunicacionRepetidos(value) && this.strConverter.IsValidFormat(value, StringFormatConverter.FormatoPropiedades.DireccionIp))
                    {
                        this._direccionIp = value;
                    }
                }
            }
        }

        [GlobalizedProperty("Port", Description = "Port")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public virtual String Puerto
        {
            get { return this._puerto; }
            set { this._puerto = value; }
        }

        [GlobalizedProperty("modelo", Description = "modeloBalanza")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(Types.ModBalanzaTradicional))]
        public virtual String ModeloBalanza
        {
            get
            {
                // Null means no model has been chosen. In that case the grid shows an empty value
                // instead of calling the converter.
                if (this._modelo != null)
                {
                    return modBalanzaTradicional.DevolverStringNombre((int)this._modelo);
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    // The grid hands over the model's display name, and only the id found for that
                    // name is kept.
                    Object idnuevo = modBalanzaTradicional.DevolverObjetoNombre(value.ToString());
                    this._modelo = idnuevo;
                }
                else
                {
                    this._modelo = null;
                }
            }
        }
        #endregion


        #region -------------------------------- Métodos privados -----------------------------------
        /// <summary>
        /// Comprueba si los datos de comunicaciones Dir_IP son repetidos
        /// </summary>
        private bool DatosDeComunicacionRepetidos(string ip)
        {
            // Returns true as soon as an active row belonging to another scale has exactly this
            // address. Rows whose Operacion is 'B' are left out, and rows from every shop are
            // searched.
            bool error = false;

            string mytblQuery = "SELECT IdBalanza, IdTienda, Dir_IP from dat_balanza where Operacion <> 'B';";
            DataSet myDataSet = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, mytblQuery);

            foreach (DataRow drow in myDataSet.Tables[0].Rows)
            {
                //Si idBalanza o idTienda son distintos , es que es otra balanza.
                if ((Convert.ToInt16(Convert.ToString(drow["IdBalanza"])) != this.IdBalanza || Convert.ToInt16(Convert.ToString(drow["IdTienda"])) != this.IdTienda) && Convert.ToString(drow["Dir_IP"]).Equals(ip))
                {
                    error = true;
                    break;
                }
            }
            return error;
        }
        #endregion


        [GlobalizedProperty("dat_articulo_Titulo", Description = "dat_articulo_Titulo")]
        [MyCategory("Grupos")]
        [System.ComponentModel.Editor(typeof(Types.Secciones), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Types.SeccionesArticulosConverter))]
        public virtual FrmAsociacionSecciones.SeccionesArticulos ListaSecciones
        {
            get { return this._listaSecciones; }
            set { this._listaSecciones = value; }
        }


    }

    /// <summary>
    /// The same data with name, address, port and model marked ReadOnly for the property grid. Each
    /// override only forwards to the base, so code can still set the values. ListaSecciones is not
    /// overridden and keeps the base attributes.
    /// </summary>
    class PropertiesScaleCS1100AllReadOnly : PropertiesScaleCS1100
    {
        public PropertiesScaleCS1100AllReadOnly(Controls.MyButtonScale controlOrigen) : base(controlOrigen) { }

        #region ------------------------------------------ Propiedades ----------------------------------------

        [System.ComponentModel.ReadOnly(true)]
        [GlobalizedProperty("nombre", Description = "nombreIdentificativo")]
        [System.ComponentModel.Category("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public override String NombreBalanza
        {
            get { return base.NombreBalanza; }
            set { base.NombreBalanza = value; }
        }

        [System.ComponentModel.ReadOnly(true)]
        [GlobalizedProperty("dirIP", Description = "dirIPBalanza")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public override String DireccionIp
        {
            get { return base.DireccionIp; }
            set { base.DireccionIp = value; }
        }

        /// <summary>
        /// Same port value as the base, but labelled with the "puertoRX" text keys instead of
        /// "Port".
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [GlobalizedProperty("puertoRX", Description = "puertoRXBalanza")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public override String Puerto
        {
            get { return base.Puerto; }
            set { base.Puerto = value; }
        }

        [System.ComponentModel.ReadOnly(true)]
        [GlobalizedProperty("modelo", Description = "modeloBalanza")]
        [MyCategory("DatosBasicos")]
        [System.ComponentModel.TypeConverter(typeof(Types.ModBalanzaTradicional))]
        public override String ModeloBalanza
        {
            get { return base.ModeloBalanza; }
            set { base.ModeloBalanza = value; }
        }

        #endregion
    }
}
