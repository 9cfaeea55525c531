/*
 * Runs a simulated scale process for a test and points the schema's company row and scale 1 row at
 * it. The constructor writes the sales file, updates both rows through BaseRgi.Escalar, starts the
 * process under mono from the program folder, and blocks until it reports that it is listening.
 * Recibidos reads what the scale got, and Dispose asks it to quit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// The stand-in scale (stubs/scale) on 127.0.N.x:3000, answering the PC on 127.0.N.1:3001, and
/// the scale row of the test schema pointed at it.
/// </summary>
public class Balanza : IDisposable
{
    public readonly string Ip;
    public readonly string Carpeta;
    private readonly Process proceso;

    public Balanza(BaseRgi b, string ip, string ventas = "")
    {
        Ip = ip;
        Carpeta = Path.Combine(b.Programa, "balanza");
        Directory.CreateDirectory(Carpeta);
        string fichero = Path.Combine(Carpeta, "ventas.txt");
        File.WriteAllText(fichero, ventas);
        string pc = ip.Substring(0, ip.LastIndexOf('.')) + ".1";
        b.Escalar("UPDATE dat_empresa SET Dir_IP='" + pc + "' WHERE IdEmpresa=1");
        b.Escalar("UPDATE dat_balanza SET Dir_IP='" + ip + "', PuertoRecepcion_Rx=3000, PuertoEnvio_Tx=3001, DireccionLogica=1 WHERE IdBalanza=1");
        var psi = new ProcessStartInfo("mono", "EscalaSimulada.exe " + ip + " 3000 " + pc + " 3001 --ventas " + fichero + " --carpeta " + Carpeta)
        { WorkingDirectory = Application.StartupPath, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true };
        proceso = Process.Start(psi);
        string linea;
        // Lines are skipped until "Escuchando". A null means the process exited before listening.
        while ((linea = proceso.StandardOutput.ReadLine()) != null && !linea.StartsWith("Escuchando")) { }
        if (linea == null) throw new Exception("the stand-in scale did not start");
        // Drains the output so the scale never blocks on a full pipe.
        new Thread(() => { while (proceso.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
    }

    /// <summary>Records the scale has received (recibidos.txt of its folder).</summary>
    public string[] Recibidos()
    {
        // recibidos.txt may sit in a subfolder, so the whole tree is searched. Before any record
        // arrives, the result is empty.
        string f = Directory.GetFiles(Carpeta, "recibidos.txt", SearchOption.AllDirectories).FirstOrDefault();
        return f == null ? new string[0] : File.ReadAllLines(f);
    }

    public void Dispose()
    {
        // Asks the process to quit, waits 3 seconds, then kills it. Errors are ignored so disposal
        // always finishes.
        try { proceso.StandardInput.WriteLine("salir"); if (!proceso.WaitForExit(3000)) proceso.Kill(); } catch { }
    }
}
