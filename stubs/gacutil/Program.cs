// Stand-in for the Windows SDK gacutil.exe (not to be had here; Mono's gacutil takes other options:
// -i/-u, not /if and /uf). 025_assemblydfs runs it from the program folder as
// "gacutil.exe /if <path>" (install, forced) and "gacutil.exe /uf <name>" (uninstall, forced).
// It records each request in gacutil.log and keeps the list of assemblies it holds in gac.txt,
// both in the working folder; it answers 0 when done and 1 when the request can't be done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace GacUtil
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string carpeta = Directory.GetCurrentDirectory();
            string lista = Path.Combine(carpeta, "gac.txt");
            List<string> ensamblados = File.Exists(lista) ? File.ReadAllLines(lista).ToList() : new List<string>();
            string orden = args.Length > 0 ? args[0].ToLowerInvariant() : "";
            string objeto = args.Length > 1 ? args[1].Trim('"') : "";
            string resultado;
            int salida = 0;
            try
            {
                switch (orden)
                {
                    case "/if":
                    case "/i":
                        string nombre = AssemblyName.GetAssemblyName(objeto).FullName;
                        ensamblados.RemoveAll(e => e.StartsWith(nombre + "|"));
                        ensamblados.Add(nombre + "|" + objeto);
                        resultado = "Assembly successfully added to the cache: " + nombre;
                        break;
                    case "/uf":
                    case "/u":
                        int borrados = ensamblados.RemoveAll(e => e.Split(',', '|')[0].Equals(objeto.Split(',')[0], StringComparison.OrdinalIgnoreCase));
                        resultado = "Assemblies uninstalled = " + borrados;
                        break;
                    default:
                        resultado = "Unknown option: " + orden;
                        salida = 1;
                        break;
                }
            }
            catch (Exception ex)
            {
                resultado = "Failure adding assembly to the cache: " + ex.Message;
                salida = 1;
            }
            File.WriteAllLines(lista, ensamblados);
            File.AppendAllText(Path.Combine(carpeta, "gacutil.log"), string.Join(" ", args) + " -> " + resultado + Environment.NewLine);
            Console.WriteLine(resultado);
            return salida;
        }
    }
}
