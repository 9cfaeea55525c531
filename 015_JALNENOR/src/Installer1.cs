/*
 * Once setup commits, changes to the folder of this assembly and launches the label designer
 * executable from it.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Configuration.Install;


namespace JALNENOR
{
    [RunInstaller(true)]
    public partial class Installer1 : Installer
    {
        public Installer1()
        {
            this.InitializeComponent();
            // Committed is raised after the whole installation commits, so the program files are
            // already installed.
            this.Committed += Installer1_Committed;
        }

        void Installer1_Committed(object sender, InstallEventArgs e)
        {
            // The started process inherits this working directory.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            Process.Start(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Dalbebex Label Designer.exe");
        }
    }
}
