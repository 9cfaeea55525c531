/*
 * Looks up a caller-named value under HKEY_LOCAL_MACHINE\SOFTWARE\EULA and shows FrmLicense
 * modally when that value is missing or reads "false". Cancelling that dialog kills the current
 * process. The three check overloads differ only in the logo path and company name they pass on.
 * Each check stores the value name in a field before the private show method reads it. The public
 * show methods open the form without any registry access and ignore its result.
 */
using System;
using Microsoft.Win32;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace EULA2003
{
    public class EulaSecurity: System.ComponentModel.Component
    {
        /// <summary>
        /// Set by each check overload and read by the private show methods when they build the
        /// form, so a check must run before those methods.
        /// </summary>
        string registryKey = string.Empty;

        public EulaSecurity()
        {

        }
        public void ComprobarLicenciaEula(string registryKey_)
        {
            registryKey = registryKey_;
            // Opened writable so the EULA subkey can be created and the value written; a missing
            // SOFTWARE key would give null and fail on the next line.
            RegistryKey Software = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            RegistryKey Eula = Software.OpenSubKey("EULA", true);
            if (Eula == null)
            {
                Eula = Software.CreateSubKey("EULA");
            }
            // The null default lets a missing value be told apart from one stored as false.
            object valor = Eula.GetValue(registryKey, null);
            // The text is upper-cased first, so "False" and "false" both match; any other text,
            // such as "True", skips the dialog. A stored bool false converts to "False".
            if (valor == null || Convert.ToString(valor).ToUpper().Equals("FALSE"))
            {
                if (valor == null)
                    Eula.SetValue(registryKey, false);
                MostrarFormularioEula(Eula);
            }
        }

        /// <summary>
        /// Same check as the first overload, but also hands the logo path to the form.
        /// </summary>
        public void ComprobarLicenciaEula(string registryKey_, string pathComanyImage)
        {
            registryKey = registryKey_;
            RegistryKey Software = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            RegistryKey Eula = Software.OpenSubKey("EULA", true);
            if (Eula == null)
            {
                Eula = Software.CreateSubKey("EULA");
            }
            object valor = Eula.GetValue(registryKey, null);
            if (valor == null || Convert.ToString(valor).ToUpper().Equals("FALSE"))
            {
                if (valor == null)
                    Eula.SetValue(registryKey, false);
                MostrarFormularioEula(Eula, pathComanyImage);
            }
        }


        public void ComprobarLicenciaEula(string registryKey_, string pathComanyImage,string companyName)
        {
            registryKey = registryKey_;
            RegistryKey Software = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            RegistryKey Eula = Software.OpenSubKey("EULA", true);
            if (Eula == null)
            {
                Eula = Software.CreateSubKey("EULA");
            }
            object valor = Eula.GetValue(registryKey, null);
            if (valor == null || Convert.ToString(valor).ToUpper().Equals("FALSE"))
            {
                if (valor == null)
                    Eula.SetValue(registryKey, false);
                MostrarFormularioEula(Eula, pathComanyImage,companyName);
            }
        }

        void MostrarFormularioEula(RegistryKey registro)
        {
            FrmLicense fLicencia = new FrmLicense(registro,registryKey);
          
            if (fLicencia.ShowDialog() == DialogResult.Cancel)
            {
                // Kill ends the process at once, with no normal shutdown; any other dialog result
                // returns to the caller.
                Process.GetCurrentProcess().Kill();
            }
        }
        void MostrarFormularioEula(RegistryKey registro,string pathCompanyImage)
        {
            FrmLicense fLicencia = new FrmLicense(registro, registryKey, pathCompanyImage);

            if (fLicencia.ShowDialog() == DialogResult.Cancel)
            {
                Process.GetCurrentProcess().Kill();
            }
        }

        void MostrarFormularioEula(RegistryKey registro, string pathCompanyImage, string companyName)
        {
            FrmLicense fLicencia = new FrmLicense(registro, registryKey, pathCompanyImage, companyName);

            if (fLicencia.ShowDialog() == DialogResult.Cancel)
            {
                Process.GetCurrentProcess().Kill();
            }
        }      

        /// <summary>
        /// Shows the agreement on demand with no registry key or value name and ignores the result,
        /// so declining here does not end the program.
        /// </summary>
        public void MostrarFormularioEula()
        {
            FrmLicense fLicencia = new FrmLicense();
          
            fLicencia.ShowDialog();
           
        }
        public void MostrarFormularioEula(string pathCompanyImage)
        {
            FrmLicense fLicencia = new FrmLicense(pathCompanyImage);

            fLicencia.ShowDialog();
        }
        public void MostrarFormularioEula(string pathCompanyImage, string companyName)
        {
            FrmLicense fLicencia = new FrmLicense(pathCompanyImage, companyName);
         
            fLicencia.ShowDialog();        
        }
    }
}
