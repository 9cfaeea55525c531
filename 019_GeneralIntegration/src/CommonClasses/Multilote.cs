/*
 * Accumulates the sale state of one multilot: the weight sold, a running weight sum, the line to
 * flag on error, the lines that failed and the ids of the lots it contains. Lots and error lines
 * are added one at a time, and duplicates are kept.
 */
using System.Collections.Generic;

namespace CommonClasses
{
    public class Multilote
    {

        #region Atributos

        // identificador del multilote
        private long idMultilote;
        // peso vendido
        private int peso;
        // peso vendido acumulado antes de su venta
        private int pesoSuma;
        // línea a marcar con error en caso de que el procesado presente errores
        private int lineaMultilote;


        // operación recibida por importación BACO
        private string operacion = "A";

        // lineas con error al vender
        private List<int> lstLineasError = new List<int>();

        // identificadores de lote contenidos en el multilote
        private List<long> lstLote = new List<long>();

        #endregion

        #region Propiedades
        public long IdMultilote
        {
            get { return idMultilote; }
            set { idMultilote = value; }
        }

        public int Peso
        {
            get { return peso; }
            set { peso = value; }
        }

        public int PesoSuma
        {
            get { return pesoSuma; }
            // Assigning adds to the total rather than replacing it: setting 250 and then 100 gives
            // 350. Assigning 0 leaves the total unchanged, so this property cannot reset it.
            set { pesoSuma += value; }
        }

        public int indiceLineaMultilote
        {
            get { return lineaMultilote; }
            set { lineaMultilote = value; }
        }

        public string Operacion
        {
            get { return operacion; }
            set { operacion = value; }
        }
        public List<int> LstLineasError
        {
            get { return lstLineasError; }
            set { lstLineasError = value; }
        }
        public void AddLineaError(int numeroLinea)
        {
            lstLineasError.Add(numeroLinea);
        }

        public List<long> LstLote
        {
            // The list reference is read-only; lots can only be added through AddLote.
            get { return lstLote; }
        }
        public void AddLote(long idLote)
        {
            lstLote.Add(idLote);
        }

        #endregion


        #region Constructor

        public Multilote()
        {
        }


        #endregion Constructor


    }
}
