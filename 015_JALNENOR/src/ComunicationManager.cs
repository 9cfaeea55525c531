/*
 * Turns selected scale rows into Balanza objects and runs each job on its own background thread:
 * sending files, sending logos, or fetching label designs from one scale. Each public method first
 * stores its inputs in instance fields and cleans the company address. It then starts a thread
 * whose UI culture is the language stored for user 62. The thread method reads those fields and
 * calls the shared Comunicador. Thread methods swallow every exception, so failures never reach
 * the caller.
 */
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using BD;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
using LN.Designs;
using LN;
using Balanza = ComunicacionesBalPC.ComunicacionesL.Balanza;

namespace JALNENOR
{
    public class ComunicationManager
    {
        List<String> lstFicheros = new List<string>();

        String ipEmpresa= String.Empty;


        DataRow[] drLogos;

        /// <summary>
        /// RecibirDisenios returns before its thread finishes, so this stays empty until
        /// GetLabelDesign returns. It stays empty for good if that call throws.
        /// </summary>
        public String Disenios
        {
            get { return disenios; }
        }

        private String disenios = String.Empty;

        /// <summary>
        /// Realiza la comunicación con las balanzas de forma "transparente", sea cual sea el tipo de balanza.
        /// </summary>
        Comunicador oComunicador;

        /// <summary>
        /// Propiedad que devuelve el comunicador empleado para las comunicaciones.
        /// </summary>
        public Comunicador Comunicador
        {
            get { return oComunicador; }
        }
        private bool todos;
        private int numeroFormato;

        public ComunicationManager() 
        {        
            // Reads the retry count from the database, so building a manager needs a working
            // database connection. A query failure propagates out of this constructor.
            oComunicador = new Comunicador(ObtenerNumeroReintentos(), Design.PC_Chino);            
        }

        /// <summary>
        /// Realiza la comunicación de envío de ficheros con las balanzas.
        /// </summary>
        public void EnviarFichero(ArrayList arrDataRowsBalanzas, List<String> ficheros_, string ipEmpresa_)
        {
            // The worker thread reads these fields when it runs, so they must be set before Start.
            // It uses whatever values they hold at that moment.
            lstFicheros = ficheros_;
            ipEmpresa = CorregirIp(ipEmpresa_);

            List<Balanza> balanzas = CargarBalanzas(arrDataRowsBalanzas);

            Thread thread = new Thread(new ParameterizedThreadStart(EnviarFichero));

            thread.CurrentUICulture = ObtenerCulturaIdiomaUsuario(62);

            // The thread gets a new list to iterate, but the Balanza objects inside are the same
            // instances.
            List<Balanza> balanzaParam = new List<Balanza>(balanzas);
            thread.Start(balanzaParam);


        }


        /// <summary>
        /// Envia ficheros o configuraciones a las balanzas (Se realiza en un hilo)
        /// </summary>
        private void EnviarFichero(object lstBalanzas)
        {
            try
            {
                // Any failure in the transfer ends the thread with no result and no message.
                oComunicador.EnvioFicherosTX((List<Balanza>)lstBalanzas, lstFicheros, false, ipEmpresa);
            }
            catch { }
        }

        public void EnviarLogos(ArrayList arrDataRowsBalanzas, DataRow[] drLogos_, string ipEmpresa_)
        {
            this.drLogos = drLogos_;
            ipEmpresa = CorregirIp(ipEmpresa_);
           
            /// Cargamos las balanzas
            List<Balanza> balanzas = CargarBalanzas(arrDataRowsBalanzas);
            /// Creamos el hilo.
            Thread thread = new Thread(new ParameterizedThreadStart(EnviarLogos));
            thread.CurrentUICulture = ObtenerCulturaIdiomaUsuario(62);

            /// Enviamos
            List<Balanza> balanzaParam = new List<Balanza>(balanzas);
            thread.Start(balanzaParam);
        }


