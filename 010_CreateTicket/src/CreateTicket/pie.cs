namespace CreateTicket
{
    /// <summary>
    /// Define un pie de impresión
    /// </summary>
    public class Pie : Cabecera
    {
        /// <summary>
        /// Construye el objeto
        /// </summary>
        public Pie()
        {}
    }
}
