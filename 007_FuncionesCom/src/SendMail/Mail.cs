/*
 * E-mail alerts of the communications: the constructor reads the settings (Config) from
 * dat_avisos_email of the given database, Send mails a body (HTML or text), an optional
 * attachment and a subject through the configured SMTP server to Destinatarios, CC and CCO
 * (addresses separated by ';' or ','). With an empty Asunto setting the subject passed in is used.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;
using MySql.Data.MySqlClient;

namespace SendMail
{
    public class Mail
    {
        public Config Config { get; private set; }

        public Mail(string baseDatos, string servidor, string puerto, string usuario, string contrasenia)
        {
            MySqlConnectionStringBuilder cadena = new MySqlConnectionStringBuilder();
            cadena.Server = servidor;
            if (!string.IsNullOrEmpty(puerto)) cadena.Port = Convert.ToUInt32(puerto);
            cadena.Database = baseDatos;
            cadena.UserID = usuario;
            cadena.Password = contrasenia;
            Config = new Config();
            using (MySqlConnection con = new MySqlConnection(cadena.ConnectionString))
            using (MySqlDataAdapter da = new MySqlDataAdapter("SELECT * FROM dat_avisos_email LIMIT 1", con))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                    Config = new Config(dt.Rows[0]);
            }
        }

        public void Send(string texto, bool html, string ficheroAdjunto, string asunto)
        {
            using (MailMessage mensaje = new MailMessage())
            {
                mensaje.From = new MailAddress(Config.Email);
                foreach (string d in Direcciones(Config.Destinatarios)) mensaje.To.Add(d);
                foreach (string d in Direcciones(Config.CC)) mensaje.CC.Add(d);
                foreach (string d in Direcciones(Config.CCO)) mensaje.Bcc.Add(d);
                mensaje.Subject = string.IsNullOrEmpty(Config.Asunto) ? asunto : Config.Asunto + " " + asunto;
                mensaje.Body = texto;
                mensaje.IsBodyHtml = html;
                if (!string.IsNullOrEmpty(ficheroAdjunto) && File.Exists(ficheroAdjunto))
                    mensaje.Attachments.Add(new Attachment(ficheroAdjunto));
                using (SmtpClient cliente = new SmtpClient(Config.SMTP, Config.PortSMTP))
                {
                    cliente.EnableSsl = Config.SSL;
                    if (!string.IsNullOrEmpty(Config.NombreUsuario))
                        cliente.Credentials = new NetworkCredential(Config.NombreUsuario, Config.Contrasenia);
                    cliente.Send(mensaje);
                }
            }
        }

        private static string[] Direcciones(string lista)
        {
            return (lista ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
