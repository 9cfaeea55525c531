// The running program's path as Application.ExecutablePath (and so StartupPath) reads it: under
// Mono that is the process's first command-line argument, for `mono xunit.console.exe` the test
// runner, whose file version has three parts. Inside this scope it is the program's own exe beside
// the tests (the startup folder stays the same), as `mono LBS.exe` starts it; on Dispose the
// runner's arguments come back.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace LBS.Tests
{
    sealed class ComoPrograma : IDisposable
    {
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        readonly string[] argumentos = Environment.GetCommandLineArgs();

        public ComoPrograma(string exe)
        {
            string[] programa = (string[])argumentos.Clone();
            programa[0] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
            mono_runtime_set_main_args(programa.Length, programa);
        }

        public void Dispose() => mono_runtime_set_main_args(argumentos.Length, argumentos);
    }
}
