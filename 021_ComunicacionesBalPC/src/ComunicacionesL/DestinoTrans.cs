/*
 * Carries one transfer destination as plain data; the constructor fills every field except the
 * attempt counter, and each property reads or writes its field directly with no checks.
 */
namespace ComunicacionesBalPC.ComunicacionesL
{
    class DestinoTrans
    {
        // Variables de clase


        private Balanza oBalanza;
        /// <summary>
        /// The constructor does not set this, so it starts at zero; as a uint it cannot go
        /// negative.
        /// </summary>
        private uint intentos;
        private string dirIPDestino;
        private int portBD;
        /// <summary>
        /// Stored as an int; the shown code gives no meaning to any particular value.
        /// </summary>
        private int balanzaTradicional;

        public Balanza OBalanza
        {
            get { return oBalanza; }
            set { oBalanza = value; }
        }

        public uint Intentos
        {
            get { return intentos; }
            set { intentos = value; }
        }

        public string DirIPDestino
        {
            get { return dirIPDestino; }
            set { dirIPDestino = value; }
        }

        public int PortBD
        {
            get { return portBD; }
            set { portBD = value; }
        }

        public int BalanzaTradicional
        {
            get { return balanzaTradicional; }
            set { balanzaTradicional = value; }
        }

        /// <summary>
        /// Stores the arguments exactly as given, including null or out-of-range values.
        /// </summary>
        public DestinoTrans(Balanza _oBalanza, string _dirIPDestino, int _portBD, int _balanzaTradicional)
        {
            oBalanza = _oBalanza;
            dirIPDestino = _dirIPDestino;
            portBD = _portBD;
            balanzaTradicional = _balanzaTradicional;
        }
    }
}
