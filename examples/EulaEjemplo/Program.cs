/*
 * Example of EULA2003 as an installer calls it: shows the licence agreement until it is accepted
 * for the given value of HKLM\SOFTWARE\EULA; a later run with the same value shows nothing.
 * Declining ends the process.   mono EulaEjemplo.exe [value]
 */
using System;
using EULA2003;
using Microsoft.Win32;

namespace EulaEjemplo
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string valor = args.Length > 0 ? args[0] : "EulaEjemplo";
            Registry.LocalMachine.CreateSubKey("SOFTWARE").Close();
            new EulaSecurity().ComprobarLicenciaEula(valor);
            Console.WriteLine(valor + " = " + Registry.LocalMachine.OpenSubKey(@"SOFTWARE\EULA").GetValue(valor));
        }
    }
}
