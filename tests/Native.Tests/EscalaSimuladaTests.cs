using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Xunit;

namespace Native.Tests
{
    /// <summary>
    /// Starts the stand-in scale on 127.0.0.2 and talks to it through libcommL (as 021 does) and
    /// libDibalscop (as 012 does).
    /// </summary>
    public class EscalaSimuladaTests : IDisposable
    {
        /// <summary>
        /// The tests treat a handle above 0 as success and 1 as a successful close; a timer of 5
        /// and an empty log path are used throughout.
        /// </summary>
        [DllImport("commL.dll")] static extern int ClientConnectFromEx2(string sDirBal, int iPuertoBal, string sDirPC, int iPuertoPC, string sRutaLogs, int iTimer);
        [DllImport("commL.dll")] static extern int SendMessageEx2(int iClientHandle, byte[] sSendBuffer, int iLongBuffer, string sRutaLogs, int iTimer, bool bTransformacion);
        [DllImport("commL.dll")] static extern int ReadMessageEx2(int iServerHandle, byte[] sMsgRXm, int piLongMsgRX, string sRutaLogs, int iTimer, bool bTransformacion);
        [DllImport("commL.dll")] static extern int ServerOpenEx2(string sDirPC, int iPuertoPC, string sRutaLogs, int iTimer);
        [DllImport("commL.dll")] static extern int ServerCloseEx2(int iServerHandle, int iModo, string sRutaLogs);
        [DllImport("commL.dll")] static extern int ClientCloseEx2(int iClientHandle, string sRutaLogs);

        /// <summary>
        /// Marshalled in field order as a sequential struct with ANSI strings by default, so its
        /// fields must keep this order and these types.
        /// </summary>
        public struct DibalScale
        {
            public int masterAddress; public string IpAddress; public int txPort; public int rxPort;
            public string model; public string display; public string section; public int group;
            public string logsPath; public string backupFile;
        }
        public struct DibalRegister { public string register; public int sendCompleted; }
        /// <summary>
        /// Returns a pointer to an ANSI string, which is read with PtrToStringAnsi and must be
        /// "OK".
        /// </summary>
        [DllImport("Dibalscop.dll")] static extern IntPtr RegistersSend(DibalScale[] myScales, int numberScales, DibalRegister[] myRegisters, int numberRegisters, int showWindow, int closeTime);
        [DllImport("Dibalscop.dll")] static extern int ReadRegisterEx(ref int serverHandle, byte[] register, string scaleIpAddress, int scalePortTx, string pcIpAddress, int pcPorRx, int timeOut, string pathLogs);

        const string IP_BALANZA = "127.0.0.2";
        /// <summary>
        /// The PC connects to the scale on RX and opens its own server on TX, where the scale's
        /// replies arrive.
        /// </summary>
        const int RX = 3300, TX = 3301;
        /// <summary>
        /// A new GUID per instance keeps every test's files apart.
        /// </summary>
        readonly string carpeta = Path.Combine(Path.GetTempPath(), "escala_" + Guid.NewGuid().ToString("N"));
        readonly Process escala;

