/*
 * Checks that keyboard images are found by name regardless of letter case, and that an unknown
 * name or null gives null instead of throwing.
 */
using Teclados;
using Xunit;

public class ImagenesTests
{
    [Fact]
    public void ObtenerImagenTeclado_encuentra_sin_distinguir_mayusculas_y_da_null_si_no_existe()
    {
        Assert.NotNull(Imagenes.ObtenerImagenTeclado("EVLANIX_WIND_76_10"));
        // the names of 004's TipoTeclado
        Assert.NotNull(Imagenes.ObtenerImagenTeclado("dibal_mistral_75_5_torre"));
        Assert.NotNull(Imagenes.ObtenerImagenTeclado("prinotec_l_860"));
        Assert.NotNull(Imagenes.ObtenerImagenTeclado("valrorex_mistral_75_5"));
        Assert.Null(Imagenes.ObtenerImagenTeclado("no_existe"));
        Assert.Null(Imagenes.ObtenerImagenTeclado(null));
    }
}
