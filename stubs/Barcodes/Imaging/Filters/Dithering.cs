// Stand-in for Imaging.Filters.Dithering (an imaging library, not served): error-diffusion dithering.
// Each gray level becomes black or white by a threshold and its error is spread to the neighbours
// still to come by the weights of the kernel that the derived class gives.
namespace Imaging.Filters
{
    public abstract class Dithering : FilterAnyToGray
    {
        /// <summary>
        /// Ajuste del umbral, de 1 a 100 (el de las pantallas de logos); el umbral es 2 x VALOR, así
        /// que 64, el valor por defecto, da el umbral medio 128.
        /// </summary>
        public int VALOR { get; set; } = 64;

        /// <summary>Pesos por fila (la primera fila empieza en el píxel siguiente al actual) y su divisor.</summary>
        protected abstract int[][] Matriz { get; }
        protected abstract int Divisor { get; }

        protected override void ProcessFilter(byte[] grises, int ancho, int alto)
        {
            int umbral = 2 * VALOR;
            int[] error = new int[grises.Length];
            int[][] matriz = Matriz;
            for (int y = 0; y < alto; y++)
                for (int x = 0; x < ancho; x++)
                {
                    int i = y * ancho + x;
                    int valor = grises[i] + error[i];
                    int nuevo = valor >= umbral ? 255 : 0;
                    grises[i] = (byte)nuevo;
                    int resto = valor - nuevo;
                    for (int fila = 0; fila < matriz.Length; fila++)
                    {
                        int yy = y + fila;
                        if (yy >= alto) break;
                        int[] pesos = matriz[fila];
                        // La fila 0 empieza a la derecha del píxel; las demás, centradas en él.
                        int desde = fila == 0 ? 1 : -(pesos.Length / 2);
                        for (int k = 0; k < pesos.Length; k++)
                        {
                            int xx = x + desde + k;
                            if (xx < 0 || xx >= ancho) continue;
                            error[yy * ancho + xx] += resto * pesos[k] / Divisor;
                        }
                    }
                }
        }
    }
}
