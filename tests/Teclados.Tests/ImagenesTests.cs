using Teclados;
using Xunit;

public class ImagenesTests
{
    [Fact]
    public void ObtenerImagenTeclado_encuentra_sin_distinguir_mayusculas_y_da_null_si_no_existe()
    {
        Assert.NotNull(Imagenes.ObtenerImagenTeclado("EVLANIX_WIND_76_10"));
        Assert.Null(Imagenes.ObtenerImagenTeclado("no_existe"));
        Assert.Null(Imagenes.ObtenerImagenTeclado(null));
    }
}
