/*
 * Defines numbered actions PARAR through LISTADO, spaced by ten.
 */
namespace RGIComs
{
    public enum Accion
    {
        PARAR = 10,
        ENVIO_MODIFICACIONES = 20,
        REANUDAR = 30,
        FIN_DIA = 40,
        BORRADO = 50,
        LISTADO = 60
    }
}
