/*
 * Describes one scheduled task and its outcome. The constructors sort a numeric action code by
 * range into a normal action, a listing or a backup. That choice decides which field ToString
 * reads for the translated caption. While the task runs, the Ejecutada, Finalizada and Cancelada
 * flags and the per-scale result lists are filled in from outside, and EstadoAccion reads them to
 * choose the bar colour and icon. The EstadoAccion control itself is stored here, so the panel can
 * reuse it on each refresh.
 */
using System;
using System.Collections.Generic;
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;
using System.Windows.Forms;
using GarbeLor;
using SolmeZo;

namespace SchedulerComs
{
    /// <summary>
    /// Clase del tipo Accion que identifica una acción de programación.
    /// </summary>
    public class Accion
    {
        #region Enumeraciones
        /// <summary>
        /// Clase enumeradora. Identifica los tipos de acción de programación.
        /// </summary>
        public enum ACCIONES { ENVIO_MODIFICACIONES = 1, RECOGIDA_VENTAS = 2, FIN_DE_DIA = 3, INICIALIZACION = 4};

        /// <summary>
        /// Clase enumeradora. Identifica las acciones de Backup.
        /// </summary>
        public enum ACCIONESBACKUP { Manual = 0, BACKUP = 20 + 1};

     
        /// <summary>
        /// Clase enumeradora. Identifica las acciones de listados.
        /// </summary>
        public enum ACCIONESLISTADOS { Manual = 0, 
            /// <summary>
            /// Listing codes run from 11 to 17, between the normal actions (1 to 4) and backup
            /// (21). nuevaAccion tells the kinds apart by these ranges, so new members must stay
            /// inside their own range.
            /// </summary>
            FRMLISTADODETALLETICKETS = 10 + 1, 
            FRMLISTADOPERSONALIZADO = 10 + 2,             
            FRMLISTADOFORMASPAGO = 10 + 3, 
            FRMLISTADOARTICULOSPORBALANZA = 10 + 4,
            FRMVENTASPORARTICULO = 10 + 5, 
            FRMVENTASPORVENDEDOR = 10 + 6,
            FRMLISTADOARTICULOSPORBALANZABAARIA = 10 +7
        };

        /// <summary>
        /// Clase enumeradora que identifica la Clasificiación de las accioness.
        /// </summary>
        public enum TIPOACCIONES { MANUALES = 0, ACCIONES = 1, ACCIONESLISTADOS = 2, BACKUP = 3 };
        #endregion Enumeraciones


        #region Atributos
        /// <summary>
        /// Estado que almacenara la información sobre la ejecución e la programación.
        /// </summary>
        private EstadoAccion estadoAccion;

        /// <summary>
        /// Position of the action in the schedule. It is 0 when the value given could not be
        /// parsed.
        /// </summary>
        private int orden;

        /// <summary>
        /// Set only by nuevaAccion. The parameterless constructor leaves MANUALES, the enum's zero
        /// value.
        /// </summary>
        private TIPOACCIONES tipoAccion;

        /// <summary>
        /// Only the field among accion, accionList and accionBackUp that matches tipoAccion is set.
        /// The other two keep 0, which no case in ToString handles, so they add no text.
        /// </summary>
        private Accion.ACCIONES accion;

        private ACCIONESLISTADOS accionList;

        private ACCIONESBACKUP accionBackUp;

        #region Atributos pruebaProcesos

        /// <summary>
        /// Scales sorted by how the communication ended for them. All five lists start empty in
        /// every constructor, and HayErrores reads three of them.
        /// </summary>
        private List<Balanza> lstCorrectas;

        private List<Balanza> lstReintentar;

        private List<Balanza> lstCanceladas;

        private List<Balanza> lstErroneas;

        private List<Balanza> lstSinConexion;
        
        private Comunicador.Estado estado;
        #endregion Atributos pruebaProcesos


        /// <summary>
        /// Flags read by EstadoAccion: Ejecutada means started, Finalizada means ended, and
        /// Cancelada means ended by a cancel. ListActions.Inicializar clears all three.
        /// </summary>
        private bool ejecutada = false;

        private bool cancelada = false;

        private bool finalizada = false;

        
        
        /// <summary>
        /// Filter and file path are set only by the constructors and are empty unless given.
        /// </summary>
        private string filtro = string.Empty;

        private string ruta = string.Empty;
        #endregion Atributos

        #region Propiedades

