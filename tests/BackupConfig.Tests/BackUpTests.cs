/*
 * Checks BackUp.ComprobarConfig and BackUp.ComprobarXMLScaleConfig on a config file in a new
 * random folder. A well-formed file is copied into a BackupConfig subfolder, and a broken or
 * deleted file is written back from that copy. A well-formed file whose copy can't be replaced is
 * left unchanged.
 */
using System.IO;
using BackupConfig;
using Xunit;

public class BackUpTests
{
    const string Valido = "<?xml version=\"1.0\"?><configuration><connectionStrings><add name=\"cnnString\" connectionString=\"server=127.0.0.1\"/></connectionStrings></configuration>";

    [Fact]
    public void ComprobarConfig_guarda_copia_del_valido_y_restaura_el_roto()
    {
        // A folder relative to the test's: the code rebuilds the folder with backslashes, which Mono's XML reader
        // (through a file URI) resolves against the current folder.
        string carpeta = "bkcfg" + Path.GetRandomFileName();
        Directory.CreateDirectory(carpeta);
        string fichero = Path.Combine(carpeta, "RGI.exe.config");
        File.WriteAllText(fichero, Valido);

        BackUp.ComprobarConfig(fichero);
        Assert.Equal(Valido, File.ReadAllText(Path.Combine(carpeta, "BackupConfig", "RGI.exe.config")));

        // Truncated XML, so the next check must treat the file as broken and restore the copy made
        // by the first call.
        File.WriteAllText(fichero, "<configuration><connectionStrings>");
        BackUp.ComprobarConfig(fichero);
        Assert.Equal(Valido, File.ReadAllText(fichero));

        // With the file gone, ComprobarXMLScaleConfig must still recreate it from the saved copy.
        File.Delete(fichero);
        BackUp.ComprobarXMLScaleConfig(fichero);
        Assert.Equal(Valido, File.ReadAllText(fichero));
        Directory.Delete(carpeta, true);
    }

    [Fact]
    public void Un_fichero_valido_cuya_copia_no_se_puede_guardar_se_deja_como_esta()
    {
        string carpeta = "bkcfg" + Path.GetRandomFileName();
        string fichero = Path.Combine(carpeta, "RGI.exe.config");
        string copia = Path.Combine(carpeta, "BackupConfig", "RGI.exe.config");
        // Creating BackupConfig2 also creates BackupConfig above it, so both copy locations exist
        // before any file is written.
        Directory.CreateDirectory(Path.Combine(carpeta, "BackupConfig", "BackupConfig2"));
        // Older copies of the file, the first one held open so the new copy can't replace it.
        string antiguo = Valido.Replace("127.0.0.1", "127.0.0.2");
        File.WriteAllText(copia, antiguo);
        File.WriteAllText(Path.Combine(carpeta, "BackupConfig", "BackupConfig2", "RGI.exe.config"), antiguo);
        File.WriteAllText(fichero, Valido);

        // FileShare.None keeps the first copy locked until the block ends; neither call can write
        // it, and the file being checked must come through both calls untouched.
        using (new FileStream(copia, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
        {
            BackUp.ComprobarConfig(fichero);
            Assert.Equal(Valido, File.ReadAllText(fichero));
            BackUp.ComprobarXMLScaleConfig(fichero);
            Assert.Equal(Valido, File.ReadAllText(fichero));
        }
        Directory.Delete(carpeta, true);
    }
}
