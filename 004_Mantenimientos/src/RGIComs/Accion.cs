/*
 * Defines action codes, with sending modifications fixed at the value 20.
 */
namespace RGIComs {
    public enum Accion {
        ENVIO_MODIFICACIONES = 20
    }
}