        public void RecibirDisenios(bool todos_, int numeroFormato_, string ipEmpresa_, DataRow balanza)
        {
            //Inicializar los diseños, para que no nos lleguen de consultas anteriores
            disenios = String.Empty;

            todos = todos_;
            numeroFormato = numeroFormato_;
            ipEmpresa = CorregirIp(ipEmpresa_);

            ArrayList arrAux = new ArrayList();
            arrAux.Add(balanza);
            // Wraps the single row in an ArrayList to reuse CargarBalanzas, then takes its only
            // element.
            Balanza bal = CargarBalanzas(arrAux)[0];

            /// Creamos el hilo.
            Thread thread = new Thread(new ParameterizedThreadStart(RecogerDisenios));
            thread.CurrentUICulture = ObtenerCulturaIdiomaUsuario(62);
            thread.Start(bal);
        }


        private void RecogerDisenios(object balanza)
        {
            try
            {
                // Runs on the worker thread. The property is assigned only when GetLabelDesign
                // returns without throwing.
                disenios = oComunicador.GetLabelDesign((Balanza)balanza, todos, numeroFormato, ipEmpresa);
            }
            catch {}
        }
        
        private void EnviarLogos(object lstBalanzas)
        {
            try
            {
                // Sends the logo rows held in drLogos, as the fLogoLN table, to every scale in the
                // list.
                oComunicador.EnviarDatos((List<Balanza>)lstBalanzas, Comunicador.Tablas.Logos, drLogos, false, ipEmpresa);
            }
            catch { }
        }



        /// <summary>
        /// Recibe un DataRow[] con todos los DataRow de la balanzas que nos interesen y nos crea una lista
        /// de Tipo Balanza
        /// </summary>
        /// <param name="arrDataRowsBalanzas">Los DataRows de las balanzas seleccionadas.</param>
        /// <returns>Una lista de balanzas.</returns>
        private List<Balanza> CargarBalanzas(ArrayList arrDataRowsBalanzas)
        {
            List<Balanza> lstBalanzas = new List<Balanza>();

            //--------------------Recorro los parametros por si hay varias balanzas--------
            foreach (DataRow drBalanza in arrDataRowsBalanzas)
            {           
                Balanza bal = new Balanza();
                
                int idEmpresa = 0;
                // Int32.TryParse sets its out value to 0 on failure, so an empty or non-numeric
                // cell yields 0 rather than the initial value.
                Int32.TryParse(Convert.ToString(drBalanza["IdEmpresa"]), out idEmpresa);
                bal.IdEmpresa = idEmpresa;
                
                int idTienda = 0;
                Int32.TryParse(Convert.ToString(drBalanza["IdTienda"]), out idTienda);
                bal.IdTienda = idTienda;

                int idBalanza = 0;
                Int32.TryParse(Convert.ToString(drBalanza["IdBalanza"]), out idBalanza);
                bal.IdBalanzaMaestra = idBalanza;

                // An unparsable Grupo keeps the default 50. A value of 5 becomes "05" through the
                // two-digit format.
                int grupo = 50;
                if (!Int32.TryParse(Convert.ToString(drBalanza["Grupo"]), out grupo))
                    grupo = 50;
                bal.Grupo = grupo.ToString("00");

                bal.NombreBalanzaMaestra = Convert.ToString(drBalanza["Nombre"]);

                bal.DireccionLogica = Convert.ToString(drBalanza["DireccionLogica"]);
                               
                // The cleaned address is stored both as text and as its UTF-8 bytes. For example,
                // a segment "010" is stored as "10".
                bal.DirIPBalanza = CorregirIp(Convert.ToString(drBalanza["Dir_IP_Publica"]));
                bal.DirIpBalanza = Encoding.UTF8.GetBytes(bal.DirIPBalanza);

                int puertoRecepcion = 0;
                Int32.TryParse(Convert.ToString(drBalanza["PuertoRecepcion_Rx"]), out puertoRecepcion);
                bal.PuertoRecepcion = puertoRecepcion;

                int puertoEnvio = 0;
                Int32.TryParse(Convert.ToString(drBalanza["PuertoEnvio_Tx"]), out puertoEnvio);
                bal.PuertoEnvio = puertoEnvio;

                int balanzaTradicional = 0;
                Int32.TryParse(Convert.ToString(drBalanza["BalanzaTradicional"]), out balanzaTradicional);

                // A value of 20 or more, other than 80, gives TICKET_BALANCE_PLUS. Values 1 to 19
                // give the supermarket type, and exactly 80 gives BALANZA_TEC. A value of 0, a
                // negative value or an unparsable value leaves TipoBalanza unassigned.
                if (balanzaTradicional >= 20 && balanzaTradicional != 80)
                {
                    bal.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H;
                }
                else if (balanzaTradicional >= 1 && balanzaTradicional != 80)
                {
                    bal.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_L;
                }
                else if (balanzaTradicional == 80)
                {
                    bal.TipoBalanza = Balanza.TIPO_BALANZA.LP;    
                }

                lstBalanzas.Add(bal);               
            }

            return lstBalanzas;
        }


