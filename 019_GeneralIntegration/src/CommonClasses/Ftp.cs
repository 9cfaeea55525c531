/*
 * Un sitio FTP de importación o exportación (fila de dat_ftp o ruta "ftp://Server=..; File=..;
 * Port=..; UserId=..; Password=..; Directory=.." de LineData.xml/ExportData.xml) y sus operaciones
 * sobre el servidor mediante System.Net: listar una carpeta, comprobar, descargar, subir y borrar
 * un fichero. Un fallo al conectar se lanza con el mensaje LogApl.connectFailure, que es el que
 * RGI mira para marcar el sitio como no activo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;
using GeneralIntegration;

namespace CommonClasses
{
    public class Ftp
    {
        public int IdFtp { get; set; }
        public string NombreFtp { get; set; }
        public string ServerFtp { get; set; }
        public int PortFtp { get; set; }
        public string UserFtp { get; set; }
        public string PasswordFtp { get; set; }
        public string DirectoryFtp { get; set; }
        public string FileFtp { get; set; }
        public int IdCarpetaLocal { get; set; }
        public string Name { get { return NombreFtp; } }

        public Ftp()
        {
            PortFtp = 21;
            NombreFtp = ServerFtp = UserFtp = PasswordFtp = DirectoryFtp = FileFtp = string.Empty;
        }

        /// <summary>
        /// Toma el sitio de la ruta de un fichero del XML: ftp://Server=s; File=f; Port=p;
        /// UserId=u; Password=c; Directory=d (los campos en cualquier orden).
        /// </summary>
        public void IniciarSitioFtp(string pathFile)
        {
            foreach (string campo in (pathFile ?? string.Empty).Replace("ftp://", "").Split(';'))
            {
                string cp = campo.Trim();
                int igual = cp.IndexOf('=');
                if (igual <= 0) continue;
                string valor = cp.Substring(igual + 1).Trim();
                switch (cp.Substring(0, igual).Trim())
                {
                    case "Server": ServerFtp = valor; break;
                    case "File": FileFtp = valor; break;
                    case "Port": int p; if (int.TryParse(valor, out p)) PortFtp = p; break;
                    case "UserId": UserFtp = valor; break;
                    case "Password": PasswordFtp = valor; break;
                    case "Directory": DirectoryFtp = valor; break;
                }
            }
        }

        /// <summary>
        /// Toma el sitio de una fila de dat_ftp; con conCarpeta también la carpeta del servidor y
        /// la carpeta local (columnas DirectorioFtp e IdCarpetaLocal de las tablas de sitios de RGI).
        /// </summary>
        public void IniciarSitioFtp(DataRow row, bool conCarpeta)
        {
            int entero;
            int.TryParse(Convert.ToString(row["IdFtp"]), out entero);
            IdFtp = entero;
            NombreFtp = Convert.ToString(row["NombreFtp"]);
            ServerFtp = Convert.ToString(row["ServidorFtp"]);
            if (int.TryParse(Convert.ToString(row["PuertoFtp"]), out entero)) PortFtp = entero;
            UserFtp = Convert.ToString(row["UsuarioFtp"]);
            PasswordFtp = Convert.ToString(row["Password"]);
            if (conCarpeta && row.Table.Columns.Contains("DirectorioFtp"))
                DirectoryFtp = Convert.ToString(row["DirectorioFtp"]);
            if (conCarpeta && row.Table.Columns.Contains("IdCarpetaLocal") && int.TryParse(Convert.ToString(row["IdCarpetaLocal"]), out entero))
                IdCarpetaLocal = entero;
        }

        private string Uri(string fichero)
        {
            string carpeta = (DirectoryFtp ?? string.Empty).Replace('\\', '/').Trim('/');
            return "ftp://" + ServerFtp + ":" + PortFtp + "/" + (carpeta.Length > 0 ? carpeta + "/" : "") + (fichero ?? string.Empty);
        }

        private FtpWebRequest Peticion(string fichero, string metodo, bool binario)
        {
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create(Uri(fichero));
            req.Method = metodo;
            req.Credentials = new NetworkCredential(UserFtp, PasswordFtp);
            req.UseBinary = binario;
            req.UsePassive = true;
            req.KeepAlive = false;
            req.Timeout = 30000;
            return req;
        }

        /// <summary>
        /// Ejecuta la petición; un servidor inaccesible se lanza con el mensaje connectFailure.
        /// </summary>
        private static FtpWebResponse Responder(FtpWebRequest req)
        {
            try
            {
                return (FtpWebResponse)req.GetResponse();
            }
            catch (WebException ex)
            {
                if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.NameResolutionFailure || ex.Status == WebExceptionStatus.Timeout)
                    throw new Exception(LogApl.connectFailure, ex);
                throw;
            }
        }

        /// <summary>
        /// Nombres de la carpeta del sitio; cada uno con true si es una carpeta.
        /// </summary>
        private List<KeyValuePair<string, bool>> Listar()
        {
            List<KeyValuePair<string, bool>> lista = new List<KeyValuePair<string, bool>>();
            using (FtpWebResponse resp = Responder(Peticion(string.Empty, WebRequestMethods.Ftp.ListDirectoryDetails, false)))
            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
            {
                string linea;
                while ((linea = sr.ReadLine()) != null)
                {
                    if (linea.Trim().Length == 0) continue;
                    string[] partes = linea.Split(new char[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries);
                    if (partes.Length == 9) // formato Unix: drwxr-xr-x 1 u g 0 Jan 1 00:00 nombre
                        lista.Add(new KeyValuePair<string, bool>(partes[8], partes[0].StartsWith("d")));
                    else if (partes.Length >= 4) // formato DOS: 01-01-20 10:00AM <DIR> nombre
                    {
                        string[] dos = linea.Split(new char[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
                        lista.Add(new KeyValuePair<string, bool>(dos[3], dos[2] == "<DIR>"));
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Llena la lista con la carpeta del sitio (".." si no es la raíz, carpetas y, al abrir un
        /// fichero, también los ficheros) y deja en Tag una tabla Texto/Tipo ("d" carpeta, "f"
        /// fichero); queda seleccionado el elemento que se llama como ficheroSeleccionado.
        /// </summary>
        public void ListarSitioFtp(ListView lista, string ficheroSeleccionado, bool esAbrirFichero)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Texto", typeof(string));
            dt.Columns.Add("Tipo", typeof(string));
            if (!string.IsNullOrEmpty((DirectoryFtp ?? string.Empty).Trim('/')))
                dt.Rows.Add("..", "d");
            foreach (KeyValuePair<string, bool> elem in Listar())
                if (elem.Value || esAbrirFichero)
                    dt.Rows.Add(elem.Key, elem.Value ? "d" : "f");

            lista.BeginUpdate();
            lista.Items.Clear();
            foreach (DataRow row in dt.Rows)
            {
                ListViewItem item = lista.Items.Add(Convert.ToString(row["Texto"]));
                item.Selected = item.Text == ficheroSeleccionado;
            }
            lista.EndUpdate();
            lista.Tag = dt;
        }

        /// <summary>
        /// True si la carpeta del sitio tiene el fichero; con comodines (*, ?) FileFtp pasa a ser
        /// el primero que encaja.
        /// </summary>
        public bool ExisteFicheroFtp(string fichero, Globales.Cliente cliente)
        {
            foreach (KeyValuePair<string, bool> elem in Listar())
            {
                if (!elem.Value && EncajaPatron(elem.Key, fichero))
                {
                    FileFtp = elem.Key;
                    return true;
                }
            }
            return false;
        }

        private static bool EncajaPatron(string nombre, string patron)
        {
            string regex = "^" + System.Text.RegularExpressions.Regex.Escape(patron ?? string.Empty).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(nombre, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Descarga FileFtp y devuelve la ruta local: en diseño (DORROREL) a la carpeta temporal,
        /// si no a FtpImport\IdCarpetaLocal bajo la carpeta del programa. Las imágenes van
        /// siempre en binario.
        /// </summary>
        public string ObtenerFicheroFtp(bool binario, bool esDisenio, FileConfig.TypeDataFile tipoFichero)
        {
            return ObtenerFicheroFtp(binario, esDisenio, tipoFichero, Globales.Cliente.GENERAL);
        }

        public string ObtenerFicheroFtp(bool binario, bool esDisenio, FileConfig.TypeDataFile tipoFichero, Globales.Cliente cliente)
        {
            string carpeta = esDisenio ? Path.Combine(Path.GetTempPath(), "FtpDesign")
                                       : Path.Combine(Path.Combine(Application.StartupPath, "FtpImport"), IdCarpetaLocal.ToString());
            Directory.CreateDirectory(carpeta);
            string local = Path.Combine(carpeta, FileFtp);
            bool imagen = tipoFichero.ToString().StartsWith("IMAGES");
            using (FtpWebResponse resp = Responder(Peticion(FileFtp, WebRequestMethods.Ftp.DownloadFile, binario || imagen)))
            using (Stream origen = resp.GetResponseStream())
            using (FileStream destino = File.Create(local))
            {
                origen.CopyTo(destino);
            }
            return local;
        }

        /// <summary>
        /// Sube el fichero local como FileFtp a la carpeta del sitio. Con noSobrescribir, si el
        /// servidor ya tiene un fichero con ese nombre se sube con la hora añadida y FileFtp
        /// queda con el nombre usado; sin él se añade al final del fichero del servidor (APPE, que lo
        /// crea si no está), como RGI junta en local los tickets de un mismo nombre. False si el
        /// servidor no lo acepta.
        /// </summary>
        public bool SubirFicheroFtp(string ficheroLocal, bool noSobrescribir)
        {
            try
            {
                if (noSobrescribir && ExisteFicheroFtp(FileFtp, Globales.Cliente.GENERAL))
                    FileFtp = Path.GetFileNameWithoutExtension(FileFtp) + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(FileFtp);
                FtpWebRequest req = Peticion(FileFtp, noSobrescribir ? WebRequestMethods.Ftp.UploadFile : WebRequestMethods.Ftp.AppendFile, true);
                using (Stream destino = req.GetRequestStream())
                using (FileStream origen = File.OpenRead(ficheroLocal))
                {
                    origen.CopyTo(destino);
                }
                using (FtpWebResponse resp = Responder(req)) { }
                return true;
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("Ftp " + NombreFtp + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Borra FileFtp de la carpeta del sitio.
        /// </summary>
        public void EliminarFicheroFtp()
        {
            using (FtpWebResponse resp = Responder(Peticion(FileFtp, WebRequestMethods.Ftp.DeleteFile, true))) { }
        }
    }
}
