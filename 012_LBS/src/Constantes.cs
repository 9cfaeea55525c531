/*
 * Groups three shared string constants, ALTA, BAJA and MODIFICACION, each holding its own name in
 * capitalised form.
 */
namespace LBS
{
    /// <summary>
    /// Constantes en el programa.
    /// </summary>
    public static class Constantes
    {
        public const string ALTA = "Alta";
        public const string BAJA = "Baja";
        public const string MODIFICACION = "Modificacion";
    }
}
