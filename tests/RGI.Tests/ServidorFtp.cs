using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// A real FTP server on 127.0.0.1 (Debian's python3-pyftpdlib) over a folder of its own, with one
/// user that may write. Started for the tests that need it and stopped at the end.
/// </summary>
public class ServidorFtp : IDisposable
{
    public const string Usuario = "rgi", Clave = "rgi";
    public readonly int Puerto;
    public readonly string Carpeta;
    private readonly Process proceso;

    public ServidorFtp()
    {
        Carpeta = Path.Combine(Path.GetTempPath(), "rgi_ftp_" + Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(Carpeta);
        // the first free port of 2121-2130 (the range these tests keep to)
        for (Puerto = 2121; Puerto < 2130; Puerto++)
        {
            var l = new TcpListener(System.Net.IPAddress.Loopback, Puerto);
            try { l.Start(); l.Stop(); break; } catch (SocketException) { }
        }
        proceso = Process.Start(new ProcessStartInfo("/usr/bin/python3",
            "-m pyftpdlib -i 127.0.0.1 -p " + Puerto + " -w -d " + Carpeta + " -u " + Usuario + " -P " + Clave)
        { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
        proceso.ErrorDataReceived += (s, e) => { };
        proceso.BeginErrorReadLine();
        for (int i = 0; i < 50; i++)
        {
            try { using (new TcpClient("127.0.0.1", Puerto)) return; }
            catch (SocketException) { Thread.Sleep(100); }
        }
        throw new Exception("pyftpdlib did not start (apt-get install python3-pyftpdlib)");
    }

    /// <summary>The site as a LineData.xml path names it (011 writes it so).</summary>
    public string Ruta(string fichero, string carpeta) =>
        "ftp://Server=127.0.0.1; File=" + fichero + "; Port=" + Puerto + "; UserId=" + Usuario + "; Password=" + Clave + "; Directory=" + carpeta;

    public void Dispose()
    {
        try { proceso.Kill(); proceso.WaitForExit(2000); } catch { }
        try { Directory.Delete(Carpeta, true); } catch { }
    }
}
