/*
 * Holds one detail row of an associated element: a parameter with its id, an additional-data id
 * and two values, as LoteElemAsociado builds it from dat_detalle_elem_asociado. IdLote and IdClase
 * repeat the owning element's keys so each detail can be matched back to it. All state is set
 * through the constructor or the plain properties, with no checks.
 */
namespace CommonClasses
{
    public class LoteDetalleElemAsociado
    {

        #region Atributos

        private long idLote;
        private int idClase;
        /// <summary>
        /// String fields start empty, but the constructor overwrites them with whatever is passed,
        /// including null.
        /// </summary>
        private string parametro = string.Empty;
        private int idParametro;
        private string idDatAdicional = string.Empty;
        private string valor = string.Empty;
        private string valor1 = string.Empty;

        #endregion

        #region Propiedades

        public long IdLote
        {
            get { return idLote; }
            set { idLote = value; }
        }
        
        public int IdClase
        {
            get { return idClase; }
            set { idClase = value; }
        }
        
        public int IdParametro
        {
            get { return idParametro; }
            set { idParametro = value; }
        }

        public string Parametro
        {
            get { return parametro; }
            set { parametro = value; }
        }

        public string IdDatAdicional
        {
            get { return idDatAdicional; }
            set { idDatAdicional = value; }
        }

        public string Valor
        {
            get { return valor; }
            set { valor = value; }
        }

        public string Valor1
        {
            get { return valor1; }
            set { valor1 = value; }
        }

        #endregion Propiedades


        #region Constructor

        /// <summary>
        /// Takes the parameter id before the parameter name, unlike the field order; every value is
        /// stored exactly as passed.
        /// </summary>
        public LoteDetalleElemAsociado(long _idLote, int _idClase, int _idParametro, string _parametro, string _idDatAdicional, string _valor, string _valor1)
        {
            this.idLote = _idLote;
            this.idClase = _idClase;
            this.idParametro = _idParametro;
            this.parametro = _parametro;
            this.idDatAdicional = _idDatAdicional;
            this.valor = _valor;
            this.valor1 = _valor1;
        }

        #endregion Constructor

    }
}
