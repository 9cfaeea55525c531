/*
 * Watches raw IP traffic on the PC's own address to tell when each expected scale opens a TCP
 * connection, and reports the scales that stay silent; the Comunicador part only declares result
 * holders and enums. Sniffer keeps the waiting scales in balanzasAAceptar, keyed by "IP:sending
 * port". Start opens their firewall ports, puts a raw socket into receive-all mode and starts a
 * chain of OnReceive callbacks. Each packet is parsed by DatosSniffer, and a TCP SYN whose source
 * matches a waiting key moves that scale to balanzasConVentas and raises ConnectionRequest. The
 * 12-second timer, or Stop(true), raises NoSales for every scale still waiting and drops it, so
 * handlers must be attached before Start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;
using ComunicacionesBalPC.Excepciones;
using FuncionesCom;
using MySql.Data.MySqlClient;
using NetFwTypeLib;
using Timer = System.Timers.Timer;

namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
        #region Public Enums

        /// <summary>
        /// Outcome of sending files, with the scales involved grouped into lists by how their send
        /// ended, plus an overall Estado.
        /// </summary>
        public struct ResultEnvioFicheros
        {
            public List<Balanza> ListaBalanzasErrones;
            public List<Balanza> ListaBalanzasSinConexion;
            public List<Balanza> ListaBalanzasCorrectos;
            public List<Balanza> ListaBalanzasCanceladas;
            public List<Balanza> ListaBalanzasAReintentar;
            public Estado Estado;
        }

        public enum TipoPeticion
        {
            TODOS,
            INDIVIDUAL
        }

        /// <summary>
        /// End-of-day outcome; unlike the other results it also carries ListaBalanzasANotificar.
        /// </summary>
        public struct ResultFinDia
        {
            public List<Balanza> ListaBalanzasErrones;
            public List<Balanza> ListaBalanzasSinConexion;
            public List<Balanza> ListaBalanzasCorrectos;
            public List<Balanza> ListaBalanzasANotificar;
            public List<Balanza> ListaBalanzasCanceladas;
            public List<Balanza> ListaBalanzasAReintentar;
            public Estado Estado;
        }

        public struct ResultInicializacion
        {
            public List<Balanza> ListaBalanzasErrones;
            public List<Balanza> ListaBalanzasSinConexion;
            public List<Balanza> ListaBalanzasCorrectos;
            public List<Balanza> ListaBalanzasCanceladas;
            public List<Balanza> ListaBalanzasAReintentar;
            public Estado Estado;
        }

        public struct ResultRecogidaDatos
        {
            public List<Balanza> ListaBalanzasErrones;
            public List<Balanza> ListaBalanzasSinConexion;
            public List<Balanza> ListaBalanzasCorrectos;
            public List<Balanza> ListaBalanzasCanceladas;
            public List<Balanza> ListaBalanzasAReintentar;
            public Estado Estado;
        }

        public struct ResultRecogidaDisenios
        {
            public List<Balanza> ListaBalanzasErrones;
            public List<Balanza> ListaBalanzasSinConexion;
            public List<Balanza> ListaBalanzasCorrectos;
            public List<Balanza> ListaBalanzasCanceladas;
            public List<Balanza> ListaBalanzasAReintentar;
            public Estado Estado;
        }

        /// <summary>
        /// Sales collection outcome; unlike the other results it also carries
        /// ListaBalanzasAComunicar.
        /// </summary>
        public struct ResultRecogidaVentas
        {
            public List<Balanza> ListaBalanzasErrones;
            public List<Balanza> ListaBalanzasSinConexion;
            public List<Balanza> ListaBalanzasCorrectos;
            public List<Balanza> ListaBalanzasCanceladas;
            public List<Balanza> ListaBalanzasAReintentar;
            public List<Balanza> ListaBalanzasAComunicar;
            public Estado Estado;
        }

        /// <summary>
        /// Default is declared first, so it is the enum's zero value and what an unset Tablas field
        /// holds.
        /// </summary>
        public enum Tablas
        {
            Default,
            Vendedores,
            Articulos,
            PreciosSegmento,
            Secciones,
            CodigoBarras,
            IVAs,
            Publicidad,
            Taras,
            Divisas,
            Logos,
            Clases_Animal,
            Animales,
            PuntosFidelidad,
            Departamentos,
            CabecerasTicket,
            Recetas,
            Macros,
            Mensajes,
            PreguntasNutricionales,
            NumeroTicket,
            Clientes,
            OfertasTemporales,
            TextosExtendido,
            PasswordsBalanza,
            Configuracion,
            ModosPago
        }

        #endregion Public Enums
    }

    #region Clase Sniffer

    /// <summary>
    /// Raises ConnectionRequest at most once per waiting scale, because a scale's key is removed on
    /// its first matching SYN, unless AniadirBalanza puts it back.
    /// </summary>
    class Sniffer
    {
        #region Constructor

        /// <summary>
        /// Fills balanzasAAceptar. A scale is left out when TipoBalanza converts to 0, or when it
        /// is in lstBalanzasSinConexion_ and continuous collection is off. With continuous
        /// collection on, scales without a connection are still watched.
        /// </summary>
        public Sniffer(LogApp log_, String ipPC_, List<Balanza> lstBalanzas_,
                        List<Balanza> lstBalanzasSinConexion_, bool bRecogidaVentasContinua_)
        {
            this.log = log_;
            this.ipPC = ipPC_;
            bRecogidaVentasContinua = bRecogidaVentasContinua_;

            for (int i = 0; i < lstBalanzas_.Count; i++)
            {
                Balanza b = (Balanza)lstBalanzas_[i];
                
                if (Convert.ToInt32(b.TipoBalanza) == 0)
                {
                    continue;
                }

                // The key must match the "IP:port" text that OnReceive builds from a packet's
                // source address and source port, so DirIPBalanza has to be in dotted form with no
                // padding.
                string stBalanza = b.DirIPBalanza + ":" + b.PuertoEnvio;
                // Reads as "not (in the no-connection list and not continuous)", so only that one
                // combination excludes the scale.
                if (!(lstBalanzasSinConexion_.Contains(b) && !bRecogidaVentasContinua_))
                {
                    this.balanzasAAceptar.Add(stBalanza, b);
                }
            }
        }

        #endregion Constructor

        #region Variables Iniciales

        //Eventos públicos que se producen si en la conexión con las balanzas da error
        public delegate void ConnectionRequestEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Sender is the Balanza whose SYN was seen; raised on the socket's receive callback
        /// thread.
        /// </summary>
        public event ConnectionRequestEventHandler ConnectionRequest;
        public delegate void NoSalesEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Sender is the Balanza that got no SYN before the timer or Stop(true); raised on a timer
        /// or caller thread.
        /// </summary>
        public event NoSalesEventHandler NoSales;

        //Variable que indica si el sniffer está arrancado
        public bool Arrancado
        {
            // Reports true from construction until Stop, because bParar starts out false, even if
            // Start was never called.
            get { return !this.bParar; }
        }

        private LogApp log;
        /// <summary>
        /// Scales still expected, keyed "IP:port"; the Hashtable itself is the lock object for
        /// changes made from the receive, timer and Stop threads.
        /// </summary>
        private Hashtable balanzasAAceptar = new Hashtable();
        /// <summary>
        /// Scales that have already sent a SYN; used to skip keys re-added through AniadirBalanza
        /// when the no-sales events are raised.
        /// </summary>
        private Hashtable balanzasConVentas = new Hashtable();
        private string ipPC;
        /// <summary>
        /// Receive buffer, replaced with a new 65000-byte array before each BeginReceive.
        /// </summary>
        private byte[] byteData = new byte[65000];
        /// <summary>
        /// Set only by Stop; OnReceive checks it before starting the next receive.
        /// </summary>
        private bool bParar;
        private Socket mainSocket;
        private System.Timers.Timer timerSinVentas;
        private bool bRecogidaVentasContinua;

        #endregion Variables Iniciales

        #region Start

        //Inicia el sniffer cuando vuelve de la modoLO y llama al proceso de OnReceive en modo asíncrono

        public void Start()
        {
            // Ports come from the scales in the table at this moment; scales added later with
            // AniadirBalanza get no firewall rule from here.
            this.AbrirPuertos();

            // Without a raw socket here (no rights, or no receive-all mode on this system) the
            // sniffer reports that it can't listen and the no-sales timer below still runs.
            try
            {
            //Creacion del socket
            this.mainSocket = new Socket(AddressFamily.InterNetwork,
                                    SocketType.Raw, ProtocolType.IP);

            // A raw socket must be bound to a specific local address to sniff that interface, and
            // port 0 because raw IP has no ports; IPAddress.Parse throws if ipPC is not a valid
            // address.
            this.mainSocket.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ipPC), 0));

            this.mainSocket.SetSocketOption(SocketOptionLevel.IP,
                                            SocketOptionName.AcceptConnection, true);

            byte[] byTrue = new byte[4] { 1, 0, 0, 0 };
            byte[] byOut = new byte[4] { 1/*is true*/, 0, 0, 0 };

            // ReceiveAll makes the socket get every IP packet passing through the interface, not
            // only those addressed to it; on Windows this needs administrator rights.
            this.mainSocket.IOControl(IOControlCode.ReceiveAll, byTrue, byOut);

            // Starts the receive chain; each OnReceive starts the next one.
            this.mainSocket.BeginReceive(this.byteData, 0, this.byteData.Length,
                                            SocketFlags.None,
                                            new AsyncCallback(this.OnReceive), null);
            }
            catch (Exception ex)
            {
                log.GuardaLog("El sniffer no puede escuchar en " + ipPC + ": " + ex.Message);
            }


            //Selects 12 segundos de timeout para que cuando pasado el tiempo el sniffer siga envianto el evento aunque no haya respuesta
            //Antes estaba en 3 segundos y daba problemas porque al haber muchas comunicaciones alguna venta no se habia capturado todavia
            if (!bRecogidaVentasContinua)
            {
                // Runs only once in practice, because its handler stops and disables it. After
                // 12000 ms every scale still waiting is reported as having no sales.
                this.timerSinVentas = new Timer();
                this.timerSinVentas.Interval = 12000;
                this.timerSinVentas.Elapsed += new System.Timers.ElapsedEventHandler(timerSinVentas_Elapsed);
                this.timerSinVentas.Enabled = true;
                this.timerSinVentas.Start();
            }

            Thread.Sleep(10);
        }

        #endregion Start

        #region Stop

        /// <summary>
        /// Setting bParar makes OnReceive stop asking for more data after the packet in progress.
        /// invocarFin false stops without raising NoSales, and then the waiting scales stay in the
        /// table.
        /// </summary>
        public void Stop(bool invocarFin)
        {
            this.bParar = true;

            if (this.mainSocket != null)
            {
                this.mainSocket.Close();
            }

            if (this.NoSales != null && invocarFin)
            {
                lock (this.balanzasAAceptar)
                {
                    List<object> lstEliminar = new List<object>();
                    foreach (DictionaryEntry de in this.balanzasAAceptar)
                    {
                        //Recorremos el listado de balanzasAAceptar que estaban a la espera de venta y que no han tenido todavía.
                        if (!this.balanzasConVentas.Contains(de.Key))
                        {
                            this.NoSales.Invoke(de.Value, new EventArgs());
                            // Keys are collected and removed after the loop because removing from
                            // a Hashtable while enumerating it throws InvalidOperationException.
                            lstEliminar.Add(de.Key);
                        }
                    }

                    //Eliminamos de la lista de balanzas a las que ya se les ha invocado sinVenta
                    for (int i = 0; i < lstEliminar.Count; i++)
                    {
                        this.balanzasAAceptar.Remove(lstEliminar[i]);
                    }
                }
            }
        }

        #endregion Stop

        #region AniadirBalanza

        /// <summary>
        /// Re-adds a scale to wait for; a key already present is ignored, so duplicates are
        /// harmless. No firewall port is opened for it.
        /// </summary>
        public void AniadirBalanza(Balanza balanza)
        {
            string stBalanza = balanza.DirIPBalanza + ":" + balanza.PuertoEnvio;
            if (!this.balanzasAAceptar.Contains(stBalanza))
            {
                this.balanzasAAceptar.Add(stBalanza, balanza);
            }
        }
        #endregion AniadirBalanza

        #region AbrirPuertos

        //Abre los puertos por los que se van a mandar las ventas
        private void AbrirPuertos()
        {
            try
            {
                foreach (DictionaryEntry de in this.balanzasAAceptar)
                {
                    Balanza balanza = (Balanza)de.Value;

                    // One rule per scale, named after its sending port, so scales sharing a port
                    // ask for the same rule again.
                    if (Firewall.OpenPort("DalbebexPort_" + Convert.ToString(balanza.PuertoEnvio), balanza.PuertoEnvio))
                    {
                        log.GuardaLog("Puerto abierto en firewall");
                    }
                    else
                    {
                        log.GuardaLog("No se pueden abrir puertos en firewall");
                    }
                }
            }
            catch (Exception e)
            {
                // An exception ends the loop, so scales after the failing one get no port opened.
                log.GuardaLog("Error Function: AbrirPuertos --> Error: " + e.Message, e.StackTrace);
            }
        }
        #endregion AbrirPuertos

        #region OnReceive

        //Proceso que se ejecuta cada vez que el sniffer capta un mensaje
        //El propio OnReceive vuelve a llamar al siguiente OnReceive que queda a la espera
        //hasta que vuelva a captar otro mensaje.
        private void OnReceive(IAsyncResult ar)
        {
            try
            {
                // Number of bytes actually filled in byteData; DatosSniffer reads only that many
                // for the IP header fields.
                int nReceived = this.mainSocket.EndReceive(ar);

                //Analize the bytes received...
                DatosSniffer datosSniffer = new DatosSniffer(this.byteData, nReceived);

                //Validamos el mensaje sniffado.
                if (datosSniffer.EsTCP && datosSniffer.EsSYN)
                {
                    Balanza balanza = null;
                    // IPAddress converts to dotted form and the port to plain decimal, giving the
                    // same text as the key built in the constructor.
                    string stBalanza = Convert.ToString(datosSniffer.SourceIP) + ":" + Convert.ToString(datosSniffer.SourcePort);
                    // Packets from unknown sources, or from scales already seen, leave balanza
                    // null, so no event is raised for them.
                    if (this.balanzasAAceptar.Contains(stBalanza))
                    {
                        lock (this.balanzasAAceptar)
                        {
                            //Balanza tipo y puerto envio que se sniffan
                            balanza = (Balanza)balanzasAAceptar[stBalanza];
                            //Como se ha resuelto la venta de esa balanza, eliminamos de la lista de ventas a validar y añadimos a la lista de ventas correctas.
                            this.balanzasAAceptar.Remove(stBalanza);
                        }
                        // Normally always true after the removal above; the check only prevents a
                        // duplicate-key exception from Hashtable.Add.
                        if (!this.balanzasConVentas.Contains(stBalanza))
                        {
                            lock (this.balanzasConVentas)
                            {
                                this.balanzasConVentas.Add(stBalanza, balanza);
                            }
                        }
                    }
                    
                    //Disparamos el evento y enviamos el tipo de balanza y puerto al programa que lo tiene registrado
                    if (this.ConnectionRequest != null && balanza != null)
                    {
                        // Handlers run on the socket callback thread, so any handler that touches
                        // WinForms controls must marshal to the UI thread.
                        this.ConnectionRequest.Invoke(balanza, new EventArgs());
                    }
                }

                //Si no se ha pedido parar, seguimos con la recepción asíncrona.
                if (!this.bParar)
                {
                    // A fresh buffer for each receive keeps a new packet from being written into
                    // the array that was just parsed.
                    byteData = new byte[65000];
                    this.mainSocket.BeginReceive(this.byteData, 0, this.byteData.Length,
                                                    SocketFlags.None,
                                                    new AsyncCallback(this.OnReceive), null);
                }
            }
            catch (ObjectDisposedException)
            {
                //Al cerrar el socket lanzará la excepción ObjectDisposedException que se ignora.
            }
            catch (Exception ex)
            {
                // The next BeginReceive is inside the try, so any exception other than
                // ObjectDisposedException logs and ends the receive chain.
                log.GuardaLog("Error Function: OnReceive --> Error: " + ex.Message, ex.StackTrace);
            }
        }
        #endregion OnReceive

        #region timerSinVentas_Elapsed

        /// <summary>
        /// Timer handler on a thread-pool thread. If no NoSales handler is attached, the waiting
        /// scales stay in the table, but the timer is still stopped.
        /// </summary>
        private void timerSinVentas_Elapsed(object sender, EventArgs e)
        {
            if (this.NoSales != null)
            {
                List<object> lstEliminar = new List<object>();
                lock (this.balanzasAAceptar)
                {
                    foreach (DictionaryEntry de in this.balanzasAAceptar)
                    {
                        //Recorremos el listado de balanzasAAceptar que estaban a la espera de venta y que no han tenido todavía.
                        if (!this.balanzasConVentas.Contains(de.Key))
                        {
                            this.NoSales.Invoke(de.Value, new EventArgs());
                            // Removal is deferred until after enumeration, as in Stop, because
                            // Hashtable does not allow changes while it is being enumerated.
                            lstEliminar.Add(de.Key);
                        }
                    }

                    //Eliminamos de la lista de balanzas a las que ya se les ha invocado sinVenta
                    for (int i = 0; i < lstEliminar.Count; i++)
                    {
                        this.balanzasAAceptar.Remove(lstEliminar[i]);
                    }
                }
            }

            //Paramos y deshabilitamos el timer
            this.timerSinVentas.Stop();
            // Disabling here makes the 12-second check run only once per Start.
            this.timerSinVentas.Enabled = false;
        }
        #endregion timerSinVentas_Elapsed
    }

    #endregion Clase Sniffer

    /// <summary>
    /// Pulls just the fields Sniffer needs out of one raw IPv4 packet: whether it is TCP, whether
    /// SYN is set, and the source address and port.
    /// </summary>
    class DatosSniffer
    {
        #region Constructor

        /// <summary>
        /// Reads the IPv4 protocol byte at offset 9, where 6 means TCP; for any other protocol
        /// nothing is parsed, so EsTCP and EsSYN stay false and SourceIP stays null. The source
        /// address is read with ReadInt32, whose little-endian byte order on Windows matches what
        /// the IPAddress(long) constructor expects, so no swap is done.
        /// </summary>
        public DatosSniffer(byte[] byBuffer, int nReceived)
        {
            //Los primeros 20 bytes corresponden a los de IP
            if (byBuffer[9] == 6)
            {
                //6 Represents TCP
                this.esTcp = true;

                //Reader que coge desde el byte 0 al total recibido en el buffer.
                BinaryReader reader = new BinaryReader(new MemoryStream(byBuffer, 0, nReceived));

                //Metemos en un byte el primer byte, que tiene la versión y la longitud de la cabecera.
                byte bVersionAndHLength = reader.ReadByte();

                //Saltamos el campo de servicios
                reader.ReadByte();

                //Metemos en un UInt16 la longitud total del paquete (2 bytes)
                ushort usTotalLength = (ushort)(IPAddress.NetworkToHostOrder(reader.ReadInt16()));

                //Saltamos los 8 bytes que hay hasta la ip origen.
                reader.ReadBytes(8);

                //Leemos la ip origen de los bytes 12 a 15
                this.sourceIP = new System.Net.IPAddress((UInt32)(reader.ReadInt32()));

                //Leemos la ip destino de los bytes 16 a 19
                this.destinationIP = new System.Net.IPAddress((UInt32)(reader.ReadInt32()));


                //bVersionAndHLength es el byte que inicialmente cojo en el reader
                //Al desplazar 4 bits a la izquierda se pierden los 4 bits de la versión.
                bVersionAndHLength <<= 4;

                //Al volver a desplazar a la derecha quedan los 4 bits de la longitud de la cabecera IP.
                bVersionAndHLength >>= 4;

                //La longitud de la cabecera IP viene en palabras dobles, la pasamos a bytes.
                bVersionAndHLength *= 4;

                //Empezando tras la cabecera IP copiamos el resto del paquete y lo guardamos en byBuffer2 para analizar
                byte[] byBuffer2 = new byte[65000];
                // The header length comes from the low nibble of the first byte, in 4-byte words.
                // For example, 0x45 keeps 5 after the two shifts, and 5 * 4 = 20 bytes. The copy
                // then takes the TCP header and payload, using the IP total length minus those
                // header bytes.
                System.Array.Copy(byBuffer, bVersionAndHLength, byBuffer2, 0, usTotalLength - bVersionAndHLength);

                //Meter en el reader la cabecera TCP
                reader = new BinaryReader(new MemoryStream(byBuffer2, 0, usTotalLength - bVersionAndHLength));

                //Leemos los datos de origen y destino de la cabecera TCP (finales de SourcePort y DestinationPort)
                this.sourcePort = (ushort)(System.Net.IPAddress.NetworkToHostOrder(reader.ReadInt16()));
                // After the ports and the 8 bytes of sequence and acknowledgement numbers, the
                // next 16 bits hold the data offset and flags. Masking with 0x3F keeps the six
                // flag bits, and 0x2 is SYN, so a SYN-ACK also counts as SYN here.
                this.destinationPort = (ushort)(System.Net.IPAddress.NetworkToHostOrder(reader.ReadInt16()));

                //Saltamos el campo de los Secuenced Bytes and Acknowledgement bytes (8 bytes)
                reader.ReadBytes(8);

                //Recogemos la cabecera TCP de finales de cabecera con datos y flags
                //Después al hacer el AND con 2 comprobamos si el bit 2 (SYN) está a 1
                if ((((ushort)(System.Net.IPAddress.NetworkToHostOrder(reader.ReadInt16()))) & 0x3F & 0x2) != 0)
                {
                    //SYN flag es 1 TCP SYN flag
                    this.esSyn = true;
                }
            }
        }
        #endregion Constructor

        #region Variables Iniciales

        /// <summary>
        /// Both stay false unless the constructor finds TCP, and SYN where it applies.
        /// </summary>
        private bool esTcp;
        private bool esSyn;

        //Source IP address
        private IPAddress sourceIP;

        //Destination IP Address
        private IPAddress destinationIP;

        //Source port
        private UInt16 sourcePort;

        //Destination port
        private UInt16 destinationPort;

        //Variable que indica si es TCP
        public bool EsTCP
        {
            get { return esTcp; }
        }

        //Variable que indica si tiene el flag SYN a 1
        public bool EsSYN
        {
            get { return esSyn; }
        }

        //IP origen
        public IPAddress SourceIP
        {
            // Null for non-TCP packets, since the constructor only reads addresses for TCP.
            get { return sourceIP; }
        }

        //Puerto origen
        public UInt16 SourcePort
        {
            // Zero for non-TCP packets; for TCP it has already been converted from network byte
            // order.
            get { return sourcePort; }
        }

        #endregion Variables Iniciales
    }
}
