/*
 * Associates a file extension with a program in the registry of the current user
 * (Software\Classes): the extension's key names a program type, whose key holds the description,
 * the icon and the "open" command. ExtensionContextMenu adds the program's "open" entry to the
 * context menu of the given extension.
 */
using System;
using Microsoft.Win32;

namespace Associate
{
    public class AssociateExt : IDisposable
    {
        private const string CLASES = @"Software\Classes\";
        private string tipo;
        private string exe;

        /// <summary>Associates the extension with the program, without an icon of its own.</summary>
        public void Associate(string descripcion, string exe, string extension) => Associate(descripcion, exe, extension, null);

        /// <summary>Associates the extension with the program; the icon file is used for its files when given.</summary>
        public void Associate(string descripcion, string exe, string extension, string icono)
        {
            this.exe = exe;
            tipo = extension.TrimStart('.').ToUpperInvariant() + "File";
            using (RegistryKey ext = Registry.CurrentUser.CreateSubKey(CLASES + extension))
                ext.SetValue("", tipo);
            using (RegistryKey clase = Registry.CurrentUser.CreateSubKey(CLASES + tipo))
            {
                clase.SetValue("", descripcion);
                if (!string.IsNullOrEmpty(icono))
                    using (RegistryKey ic = clase.CreateSubKey("DefaultIcon")) ic.SetValue("", icono);
                using (RegistryKey cmd = clase.CreateSubKey(@"shell\open\command")) cmd.SetValue("", "\"" + exe + "\" \"%1\"");
            }
        }

        /// <summary>Adds the program's "open" entry to the context menu of files with this extension.</summary>
        public string ExtensionContextMenu
        {
            set
            {
                using (RegistryKey cmd = Registry.CurrentUser.CreateSubKey(CLASES + value + @"\shell\open\command"))
                    cmd.SetValue("", "\"" + exe + "\" \"%1\"");
            }
        }

        public void Dispose() { }
    }
}
