/*
 * Decides whether the result of a scale operation calls for an e-mail, then builds an HTML report
 * and sends it. EnviarEmailResultados reads the mail settings from the updates database and
 * applies rules for each operation and each sending option, with a separate rule set for
 * integration runs. In that case it may also copy today's report file as an attachment. It then
 * asks MontarContenidoEmail for the body and the subject. That method writes an optional
 * import-result line, a heading and a table with one row per scale, ordered by logical address
 * through CompararMaestras. MontarCuerpo fills each row, with the store name fetched from the
 * database by BuscaTienda, and the subject ends in OK or KO.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FuncionesCom;
using ComunicacionesBalPC.ComunicacionesL;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace ComunicacionesBalPC
{
    public  class Avisos
    {
        /// <summary>
        /// Chooses both the configuration flag that allows a mail and the translated heading and
        /// name used in the report.
        /// </summary>
        public enum TipoResultado
        {
            FINDIA,
            RECOGIDAVENTAS,
            COMIENZODIA,
            INICIALIZACION,
            ENVIOFICHEROS,
            ENVIODATOS,
            RECOGIDADATOS
        }

        /// <summary>
        /// Does nothing unless Existe_dat_avisos_email reports a mail configuration. The erroneous,
        /// no-connection and cancelled lists must not be null, because their Count is read or they
        /// are sorted. The correct list may be null, in which case no success rows are written.
        /// </summary>
        public static void EnviarEmailResultados(bool esIntegracion, bool hayErrorProcesarIntegracion,Avisos.TipoResultado tipo, List<Balanza> lstBalanzasErroneas, List<Balanza> lstBalanzasSinConexion, List<Balanza> lstBalanzasCanceladas, List<Balanza> lstBalanzasCorrectas)
        {

            if (DatosComunes.Existe_dat_avisos_email(ConfiguracionApp.CONEXION_UPICKER))
            {
                // The Mail object is built from the UPDATES_PICKER_DB connection parameters, and
                // its Config supplies every flag tested below.
                SendMail.Mail email = new SendMail.Mail(ConfiguracionApp.UPDATES_PICKER_DB.Database, ConfiguracionApp.UPDATES_PICKER_DB.Server, Convert.ToString(ConfiguracionApp.UPDATES_PICKER_DB.Port), ConfiguracionApp.UPDATES_PICKER_DB.UserID, ConfiguracionApp.UPDATES_PICKER_DB.Password);
                bool enviarAviso = false;
                // Stays empty unless the integration-error branch below copies a report file.
                string ficheroAdjunto = string.Empty;

                // For integration, COMIENZODIA and ENVIOFICHEROS need Config.Importacion, while
                // RECOGIDAVENTAS and FINDIA need Config.Exportacion. With AVISO_ERROR_TOTAL the
                // mail always goes. With AVISO_ERROR_BALANZAS or AVISO_ERROR_BALANZAS_3 it goes
                // only if some scale failed, or, for the two import operations, also if
                // integration processing failed. The other three types never match here. Example:
                // FINDIA, Exportacion set, AVISO_ERROR_BALANZAS, no erroneous scales and
                // hayErrorProcesarIntegracion true gives no mail, because FINDIA ignores that
                // flag.
                if (esIntegracion)
                {
                    if ((tipo == Avisos.TipoResultado.COMIENZODIA && email.Config.Importacion           //Si el aviso es de COMIENZODIA y está configurada la siguiente opción:
                            && (email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_TOTAL 
                              || ((email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_BALANZAS 
                              || email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_BALANZAS_3)
                              && (lstBalanzasErroneas.Count > 0 || hayErrorProcesarIntegracion))))
                        || (tipo == Avisos.TipoResultado.RECOGIDAVENTAS                                  //O el aviso es de RECOGIDAVENTAS  y está configurada la siguiente opción:
                            && email.Config.Exportacion
                            && (email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_TOTAL
                              || ((email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_BALANZAS
                              || email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_BALANZAS_3)
                              && (lstBalanzasErroneas.Count) > 0)))
                        || (tipo == Avisos.TipoResultado.FINDIA                          //O el aviso es de FINDIA  y está configurada la siguiente opción:
                            && email.Config.Exportacion
                            && (email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_TOTAL
                              || ((email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_BALANZAS
                              || email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_BALANZAS_3)
                                    && (lstBalanzasErroneas.Count) > 0)))
                        || (tipo == Avisos.TipoResultado.ENVIOFICHEROS                           //O el aviso es de ENVIOFICHEROS  y está configurada la siguiente opción:
                             && email.Config.Importacion
                            && (email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_TOTAL
                                 || ((email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_BALANZAS
                                    || email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_BALANZAS_3)
                                    && ((lstBalanzasErroneas.Count) > 0 || hayErrorProcesarIntegracion)))))
                    {
                        enviarAviso = true;
                        // The integration report is attached only when processing failed; the
                        // attachment is a copy under a fixed name.
                        if (hayErrorProcesarIntegracion)
                        {
                            // The source name carries today's date as yyyyMMdd, so only a report
                            // written today is picked up. File.Copy throws if that file does not
                            // exist, and nothing in this method catches it.
                            string ficheroOrigen = Application.StartupPath + "\\Reports\\" + DateTime.Now.ToString("yyyyMMdd") + "_report.txt";
                            ficheroAdjunto = Application.StartupPath + "\\Reports\\report.txt";

                            // File.Copy without the overwrite flag throws if the target exists, so
                            // any earlier copy is deleted first.
                            if (File.Exists(ficheroAdjunto))
                            {
                                File.Delete(ficheroAdjunto);

                            }
                            File.Copy(ficheroOrigen, ficheroAdjunto);
                        }

                    }

                }
                else
                {
                    // Outside integration each operation has its own flag, and RECOGIDADATOS
                    // shares RecogidaVentas. ENVIODATOS has no flag, so it never sends from here.
                    // The same sending-option rule applies, but only erroneous scales count as
                    // errors.
                    enviarAviso = ((tipo == Avisos.TipoResultado.COMIENZODIA && email.Config.EnvioModificaciones           //Si el aviso es de COMIENZODIA y está configurada la siguiente opción:
                            ) || (tipo == Avisos.TipoResultado.RECOGIDAVENTAS && email.Config.RecogidaVentas
                            ) || (tipo == Avisos.TipoResultado.FINDIA && email.Config.FinDia
                            ) || (tipo == Avisos.TipoResultado.INICIALIZACION && email.Config.Inicializacion
                            ) || (tipo == Avisos.TipoResultado.ENVIOFICHEROS && email.Config.EnvioFicheros)
                            || (tipo == Avisos.TipoResultado.RECOGIDADATOS && email.Config.RecogidaVentas))
                          && (email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_TOTAL
                              || ((email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_BALANZAS
                              || email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_BALANZAS_3)
                                && (lstBalanzasErroneas.Count) > 0));
                }

                if (enviarAviso)
                {
                    string resulAsunto = string.Empty;
                    string texto = string.Empty;

                    // With AVISO_ERROR_BALANZAS_3 the correct list is passed as null, so the table
                    // shows only erroneous, unreachable and cancelled scales.
                    if (email.Config.OpcionesEnvio == SendMail.Config.OPCIONES_ENVIO.AVISO_ERROR_BALANZAS_3)
                    {
                        texto = MontarContenidoEmail(esIntegracion, hayErrorProcesarIntegracion, tipo, email.Config.Texto, lstBalanzasErroneas, lstBalanzasSinConexion, lstBalanzasCanceladas, null, out resulAsunto);
                    }
                    else { texto = MontarContenidoEmail(esIntegracion, hayErrorProcesarIntegracion,tipo, email.Config.Texto, lstBalanzasErroneas, lstBalanzasSinConexion, lstBalanzasCanceladas, lstBalanzasCorrectas, out resulAsunto); }
                    
                    email.Send(texto, true, ficheroAdjunto, resulAsunto);

                    // Pumps pending window messages once, then blocks the calling thread for two
                    // seconds before returning.
                    Application.DoEvents();
                    Thread.Sleep(2000);
                }
            }
        }

        /// <summary>
        /// Returns the HTML body and sets resulAsunto to the subject "&lt;operation name&gt;:
        /// OK|KO". The configured text goes first, inserted as is, followed by the headings and the
        /// results table.
        /// </summary>
        private static string MontarContenidoEmail(bool esIntegracion, bool hayErrorProcesarIntegracion,Avisos.TipoResultado tipo, string texto, List<Balanza> lstBalanzasErroneas, List<Balanza> lstBalanzasSinConexion, List<Balanza> lstBalanzasCanceladas, List<Balanza> lstBalanzasCorrectas,out string resulAsunto)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<HTML><BODY>");
            sb.Append(texto + "<BR><BR>");

            resulAsunto = string.Empty;
            string resulInteg = string.Empty;
            string nombreTipo = string.Empty;
            string resultado = string.Empty;
            string resultados = string.Empty;
           


            // Only an integration COMIENZODIA gets the numbered import-result line. A non-empty
            // resulInteg later tells the heading to take the "2." prefix.
            if (esIntegracion && (tipo == Avisos.TipoResultado.COMIENZODIA))
            {


                if (hayErrorProcesarIntegracion)
                {
                    resulInteg = Traduccion.ObtenerTraduccion("incorrecto");

                }
                else { resulInteg = Traduccion.ObtenerTraduccion("correcto"); }

                resultados = "1. " + Traduccion.ObtenerTraduccion("resultadoImportacion") + ": " + resulInteg;
            }

            if (!string.IsNullOrEmpty(resultados))
            {
                sb.Append(resultados + "<BR><BR>");
            }


            // Every enum value has a case, so resultados is always overwritten here after the
            // optional "1." line has already been appended.
            switch (tipo)
            {
                case Avisos.TipoResultado.COMIENZODIA:
                    resultados = Traduccion.ObtenerTraduccion("resultadosComienzoDia");
                    nombreTipo = Traduccion.ObtenerTraduccion("comienzoDia");

                    break;
                case Avisos.TipoResultado.ENVIODATOS:
                    resultados = Traduccion.ObtenerTraduccion("resultadosEnvioDatos");
                    nombreTipo = Traduccion.ObtenerTraduccion("envioDatos");
                    break;
                case Avisos.TipoResultado.ENVIOFICHEROS:
                    resultados = Traduccion.ObtenerTraduccion("resultadosEnvioFicheros");
                    nombreTipo = Traduccion.ObtenerTraduccion("envioFicheros");
                    break;
                case Avisos.TipoResultado.FINDIA:
                    resultados = Traduccion.ObtenerTraduccion("resultadosFinDia");
                    nombreTipo = Traduccion.ObtenerTraduccion("finDia");
                    break;
                case Avisos.TipoResultado.INICIALIZACION:
                    resultados = Traduccion.ObtenerTraduccion("resultadosInicializacion");
                    nombreTipo = Traduccion.ObtenerTraduccion("inicializacion");
                    break;
                case Avisos.TipoResultado.RECOGIDAVENTAS:
                    resultados = Traduccion.ObtenerTraduccion("resultadosRecogidaVentas");
                    nombreTipo = Traduccion.ObtenerTraduccion("recogidaVentas");
                    break;
                case Avisos.TipoResultado.RECOGIDADATOS:
                    resultados = Traduccion.ObtenerTraduccion("resultadosRecogidaDatos");
                    nombreTipo = Traduccion.ObtenerTraduccion("recogidaDatos");
                    break;



            }

            // For integration the subject name is replaced: exportacion for RECOGIDAVENTAS and
            // FINDIA, importacion for every other type.
            if (esIntegracion)
            {
                if (tipo == Avisos.TipoResultado.RECOGIDAVENTAS || tipo == Avisos.TipoResultado.FINDIA)
                {
                    nombreTipo = Traduccion.ObtenerTraduccion("exportacion");
                }
                else { nombreTipo = Traduccion.ObtenerTraduccion("importacion"); }
            }

            if (!string.IsNullOrEmpty(resultados)) 
            { 

                if (!string.IsNullOrEmpty(resulInteg))
                {
                    resultados = "2. " + resultados;
                }
                sb.Append(resultados + ":<BR>"); 
            }



            sb.Append("<TABLE BORDER>");
            sb.Append("<TR>");
            sb.Append("<TH ALIGN=CENTER WIDTH=200>" + Traduccion.ObtenerTraduccion("_mailNombreTienda"));
            sb.Append("<TH ALIGN=CENTER  WIDTH=100>" + Traduccion.ObtenerTraduccion("_mailMaestra"));
            sb.Append("<TH ALIGN=CENTER  WIDTH=100>" + Traduccion.ObtenerTraduccion("_mailIpBalanza"));
            sb.Append("<TH ALIGN=CENTER WIDTH=200>" + Traduccion.ObtenerTraduccion("_mailNombreBalanza"));
            sb.Append("<TH ALIGN=CENTER WIDTH=200>" + Traduccion.ObtenerTraduccion("_colum_Resultado"));

            // Rows appear in groups: correct, erroneous, no connection, then cancelled, each
            // sorted by logical address. Sort reorders the caller's lists in place.
            if (lstBalanzasCorrectas != null)
            {
                lstBalanzasCorrectas.Sort(CompararMaestras);
                foreach (Balanza balanza in lstBalanzasCorrectas)
                {
                    sb.Append(MontarCuerpo(balanza));
                    sb.Append("<TD ALIGN=CENTER>" + Traduccion.ObtenerTraduccion("correcto"));
                }
            }



            lstBalanzasErroneas.Sort(CompararMaestras);
            foreach (Balanza balanza in lstBalanzasErroneas)
            {
                // A scale that is both erroneous and unreachable is written once, as no
                // connection, according to the list's Contains.
                if (!lstBalanzasSinConexion.Contains(balanza))
                {
                    sb.Append(MontarCuerpo(balanza));
                    sb.Append("<TD ALIGN=CENTER>" + Traduccion.ObtenerTraduccion("incorrecto"));
                }
            }

            lstBalanzasSinConexion.Sort(CompararMaestras);
            foreach (Balanza balanza in lstBalanzasSinConexion)
            {
                sb.Append(MontarCuerpo(balanza));
                sb.Append("<TD ALIGN=CENTER>" + Traduccion.ObtenerTraduccion("sinConexion"));
            }
            lstBalanzasCanceladas.Sort(CompararMaestras);
            foreach (Balanza balanza in lstBalanzasCanceladas)
            {
                sb.Append(MontarCuerpo(balanza));
                sb.Append("<TD ALIGN=CENTER>" + Traduccion.ObtenerTraduccion("cancelada"));
            }
            // Cancelled scales alone do not make the result KO. For example, zero erroneous
            // scales, zero unreachable scales, two cancelled scales and no integration error give
            // the subject "<name>: OK".
            if (hayErrorProcesarIntegracion || lstBalanzasErroneas.Count > 0 || lstBalanzasSinConexion.Count > 0)
            {
                resultado = "KO";
            } else { resultado = "OK"; }

            resulAsunto = nombreTipo + ": " + resultado;

            sb.Append("</TABLE></BODY></HTML>");

            return sb.ToString();
        }

        /// <summary>
        /// Orders scales in ascending DireccionLogica order and is passed to List.Sort as a
        /// Comparison.
        /// </summary>
        private static int CompararMaestras(Balanza x, Balanza y)
        {
            return x.DireccionLogica.CompareTo(y.DireccionLogica);
        }

        /// <summary>
        /// Returns an open row with the store, logical address, IP and master-scale name cells; the
        /// caller appends the fifth, result cell.
        /// </summary>
        private static  string MontarCuerpo(Balanza balanza)
        {
            string texto = "<TR>";
            texto += "<TD ALIGN=CENTER>" + balanza.IdTienda + " - " + BuscaTienda(balanza.IdTienda);
            texto += "<TD ALIGN=CENTER>" + balanza.DireccionLogica;
            texto += "<TD ALIGN=CENTER>" + balanza.DirIPBalanza;
            texto += "<TD ALIGN=CENTER>" + balanza.NombreBalanzaMaestra;


            return texto;
        }

        /// <summary>
        /// Runs one query per table row. It throws if no dat_tienda row matches, because Rows[0] is
        /// read without a check. idTienda is an Int32, so the concatenated value contains digits
        /// only.
        /// </summary>
        private static string BuscaTienda(Int32 idTienda)
        {
            System.Data.IDbConnection objConexion = FuncionesCom.AccesoDatosGenerico.CreateConnection(FuncionesCom.ConfiguracionApp.CONEXION_UPICKER);
            string consulta = "SELECT Nombre FROM dat_tienda WHERE IdTienda=" + idTienda;
            return FuncionesCom.AccesoDatosGenerico.EjecutaQuery(objConexion, consulta).Tables[0].Rows[0][0].ToString();


        }



    }
}
