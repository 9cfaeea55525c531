/*
 * Values that Register.cs writes to the database while reading scale records. TipoArticulo holds
 * the article groups whose numbers differ between the H2 and H3 layouts (H2's 4, 6 and 7 are these
 * values, as the comments in ObtenerTipoArticulo say); they are looked up in sys_tipo.Valor.
 * FechaActivada is the state stored in dat_articulo.Fecha*Activada, with the meanings the scale
 * record builders of ComunicacionesBalPC give them: 0 a fixed date, 1 none (days of life), 2
 * hours.
 */
namespace CYVIREL
{
    public enum TipoArticulo
    {
        Fruit = 2,
        Backery = 4,
        Beef = 5
    }

    public enum FechaActivada
    {
        FechaActiva = 0,
        Desactivada = 1,
        HoraActiva = 2
    }
}
