/*
 * Represents an associated element imported with lots, and on construction loads its children
 * through AccesoDatosGenerico on the connection passed in. An IdClase of int.MinValue marks the
 * element as a multilot and fills ListaLotes with LoteMultilote entries. Any other class fills
 * ListaDetalle with LoteDetalleElemAsociado rows. Both queries filter on Globales.IdEmpresa, so
 * that value must be set before construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralIntegration;

namespace CommonClasses
{
    /// <summary>
    /// Clase que recoge un animal preasociado para la importación de animales y lotes.
    /// </summary>
    public class LoteElemAsociado
    {

        #region Atributos

        // identificador del elemento asociado (número elemento asociado)
        private long idLote;
        // nombre, por ejemplo de la raza
        private string nombreElemAsociado = string.Empty;
        // valor del código de la raza
        private int idClase;
        // peso del elemento asociado, es el sexo del animal
        private double peso;
        // estado del animal (pendiente, sacrificado, sacrificar)
        private string estadoAnimal = string.Empty;
        // dirección lógica del detalle
        private string direccionLogica = string.Empty;
        // fecha de modificación
        private DateTime fechaModificacion;
        // operación recibida por importación de datos
        private string operacion = "A";
        // lista de detalles
        private List<LoteDetalleElemAsociado> lstDetalle = new List<LoteDetalleElemAsociado>();
        // lista de lotes
        private List<LoteMultilote> lstLotes = new List<LoteMultilote>();

        #endregion

        #region Propiedades

        public long IdLote
        {
            get { return idLote; }
            set { idLote = value; }
        }

        public string NombreElemAsociado
        {
            get { return nombreElemAsociado; }
            set { nombreElemAsociado = value; }
        }

        
        public int IdClase
        {
            get { return idClase; }
            set { idClase = value; }
        }
        
        public double Peso
        {
            get { return peso; }
            set { peso = value; }
        }

        public string EstadoAnimal
        {
            get { return estadoAnimal; }
            set { estadoAnimal = value; }
        }

        public string DireccionLogica
        {
            get { return direccionLogica; }
            set { direccionLogica = value; }
        }

       
        public string Operacion
        {
            get { return operacion; }
            set { operacion = value; }
        }


        #endregion Propiedades

        public DateTime Fecha
        {
            get { return fechaModificacion; }
            set { fechaModificacion = value; }
        }

        /// <summary>
        /// The setters here and on ListaLotes replace the whole list, discarding what the
        /// constructor loaded.
        /// </summary>
        public List<LoteDetalleElemAsociado> ListaDetalle
        {
            get { return lstDetalle; }
            set { lstDetalle = value; }
        }

        public List<LoteMultilote> ListaLotes
        {
            get { return lstLotes; }
            set { lstLotes = value; }
        }

        #region Constructor

        /// <summary>
        /// Building an instance always runs one query on the given connection.
        /// </summary>
        public LoteElemAsociado(long _idLote,int _idClase, string _nombreElemAsociado, double _peso, string _estadoAnimal, string _direccionLogica, string _operacion, DateTime _fechaModificacion, IDbConnection conexion)
        {
            this.idLote = _idLote;
            this.idClase = _idClase;
            this.nombreElemAsociado = _nombreElemAsociado;
            this.peso = _peso;
            this.estadoAnimal = _estadoAnimal;
            this.direccionLogica = _direccionLogica;
            // The passed operation replaces the "A" default.
            this.operacion = _operacion;
            this.fechaModificacion = _fechaModificacion;

            #region CREACIÓN LISTA DETALLE

            // int.MinValue acts as the marker for a multilot; only one of the two lists is filled,
            // and the other stays empty.
            if (idClase == int.MinValue)
            {
                // lotes
                string sql = "SELECT m.*, e.NombreElemAsociado FROM dat_multilote m INNER JOIN dat_elem_asociado e ON e.IdElemAsociado=m.IdLote WHERE m.IdMultilote = " + this.idLote + " and m.IdEmpresa = " + Globales.IdEmpresa + ";";

                DataSet ds = AccesoDatosGenerico.EjecutaQuery(conexion, sql);

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    long idLoteInterno = 0;
                    // Values that do not parse, database nulls included, leave 0 here and in the
                    // two parses below, because TryParse resets its output on failure.
                    long.TryParse(row["IdLote"].ToString(), out idLoteInterno);

                    int idClaseInterna = 0;
                    int.TryParse(row["IdClase"].ToString(), out idClaseInterna);

                    double pesoInterno = 0;
                    double.TryParse(row["Peso"].ToString(), out pesoInterno);

                    // Each entry keeps this element's id as IdMultilote and the row's IdLote as
                    // its own lot id.
                    this.lstLotes.Add(new LoteMultilote(this.idLote, idLoteInterno, row["NombreElemAsociado"].ToString(), idClaseInterna, pesoInterno, row["Operacion"].ToString()));
                }
            }
            else
            {
                // Ordering by idParametro gives ListaDetalle a stable parameter order.
                string sql = "Select * from dat_detalle_elem_asociado where IdElemAsociado = " + this.idLote + " and IdClase = " + this.idClase + " and IdEmpresa = " + Globales.IdEmpresa + " order by idParametro;";

                DataSet ds = AccesoDatosGenerico.EjecutaQuery(conexion, sql);

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    int idParametro = 0;
                    int.TryParse(row["IdParametro"].ToString(), out idParametro);

                    // Detail rows take this element's id and class rather than the row's columns;
                    // null text columns become empty strings.
                    this.lstDetalle.Add(new LoteDetalleElemAsociado(this.idLote, this.idClase, idParametro, row["Parametro"].ToString(), row["IdDatAdicional"].ToString(), row["Valor"].ToString(), row["Valor1"].ToString()));
                }
            }

            #endregion
            

        }


        #endregion Constructor
    }
}
