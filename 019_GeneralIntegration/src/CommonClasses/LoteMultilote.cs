/*
 * Describes one lot inside a multilot: the parent multilot id, the lot's own id and name, its
 * class, its weight and the import operation. LoteElemAsociado creates one for each dat_multilote
 * row.
 */
namespace CommonClasses
{
    public class LoteMultilote
    {

        #region Atributos

        // identificador del multilote
        private long idMultilote;
        // identificador del lote
        private long idLote;
        //nombre del lote
        private string nombreLote = string.Empty;
        // clase del artículo
        private int idClase;
        // peso
        private double peso;
        // operación recibida por importación de datos
        private string operacion = "A";

        #endregion

        #region Propiedades

        public long IdMultilote
        {
            get { return idMultilote; }
            set { idMultilote = value; }
        }

        /// <summary>
        /// Id of the inner lot; it differs from IdMultilote, which all lots of the same multilot
        /// share.
        /// </summary>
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

        public string NombreLote
        {
            get { return nombreLote; }
            set { nombreLote = value; }
        }


        public double Peso
        {
            get { return peso; }
            set { peso = value; }
        }

        public string Operacion
        {
            get { return operacion; }
            set { operacion = value; }
        }

        #endregion Propiedades

        #region Constructor

        /// <summary>
        /// Takes the name before the class id, unlike the field order. All values are stored as
        /// passed, so the "A" default for the operation lasts only until construction.
        /// </summary>
        public LoteMultilote(long _idMultilote, long _idLote, string _nombreLote, int _idClase, double _peso, string _operacion)
        {
            this.idMultilote = _idMultilote;
            this.idLote = _idLote;
            this.idClase = _idClase;
            this.nombreLote = _nombreLote;
            this.peso = _peso;
            this.operacion = _operacion;
        }


        #endregion Constructor
    }
}
