// Stand-in for a scale (a device that can't be had here), written from the PC code that talks to
// it: 021 (FinDeDia, Inicializacion, ComienzoDeDia: the records they send and the answers they
// wait for) and 012 LBS (backup and restore). It listens on its address and rx port for 130-byte
// records (2-digit address, 2-char type, 2-digit group, fixed fields), keeps every record it gets
// whole (zero bytes included; recibidos.txt shows them as spaces) in a folder of its own, and answers by connecting to the PC's address and tx port:
//  - P0 [group]ASK000000<nonce>  -> the sales of its sales file not yet sent, then P0 RES....NO<nonce>
//  - KB 116337373737373737373761 / KH 0800E503... (initialisation) -> a 30 record
//  - KB 06630101010161 / KH 0500E500... (end-of-day close) -> an F9 with the close number and the
//    totals of the tickets it sent since the last close
//  - PB (data request; 006 = articles, answered from the records it holds, 001/002/005/007 =
//    designs/messages/lots/clients, answered from its data file; LP: KB 020200) -> the records,
//    then the PB request back with 00 at 11
//  - KB 0202 (012 full backup) -> every record it holds, then it closes the connection
//  - anything else is kept (article records L2/L3/H2/H3 by id: A/M replace, B deletes)
// Typed on its standard input, "20" or "30" sends that scale-initiated request, "ventas" sends the
// sales not yet sent unasked (as an LP scale does), "salir" ends it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EscalaSimulada
{
    public class Program
    {
        public const int LONGITUD_REGISTRO = 130;
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        static readonly string[] TiposControl = { "P0", "KB", "KH", "PB", "20", "30" };
        static readonly string[] TiposArticulo = { "L2", "L3", "H2", "H3" };

        IPAddress ip = IPAddress.Parse("127.0.0.2");
        int puertoRx = 3000;
        IPAddress ipPC = IPAddress.Parse("127.0.0.1");
        int puertoTx = 3001;
        string carpeta = "Balanzas";
        string ficheroVentas;
        string ficheroDatos;
        string direccion = "01";
        string grupo = "00";
        int segundosConexion = 30;

        string carpetaBalanza;
        readonly object bloqueo = new object();
        List<string> memoria = new List<string>();
        readonly BlockingCollection<List<string>> respuestas = new BlockingCollection<List<string>>();

        public static int Main(string[] args)
        {
            Program balanza = new Program();
            string pedir = null;
            List<string> posicionales = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string valor = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--ip": balanza.ip = IPAddress.Parse(valor); i++; break;
                    case "--rx": balanza.puertoRx = int.Parse(valor); i++; break;
                    case "--pc": balanza.ipPC = IPAddress.Parse(valor); i++; break;
                    case "--tx": balanza.puertoTx = int.Parse(valor); i++; break;
                    case "--carpeta": balanza.carpeta = valor; i++; break;
                    case "--ventas": balanza.ficheroVentas = valor; i++; break;
                    case "--datos": balanza.ficheroDatos = valor; i++; break;
                    case "--direccion": balanza.direccion = int.Parse(valor).ToString("00"); i++; break;
                    case "--grupo": balanza.grupo = int.Parse(valor).ToString("00"); i++; break;
                    case "--espera": balanza.segundosConexion = int.Parse(valor); i++; break;
                    case "--pedir": pedir = valor; i++; break;
                    default:
                        if (args[i].StartsWith("--"))
                        {
                            Console.Error.WriteLine("Uso: EscalaSimulada.exe [ip [rx [ipPC [tx]]]] [--ip IP] [--rx PUERTO] [--pc IP] [--tx PUERTO] [--carpeta DIR] [--ventas FICHERO] [--datos FICHERO] [--direccion NN] [--grupo NN] [--espera SEG] [--pedir 20|30]");
                            return 2;
                        }
                        posicionales.Add(args[i]);
                        break;
                }
            }
            if (posicionales.Count > 0) balanza.ip = IPAddress.Parse(posicionales[0]);
            if (posicionales.Count > 1) balanza.puertoRx = int.Parse(posicionales[1]);
            if (posicionales.Count > 2) balanza.ipPC = IPAddress.Parse(posicionales[2]);
            if (posicionales.Count > 3) balanza.puertoTx = int.Parse(posicionales[3]);

            balanza.carpetaBalanza = Path.Combine(balanza.carpeta, balanza.ip + "_" + balanza.puertoRx);
            Directory.CreateDirectory(balanza.carpetaBalanza);
            balanza.CargarMemoria();

            if (pedir != null)
                return balanza.EnviarAlPC(new List<string> { Registro(balanza.direccion, pedir, balanza.grupo) }) ? 0 : 1;

            return balanza.Escuchar();
        }

        int Escuchar()
        {
            TcpListener escucha = new TcpListener(ip, puertoRx);
            escucha.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            escucha.Start();
            new Thread(() => { foreach (List<string> r in respuestas.GetConsumingEnumerable()) EnviarAlPC(r); }) { IsBackground = true }.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient cliente = escucha.AcceptTcpClient();
                    new Thread(() => AtenderConexion(cliente)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("Escuchando " + ip + ":" + puertoRx + " -> PC " + ipPC + ":" + puertoTx + ", carpeta " + Path.GetFullPath(carpetaBalanza));
            Console.Out.Flush();

            string linea;
            while ((linea = Console.ReadLine()) != null)
            {
                linea = linea.Trim();
                if (linea == "salir") return 0;
                if (linea == "20" || linea == "30")
                    respuestas.Add(new List<string> { Registro(direccion, linea, grupo) });
                else if (linea == "ventas")
                    respuestas.Add(Ventas(direccion));
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Reads 130-byte records until the PC closes the connection. A shorter record followed
        /// by a second of silence (a record sent without its padding) is taken as it is.
        /// </summary>
        void AtenderConexion(TcpClient cliente)
        {
            using (cliente)
            {
                Socket socket = cliente.Client;
                byte[] buffer = new byte[LONGITUD_REGISTRO];
                bool abierta = true;
                while (abierta)
                {
                    int leidos = 0;
                    while (leidos < LONGITUD_REGISTRO)
                    {
                        if (leidos > 0 && !socket.Poll(1000000, SelectMode.SelectRead))
                            break;
                        int n = LeerSeguro(socket, buffer, leidos);
                        if (n <= 0) { abierta = false; break; }
                        leidos += n;
                    }
                    // the whole record, zero bytes included (a record leaves some fields as zeros)
                    string registro = Latin1.GetString(buffer, 0, leidos);
                    if (registro.TrimEnd('\0').Length >= 4)
                        Procesar(registro);
                }
                lock (bloqueo) GuardarMemoria();
            }
        }

        static int LeerSeguro(Socket socket, byte[] buffer, int desde)
        {
            try { return socket.Receive(buffer, desde, buffer.Length - desde, SocketFlags.None); }
            catch (SocketException) { return 0; }
        }

        /// <summary>Keeps one record and queues the answer it asks for.</summary>
        void Procesar(string r)
        {
            Console.WriteLine("<- " + r.Replace('\0', ' '));
            string dir = r.Substring(0, 2), tipo = r.Substring(2, 2);
            string grp = Campo(r, 4, 2, "00"), cuerpo = r.Length > 6 ? r.Substring(6) : "";
            lock (bloqueo)
            {
                File.AppendAllText(Path.Combine(carpetaBalanza, "recibidos.txt"), r.Replace('\0', ' ') + Environment.NewLine, Latin1);
                if (!TiposControl.Contains(tipo))
                    Recordar(r);
            }
            switch (tipo)
            {
                case "P0":
                    // 021 writes address, P0, the scale's group (empty where dat_balanza.Grupo is) and ASK000000<nonce>
                    int ask = r.IndexOf("ASK", 4);
                    if (ask == 4 || ask == 6)
                    {
                        List<string> ventas = Ventas(dir);
                        ventas.Add(Registro(dir, "P0", ask == 4 ? grupo : grp, "RES0000NO" + Campo(r, ask + 9, 6, "000000")));
                        respuestas.Add(ventas);
                    }
                    break;
                case "KB":
                    if (cuerpo.StartsWith("116337373737373737373761"))
                        respuestas.Add(new List<string> { Registro(dir, "30", grp) });
                    else if (cuerpo.StartsWith("06630101010161"))
                        respuestas.Add(new List<string> { Cierre(dir, grp) });
                    else if (cuerpo.StartsWith("020200"))
                        respuestas.Add(Datos(dir, "ALL", r));
                    else if (cuerpo.StartsWith("0202"))
                    {
                        // 012 full backup: every record held, on the PC's port, then the end.
                        List<string> copia;
                        lock (bloqueo) copia = memoria.Select(m => Completar(dir, m)).ToList();
                        respuestas.Add(copia);
                    }
                    break;
                case "KH":
                    if (cuerpo.StartsWith("0800E503"))
                        respuestas.Add(new List<string> { Registro(dir, "30", grp) });
                    else if (cuerpo.StartsWith("0500E500"))
                        respuestas.Add(new List<string> { Cierre(dir, grp) });
                    break;
                case "PB":
                    respuestas.Add(Datos(dir, Campo(r, 6, 3, ""), r));
                    break;
            }
        }

        /// <summary>Keeps a data record (from the type on); article records by type and id.</summary>
        void Recordar(string r)
        {
            string linea = r.Substring(2);
            if (TiposArticulo.Contains(r.Substring(2, 2)) && r.Length >= 13)
            {
                string clave = r.Substring(2, 2) + r.Substring(7, 6);
                memoria.RemoveAll(m => m.Length >= 11 && m.Substring(0, 2) + m.Substring(5, 6) == clave);
                if (r[6] != 'B')
                    memoria.Add(linea);
            }
            else if (!memoria.Contains(linea))
                memoria.Add(linea);
        }

        /// <summary>Answer to a data request: the records asked for, then the request back with 00 at 11.</summary>
        List<string> Datos(string dir, string clase, string peticion)
        {
            List<string> salida = new List<string>();
            if (clase == "006")
            {
                // Articles, from the records held; 01 at 9 = one article, id at 13 (10 digits).
                long id = Campo(peticion, 9, 2, "00") == "01" ? long.Parse(Campo(peticion, 13, 10, "0")) : -1;
                lock (bloqueo)
                    salida.AddRange(memoria.Where(m => TiposArticulo.Contains(m.Substring(0, 2)) && m.Length >= 11
                        && (id < 0 || long.TryParse(m.Substring(5, 6), out long idArt) && idArt == id)).Select(m => Completar(dir, m)));
            }
            else
            {
                string[] tipos;
                switch (clase)
                {
                    case "001": tipos = new[] { "4R", "H6", "4H", "TL" }; break;
                    case "002": tipos = new[] { "SM" }; break;
                    case "005": tipos = new[] { "B7" }; break;
                    case "007": tipos = new[] { "C5", "2I" }; break;
                    case "ALL": tipos = null; break;
                    default: tipos = new string[0]; break;
                }
                salida.AddRange(LineasDe(ficheroDatos).Where(l => tipos == null || tipos.Contains(l.Substring(0, 2))).Select(l => Completar(dir, l)));
            }
            string fin = peticion.Length < 13 ? peticion.PadRight(13, '0') : peticion;
            fin = fin.Substring(0, 11) + "00" + fin.Substring(13);
            salida.Add(Completar(fin.Substring(0, 2), fin.Substring(2)));
            return salida;
        }

        /// <summary>The sales of the sales file not yet sent, as records of this address; from then on they count as sent
        /// (a scale sends each sale once: the PC's ask carries no ticket number, and it keeps no other mark).</summary>
        List<string> Ventas(string dir)
        {
            lock (bloqueo)
            {
                List<string> lineas = LineasDe(ficheroVentas);
                int desde = Math.Min(Math.Max(Contador("ventas_enviadas.txt"), VentasCerradas()), lineas.Count);
                File.WriteAllText(Path.Combine(carpetaBalanza, "ventas_enviadas.txt"), lineas.Count.ToString());
                return lineas.Skip(desde).Select(l => Completar(dir, l)).ToList();
            }
        }

        int VentasCerradas()
        {
            return Contador("ventas_cerradas.txt");
        }

        int Contador(string fichero)
        {
            string f = Path.Combine(carpetaBalanza, fichero);
            return File.Exists(f) ? int.Parse(File.ReadAllText(f).Trim()) : 0;
        }

        /// <summary>
        /// End-of-day close: F9 with the deleted flag at 6, the close number at 7 (4 digits), six
        /// groups of count (5), sign (1) and amount (9) from 11 (all tickets, wholesale, negative,
        /// weighed, not weighed, returned), 19 free characters from 101 and the date (yyMMddHHmm)
        /// at 120. Tickets are the closing segments of the sales sent since the last close (LA, LY:
        /// movement letter B/E/I/N/O at 6; HV, HA: F at 13; HT: 17-18 equal to 19-20), with their
        /// sign and total as the PC reads them; sign '-' is negative. Only the first and the
        /// negative groups can be worked out from those records; the others go as zeros.
        /// </summary>
        string Cierre(string dir, string grp)
        {
            lock (bloqueo)
            {
                List<string> lineas = LineasDe(ficheroVentas);
                int desde = Math.Min(VentasCerradas(), lineas.Count);
                long clientes = 0, total = 0, negativos = 0, totalNegativos = 0;
                foreach (string l in lineas.Skip(desde))
                {
                    string r = Completar(dir, l);
                    long importe;
                    if (!ImporteDeTicket(r, out importe))
                        continue;
                    clientes++;
                    total += importe;
                    if (importe < 0) { negativos++; totalNegativos += importe; }
                }
                string fNumero = Path.Combine(carpetaBalanza, "cierre.txt");
                int numero = (File.Exists(fNumero) ? int.Parse(File.ReadAllText(fNumero).Trim()) : 0) % 9999 + 1;
                File.WriteAllText(fNumero, numero.ToString());
                File.WriteAllText(Path.Combine(carpetaBalanza, "ventas_cerradas.txt"), lineas.Count.ToString());

                StringBuilder f9 = new StringBuilder(dir + "F9" + grp + "0" + numero.ToString("0000"));
                f9.Append(Grupo(clientes, total)).Append(Grupo(0, 0)).Append(Grupo(negativos, totalNegativos));
                f9.Append(Grupo(0, 0)).Append(Grupo(0, 0)).Append(Grupo(0, 0));
                f9.Append(new string('0', 19)).Append(DateTime.Now.ToString("yyMMddHHmm"));
                return f9.ToString();
            }
        }

        static string Grupo(long cuenta, long importe)
        {
            return (cuenta % 100000).ToString("00000") + (importe < 0 ? "-" : "0") + (Math.Abs(importe) % 1000000000).ToString("000000000");
        }

        static bool ImporteDeTicket(string r, out long importe)
        {
            importe = 0;
            int signo;
            switch (r.Substring(2, 2))
            {
                case "LA": if ("BEINO".IndexOf(r[6]) < 0) return false; signo = 21; break;
                case "LY": if ("BEINO".IndexOf(r[6]) < 0) return false; signo = 22; break;
                case "HV":
                case "HA": if (r[13] != 'F') return false; signo = 15; break;
                case "HT": if (r.Substring(17, 2) != r.Substring(19, 2)) return false; signo = 22; break;
                default: return false;
            }
            if (!long.TryParse(r.Substring(signo + 1, 9), out importe))
                return false;
            if (r[signo] == '-') importe = -importe;
            return true;
        }

        /// <summary>Connects to the PC (from this scale's address) and sends the records; retries
        /// while the PC is not listening yet, up to segundosConexion.</summary>
        bool EnviarAlPC(List<string> registros)
        {
            DateTime limite = DateTime.Now.AddSeconds(segundosConexion);
            while (true)
            {
                try
                {
                    using (TcpClient cliente = new TcpClient(new IPEndPoint(ip, 0)))
                    {
                        cliente.NoDelay = true;
                        cliente.Connect(ipPC, puertoTx);
                        NetworkStream flujo = cliente.GetStream();
                        foreach (string r in registros)
                        {
                            byte[] b = Latin1.GetBytes(r);
                            flujo.Write(b, 0, b.Length);
                            Console.WriteLine("-> " + r);
                            lock (bloqueo) File.AppendAllText(Path.Combine(carpetaBalanza, "enviados.txt"), r + Environment.NewLine, Latin1);
                        }
                        flujo.Flush();
                        cliente.Client.Shutdown(SocketShutdown.Send);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    if (DateTime.Now > limite)
                    {
                        Console.WriteLine("!! PC " + ipPC + ":" + puertoTx + ": " + ex.Message);
                        return false;
                    }
                    Thread.Sleep(250);
                }
            }
        }

        void CargarMemoria()
        {
            string f = Path.Combine(carpetaBalanza, "memoria.txt");
            if (File.Exists(f))
                memoria = File.ReadAllLines(f, Latin1).Where(l => l.Length >= 2).ToList();
        }

        void GuardarMemoria()
        {
            File.WriteAllLines(Path.Combine(carpetaBalanza, "memoria.txt"), memoria, Latin1);
        }

        static List<string> LineasDe(string fichero)
        {
            if (string.IsNullOrEmpty(fichero) || !File.Exists(fichero))
                return new List<string>();
            return File.ReadAllLines(fichero, Latin1).Select(l => l.TrimEnd('\r', '\n')).Where(l => l.Trim().Length >= 2).ToList();
        }

        static string Campo(string r, int desde, int largo, string porDefecto)
        {
            return r.Length >= desde + largo ? r.Substring(desde, largo) : porDefecto;
        }

        /// <summary>Address + the line (a record from its type on), cut or padded with '0' to 130.</summary>
        static string Completar(string dir, string linea)
        {
            string r = dir + linea;
            return r.Length > LONGITUD_REGISTRO ? r.Substring(0, LONGITUD_REGISTRO) : r.PadRight(LONGITUD_REGISTRO, '0');
        }

        static string Registro(string dir, string tipo, string grp, string resto = "")
        {
            return Completar(dir, tipo + grp + resto);
        }
    }
}