        public EscalaSimuladaTests()
        {
            Directory.CreateDirectory(carpeta);
            // Two tickets closed by their HV segment (F at 13, sign at 15, total at 16), one of them negative.
            File.WriteAllLines(Path.Combine(carpeta, "ventas.txt"), new[] {
                "HV000000000F0" + "0" + "000001250",
                "HV000000000F0" + "-" + "000000200" });
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EscalaSimulada.exe");
            escala = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + IP_BALANZA + " " + RX + " 127.0.0.1 " + TX +
                " --carpeta \"" + carpeta + "\" --ventas \"" + Path.Combine(carpeta, "ventas.txt") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            // The first line is read before any test talks, so the scale is already listening.
            string linea = escala.StandardOutput.ReadLine();
            Assert.StartsWith("Escuchando", linea);
            // Output is drained in the background so the redirected pipe never fills up and blocks
            // the process.
            new Thread(() => { while (escala.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the process has already exited; that case
            // is ignored.
            try { escala.Kill(); } catch (InvalidOperationException) { }
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// For example, "01P000ASK000000004217" has 21 characters and gets 109 '0's appended to
        /// reach 130.
        /// </summary>
        static byte[] Registro(string s) { return Encoding.ASCII.GetBytes(s.PadRight(130, '0')); }

        [Fact]
        public void PeticionDeVentasYCierre_PorCommL()
        {
            int servidor = ServerOpenEx2("127.0.0.1", TX, "", 5);
            int cliente = ClientConnectFromEx2(IP_BALANZA, RX, "127.0.0.1", TX, "", 5);
            try
            {
                Assert.True(servidor > 0 && cliente > 0);

                // A sales request. Its last six digits, 004217, come back in the result record.
                Assert.Equal(130, SendMessageEx2(cliente, Registro("01P000ASK000000004217"), 130, "", 5, false));
                byte[] b = new byte[130];
                // The first reply is the first ticket line from ventas.txt, prefixed by the
                // address 01.
                Assert.Equal(130, ReadMessageEx2(servidor, b, 130, "", 5, false));
                Assert.StartsWith("01HV000000000F00000001250", Encoding.ASCII.GetString(b));
                // The second read is the negative ticket and the third is the result record.
                Assert.Equal(130, ReadMessageEx2(servidor, b, 130, "", 5, false));
                Assert.Equal(130, ReadMessageEx2(servidor, b, 130, "", 5, false));
                string res = Encoding.ASCII.GetString(b);
                Assert.Equal("P0", res.Substring(2, 2));
                Assert.Equal("RES", res.Substring(6, 3));
                // NO is the value the result record carries at offset 13 for this request.
                Assert.Equal("NO", res.Substring(13, 2));
                Assert.Equal("004217", res.Substring(15, 6));
                // With nothing more pending within the timer, the read returns -2.
                Assert.Equal(-2, ReadMessageEx2(servidor, b, 130, "", 5, false));

                // End-of-day close: the F9 carries close number 1 and the totals of both tickets.
                Assert.Equal(130, SendMessageEx2(cliente, Registro("01KB0006630101010161"), 130, "", 5, false));
                Assert.Equal(130, ReadMessageEx2(servidor, b, 130, "", 5, false));
                string f9 = Encoding.ASCII.GetString(b);
                Assert.Equal("F9", f9.Substring(2, 2));
                Assert.Equal("0001", f9.Substring(7, 4));
                // First total: 2 tickets, with sign 0 and 1250 + (-200) = 1050.
                Assert.Equal("00002" + "0" + "000001050", f9.Substring(11, 15));
                // At offset 41, the negative tickets: 1 ticket with sign '-' and 200.
                Assert.Equal("00001" + "-" + "000000200", f9.Substring(41, 15));
            }
            finally
            {
                // Closing in finally frees both sockets even when an assert fails; each close
                // returns 1.
                Assert.Equal(1, ClientCloseEx2(cliente, ""));
                Assert.Equal(1, ServerCloseEx2(servidor, 1, ""));
            }
            // The scale logs every record it received in a folder named after its IP and port.
            Assert.Contains("01KB0006630101010161", File.ReadAllText(Path.Combine(carpeta, "127.0.0.2_3300", "recibidos.txt")));
        }

        [Fact]
        public void RestauracionYCopiaDeArticulos_PorElDllDeRegistros()
        {
            // One scale with master address 1; its empty strings leave model, display, section,
            // logs and backup unset.
            DibalScale[] balanzas = { new DibalScale { masterAddress = 1, IpAddress = IP_BALANZA, txPort = TX, rxPort = RX, model = "", display = "", section = "", logsPath = "", backupFile = "" } };
            // Two A records store articles 42 and 43, and the B record for 43 removes it, so the
            // dump read back below holds only 42.
            DibalRegister[] articulos = {
                new DibalRegister { register = "L200A000042ARTICULO42" },
                new DibalRegister { register = "L200A000043ARTICULO43" },
                new DibalRegister { register = "L200B000043" } };
            Assert.Equal("OK", Marshal.PtrToStringAnsi(RegistersSend(balanzas, 1, articulos, articulos.Length, 0, 0)));
            // Gives the simulated scale half a second before the next send.
            Thread.Sleep(500);

            // A PB record asks the scale to send back what it stores, to the PC's TX port.
            Assert.Equal("OK", Marshal.PtrToStringAnsi(RegistersSend(balanzas, 1, new[] { new DibalRegister { register = "PB0000600" } }, 1, 0, 0)));
            int handle = 0;
            byte[] b = new byte[130];
            // The handle starts at 0 and is passed by ref between reads; each read returns 1 while
            // a record arrives.
            Assert.Equal(1, ReadRegisterEx(ref handle, b, IP_BALANZA, TX, "127.0.0.1", TX, 10, ""));
            Assert.StartsWith("01L200A000042ARTICULO42", Encoding.ASCII.GetString(b));
            Assert.Equal(1, ReadRegisterEx(ref handle, b, IP_BALANZA, TX, "127.0.0.1", TX, 10, ""));
            // After the stored articles, the dump ends with a PB record.
            Assert.Equal("PB", Encoding.ASCII.GetString(b, 2, 2));
            // Once nothing is left, the read returns 0 and the handle is back to 0.
            Assert.Equal(0, ReadRegisterEx(ref handle, b, IP_BALANZA, TX, "127.0.0.1", TX, 10, ""));
            Assert.Equal(0, handle);
        }
    }
}
