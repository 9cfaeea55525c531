/*
 * Holds one format rule as four values: a comparison format string, a NumeroMaxValor limit, and
 * flags for fixed size and numeric content. All four are set once by the constructor and exposed
 * only through read-only properties.
 */
namespace BarcodeWriter.Controls
{
    public class FormatoIA
    {
        private string formatoComparacion;
        private int numeroMaxValor;
        private bool tamanioFijo;
        private bool numerico;

        public string FormatoComparacion
        {
            get { return formatoComparacion; }
        }

        public int NumeroMaxValor
        {
            get { return numeroMaxValor; }
        }

        public bool TamanioFijo
        {
            get { return tamanioFijo; }
        }

        public bool Numerico
        {
            get { return numerico; }
        } 

        /// <summary>
        /// No argument is checked, so a null format string or any integer is stored as given.
        /// </summary>
        public FormatoIA(string formatoComparacion_, int numeroMaxValor_, bool tamanioFijo_, bool numerico_)
        {
            formatoComparacion = formatoComparacion_;
            numeroMaxValor = numeroMaxValor_;
            tamanioFijo = tamanioFijo_;
            numerico = numerico_;
        }

    }
}