        /// <summary>
        /// Obtenemos el número de reintentos de la conexión
        /// </summary>
        /// <returns>int</returns>
        private int ObtenerNumeroReintentos()
        {
            try
            {
                int numReintentos = 0;
                // A null or non-numeric result parses as 0 retries. Only a negative stored value
                // is replaced by 2.
                Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT NumReintentosComunicaciones FROM dat_empresa WHERE Operacion!='B' LIMIT 1")), out numReintentos);
                if (numReintentos < 0)
                    numReintentos = 2;

                return numReintentos;
            }
            catch (Exception e)
            {
                // The exception propagates to the constructor.
                throw e;
            }           
        }


        private string CorregirIp(string ip)
        {
            // Splits on dots and drops empty parts, so "1..2" yields two segments and is rebuilt
            // as "1.2". A null ip throws here.
            String[] ip_aux = ip.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string finalIp = String.Empty;
            String aux = String.Empty;

            for (int i = 0; i < ip_aux.Length; i++)
            {
                
                for (int j = 0; j < ip_aux[i].Length; j++)
                {
                    char c = ip_aux[i][j];

                    // A character is kept if it is not '0', if a digit was already kept, or if the
                    // segment is one character long. Tracing "010": the first '0' is dropped, then
                    // '1' and the last '0' are kept, giving "10".
                    if (!c.Equals('0') || !String.IsNullOrEmpty(aux) || ip_aux[i].Length == 1)
                    {
                        aux += c.ToString();

                    }

                }
                // A segment of only zeros, such as "000", keeps no characters, so it is rebuilt as
                // "0".
                if (String.IsNullOrEmpty(aux))
                    aux = "0";
                finalIp += aux + ".";
                aux = String.Empty;
            }

            // Drops the trailing dot. An input with no non-empty segments, such as the empty
            // address cell of a scale, leaves finalIp empty, and it is returned empty.
            if (finalIp.Length > 0)
                finalIp = finalIp.Remove(finalIp.Length - 1, 1);
            return finalIp;

        }


        private CultureInfo ObtenerCulturaIdiomaUsuario(int idUsuario)
        {
            CultureInfo culturaACargar = CultureInfo.CurrentUICulture;

            //Cargamos la cultura aqui
            object idioma = AccesoDatosGenerico.EjecutaScalar("select IdiomaVendedor from sys_seg_usuario where IdUsuario=" + idUsuario);

            // A null or empty language value keeps the caller's current UI culture.
            if (!String.IsNullOrEmpty(Convert.ToString(idioma)))
            {
                
                culturaACargar = CultureInfo.GetCultureInfo(Convert.ToString(idioma));               
            }

            return culturaACargar;
        
        }
    }
}