        /// <summary>
        /// Propiedad de lectura que devuelve el orden de la acción.
        /// </summary>
        public int Orden
        {
            get { return orden; }
        }

        /// <summary>
        /// Propiedad de lectura que devuelve A que tipo de acción esta asociada.
        /// </summary>
        public TIPOACCIONES TipoAccion
        {
            get { return tipoAccion; }
        }

        /// <summary>
        /// For listings and backups this stays 0. ListActions compares and marks entries by this
        /// value.
        /// </summary>
        public Accion.ACCIONES Action
        {
            get { return accion; }
            set { accion = value; }
        }

        public ACCIONESLISTADOS ActionList
        {
            get { return accionList; }
            set { accionList = value; }
        }

        public ACCIONESBACKUP ActionBackUp
        {
            get { return accionBackUp; }
            set { accionBackUp = value; }
        }


        #region propiedadesPruebas Procesos
        public List<Balanza> LstCorrectas
        {
            get { return lstCorrectas; }
            set { lstCorrectas = value; }
        }

        public List<Balanza> LstReintentar
        {
            get { return lstReintentar; }
            set { lstReintentar = value; }
        }

        public List<Balanza> LstCanceladas
        {
            get { return lstCanceladas; }
            set { lstCanceladas = value; }
        }


        public List<Balanza> LstErroneas
        {
            get { return lstErroneas; }
            set { lstErroneas = value; }
        }

        public List<Balanza> LstSinConexion
        {
            get { return lstSinConexion; }
            set { lstSinConexion = value; }
        }

        
        public Comunicador.Estado Estado
        {
            get { return estado; }
            set { estado = value; }
        }
        #endregion Propiedades pruebaProcesos

        /// <summary>
        /// Propiedad de lectura que devuelve Si la acción se ha ejecutado.
        /// </summary>
        public bool Ejecutada
        {
            get { return ejecutada; }
            set { ejecutada = value; }
        }

        public bool Cancelada
        {
            get { return cancelada; }
            set { cancelada = value; }
        }

        public bool Finalizada
        {
            get { return finalizada; }
            set { finalizada = value; }
        }

        /// <summary>
        /// Propiedad de lectura que devuelve Si hay balanzas erróneas, por reintentar o sin conexión.
        /// </summary>
        public bool HayErrores
        {
            get
            {
                // Cancelled and correct scales do not count as errors. A cancelled task is shown
                // through the Cancelada flag instead, which EstadoAccion checks first.
                if (lstErroneas.Count > 0 || lstReintentar.Count > 0 || lstSinConexion.Count > 0)
                {
                    return true;
                }
                else { return false; }
            }
        }

        public string Filtro
        {
            get { return filtro; }
        }

        public string rutaFicheroGuardar
        {
            get { return ruta; }
        }
        #endregion Propiedades

        /// <summary>
        /// Creates only the result lists, leaving order 0, type MANUALES and an empty filter and
        /// path.
        /// </summary>
        public Accion()
        {
            lstCanceladas = new List<Balanza>();
            lstCorrectas = new List<Balanza>();
            lstErroneas = new List<Balanza>();
            lstReintentar = new List<Balanza>();
            lstSinConexion = new List<Balanza>();
        }

        /// <summary>
        /// Constructor sin filtro ni ruta.
        /// </summary>
        public Accion(object orden_, object accion_)
        {
            nuevaAccion(orden_, accion_, string.Empty,string.Empty);
        }

        public Accion(object orden_, object accion_, object filtro_, object ruta_)
        {
            nuevaAccion(orden_, accion_, filtro_, ruta_);
        }

