/*
 * Keeps a text copy of one file beside it, with a .bak suffix, and can write that copy back. The
 * path comes from the constructor or the write-only Path property and is read by both methods at
 * call time.
 */
using System.IO ;

namespace FuncionesCom
{
    public class BackUpConfig
    {
        #region Constantes
        public const string EXTENSIONSEGURIDAD = ".bak";
        #endregion

        public string Path
        {
            set
            {
                path = value; 
            }
        }

        private string path = string.Empty;

        public BackUpConfig(string path_)
        {
            path = path_;
        }

        /// <summary>
        /// Skips an empty path or a missing file; otherwise the .bak copy is created or overwritten
        /// with the file's whole text.
        /// </summary>
        public void Save()
        {
            if( !string.IsNullOrEmpty(path) )
            {
                if (File.Exists(path))
                {
                    using (StreamReader sr = new StreamReader(path))
                    using (StreamWriter sw = new StreamWriter(path + EXTENSIONSEGURIDAD))
                    {
                        sw.Write(sr.ReadToEnd());
                        sw.Close();
                        sr.Close();
                    }
                }
            }
        }

        public void Load()
        {
            if (File.Exists(path + EXTENSIONSEGURIDAD))
            {
                using (StreamReader sr = new StreamReader(path + EXTENSIONSEGURIDAD))
                // The false flag opens the target for overwriting, so the backup text replaces
                // whatever the file already holds.
                using (StreamWriter sw = new StreamWriter(path, false))
                {
                    sw.Write(sr.ReadToEnd());
                    sw.Close();
                    sr.Close();
                }
            }
        }

    }
}