        /// <summary>
        /// Da valor a una acción.
        /// </summary>
        /// <param name="orden_">Orden de la accion a realizar.</param>
        /// <param name="accion_">Tipo de acción</param>
        private void nuevaAccion(object orden_, object accion_, object filtro_, object ruta_)
        {
            lstCanceladas = new List<Balanza>();
            lstCorrectas = new List<Balanza>();
            lstErroneas = new List<Balanza>();
            lstReintentar = new List<Balanza>();
            lstSinConexion = new List<Balanza>();

            // TryParse sets orden to 0 when the text is not a whole number. A null argument, for
            // example, becomes an empty string through Convert.ToString.
            int.TryParse(Convert.ToString(orden_), out orden);


            // Sorts the code against thresholds, highest first: 21 or more is a backup, 11 to 20
            // is a listing, and anything lower is a normal action. For example, 13 gives the
            // listing FRMLISTADOFORMASPAGO and 3 gives FIN_DE_DIA. A value in a range that no
            // member names is still cast and kept. A value that Convert.ToInt16 cannot convert
            // throws.
            if (Convert.ToInt16(accion_) > Convert.ToInt16(ACCIONESBACKUP.BACKUP) - 1)      //accion backUp = 21
            {
                tipoAccion = TIPOACCIONES.BACKUP;
                accionBackUp = (ACCIONESBACKUP)Convert.ToInt16(accion_);

            }
            else if (Convert.ToInt16(accion_) > Convert.ToInt16(ACCIONESLISTADOS.FRMLISTADODETALLETICKETS) - 1) //accion listado == 11
            {
                tipoAccion = TIPOACCIONES.ACCIONESLISTADOS;
                accionList = (ACCIONESLISTADOS)Convert.ToInt16(accion_);
            }
            else// accion normal == 1
            {
                tipoAccion = TIPOACCIONES.ACCIONES;
                accion = (Accion.ACCIONES)Convert.ToInt16(accion_);
            }

            // Convert.ToString turns a null filter or path into an empty string.
            filtro = Convert.ToString(filtro_);

            ruta = Convert.ToString(ruta_);
        }

        /// <summary>
        /// Indica si la acción pasada por parámetro es la misma que la que contiene el objeto de tipo Acciones_programacion.
        /// </summary>
        /// <param name="accion">Acción con la que realizar la comparación.</param>
        /// <returns>True si son iguales. </returns>
        public bool Equals(Accion accion)
        {
            // Compares the order and the normal, listing and backup action codes. A null argument
            // throws.
            if (orden.Equals(accion.orden) && this.accion == accion.accion
                && this.accionList == accion.accionList && this.accionBackUp == accion.accionBackUp)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sobrecarga del metodo ToString.
        /// </summary>
        /// <returns>Devuelve un string que muestra la información de la acción.</returns>
        public override string ToString()
        {
            // The three switches run in turn, and only the field that matches this action's kind
            // holds a named value, so at most one of them sets the caption. Listing kinds with no
            // case, such as FRMLISTADOPERSONALIZADO, return an empty string.
            string accionToString = string.Empty;
            switch (accion)
            {
                case ACCIONES.ENVIO_MODIFICACIONES:
                    accionToString = AccesoMensajes.ObtenerTraduccion("btnEnvioModificaciones");
                    break;
                case ACCIONES.FIN_DE_DIA:
                    accionToString = AccesoMensajes.ObtenerTraduccion("btnCierreTienda");
                    break;
                case ACCIONES.INICIALIZACION:
                    accionToString = AccesoMensajes.ObtenerTraduccion("btnInicializacion");
                    break;
                case ACCIONES.RECOGIDA_VENTAS:
                    accionToString = AccesoMensajes.ObtenerTraduccion("btnRecogidaVentas");
                    break;
            }

            switch (accionList)
            {
                case ACCIONESLISTADOS.FRMLISTADODETALLETICKETS:

                    accionToString = AccesoMensajes.ObtenerTraduccion("mnuLDetalleTickets");
                    break;
                case ACCIONESLISTADOS.FRMLISTADOFORMASPAGO:


                    accionToString = AccesoMensajes.ObtenerTraduccion("mnuLFormasPago");
                    break;
                case ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA:

                    accionToString = AccesoMensajes.ObtenerTraduccion("mnuLArticulosPorBalanza");
                    break;
                case ACCIONESLISTADOS.FRMVENTASPORARTICULO:

                    accionToString = AccesoMensajes.ObtenerTraduccion("frmLBVentasArtlblTitulo");
                    break;
                case ACCIONESLISTADOS.FRMVENTASPORVENDEDOR:

                    accionToString = AccesoMensajes.ObtenerTraduccion("frmLBVentasEmplblTitulo");
                    break;
            }

            switch (accionBackUp)
            {
                case ACCIONESBACKUP.BACKUP:
                    accionToString = AccesoMensajes.ObtenerTraduccion("Backup");
                    break;
            }
            return accionToString;
        }

        /// <summary>
        /// Returns null until Estados.CargarEstado creates the control for this action.
        /// </summary>
        public EstadoAccion GetEstadoAccion()
        {
            return estadoAccion;
        }

        public void SetEstadoAccion(EstadoAccion estadoAccion_)
        {
            estadoAccion = estadoAccion_;
        }
    }

}
