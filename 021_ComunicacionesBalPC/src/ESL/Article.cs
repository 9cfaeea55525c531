/*
 * Pushes changed article data to electronic shelf labels. ActualizarArticulosVinculados finds the
 * label-linked articles flagged as modified for the configured company and shop, and calls
 * ActualizarLabel for each one. ActualizarLabel builds an Article of key/value fields from
 * dat_articulo, the active offer, the scanner EAN and the article's class parameters, wraps it in
 * TaskOrder and TemplateTask, serializes it to UTF-8 XML and POSTs it to a service on this
 * machine. The port is read from another program's config file by GetPuertoESL, and the reply is
 * read back as a Transaction. Failures at the HTTP step come back as false rather than as
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using FuncionesCom;
using System.Data;
using MySql.Data.MySqlClient;

namespace ComunicacionesBalPC.ESL
{
    /// <summary>
    /// Esta clase representa al articulo de los labels
    /// </summary>
    public class Article
    {
        /// <summary>
        /// Número de articulo
        /// </summary>
        [XmlAttribute("articleNumber")]
        public int ArticleNumber { get; set; }

        /// <summary>
        /// Lista con los distintos codigos de barras que se pueden mostrar en el label de este articulo
        /// </summary>
        [XmlElement("gtin")]
        public List<long> Gtin { get; set; }

        /// <summary>
        /// Lista con los campos del artículo que se pueden mostrar en el label
        /// </summary>
        [XmlElement("field")]
        public List<ArticleField> ArticleFields { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public Article()
        {
            // Both lists start empty, so fields can be appended without null checks; an empty list
            // serializes to no gtin or field elements.
            this.Gtin = new List<long>();
            this.ArticleFields = new List<ArticleField>();
        }
    }

    /// <summary>
    /// One field element with key and value attributes. The keys used below are name, description,
    /// sale, price, textolibre, eanscanner, lote, preN and resN.
    /// </summary>
    public class ArticleField
    {
        /// <summary>
        /// Nombre del campo, es como el id, un campo puede llamarse descripcion, texto largo...
        /// </summary>
        [XmlAttribute("key")]
        public string Key { get; set; }

        /// <summary>
        /// Valor del campo, una cadena de texto no muy larga o un numero
        /// </summary>
        [XmlAttribute("value")]
        public string Valor { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances.
        /// </summary>
        public ArticleField()
        {

        }
    }

    public static class Herramientas
    {
        /// <summary>
        /// Milliseconds for HttpWebRequest.Timeout, which limits getting the request stream and the
        /// response.
        /// </summary>
        private static int timeOut = 10000;

        /// <summary>
        /// Returns false when the article row is missing or the POST fails. It returns true only
        /// when the service answered with XML that deserializes as a Transaction. Query errors are
        /// not caught here and reach the caller.
        /// </summary>
        private static bool ActualizarLabel(int codigo, string idLabel, string plantilla, IDbConnection conexion)
        {
            bool actualizado = false;

            string strSelect = "select * from dat_articulo where IdEmpresa = " + ConfiguracionApp.ID_EMPRESA + " and IdArticulo = " + codigo;

            DataSet dst = AccesoDatosGenerico.EjecutaQuery(conexion, strSelect);

            // With no matching article row, nothing is sent and the result stays false.
            if (dst.Tables.Count > 0 && dst.Tables[0].Rows.Count > 0)
            {
                DataRow articulo = dst.Tables[0].Rows[0];

                Article a = new Article() { ArticleNumber = codigo };

                a.ArticleFields.Add(new ArticleField() { Key = "name", Valor = articulo["Descripcion"].ToString() });
                a.ArticleFields.Add(new ArticleField() { Key = "description", Valor = articulo["Descripcion1"].ToString() });

                decimal pvp;
                // If the price does not parse, pvp stays 0 and the label shows 0.00.
                decimal.TryParse(articulo["PrecioConIVA"].ToString(), out pvp);

                //Miramos si el artículo tiene promoción, si tiene desgraciadamente hay que machacar los campos sale y price que son los que usan para pasar a la balanza
                //La función ObtenerOferta mira si hay promoción y su descuento.
                decimal descuento;

                // With an active offer, sale is set to 1 and price carries the discounted amount
                // instead of the normal one; without an offer, no sale field is sent.
                if (ObtenerOferta(codigo, out descuento, conexion))
                {
                    a.ArticleFields.Add(new ArticleField() { Key = "sale", Valor = "1" });
                    // Worked example: pvp 10.00 with descuento 15 gives 10.00 * (1 - 0.15) = 8.50,
                    // which is rounded to NumeroDecimalesImporte places, midpoints away from zero,
                    // and formatted as "8.50" with the current culture's separator.
                    decimal pvpOferta = pvp * (1 - descuento / 100);
                    pvpOferta = Math.Round(pvpOferta, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                    a.ArticleFields.Add(new ArticleField() { Key = "price", Valor = String.Format("{0:0.00}", pvpOferta) });
                }
                else
                {
                    a.ArticleFields.Add(new ArticleField() { Key = "price", Valor = String.Format("{0:0.00}", pvp) });
                }

                a.ArticleFields.Add(new ArticleField() { Key = "textolibre", Valor = articulo["TextoLibre"].ToString() });

                string strEan = "select EANScanner from dat_articulo_eanscanner where Activo = '1' and IdEmpresa = '" + ConfiguracionApp.ID_EMPRESA +
                    "' and IdArticulo = '" + codigo + "'";

                // Convert.ToString turns a null result into an empty string, so a missing EAN just
                // fails the length test below.
                string codEan = System.Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, strEan));
                // Only a 12- or 13-character code is sent; any other length, including empty,
                // leaves out the eanscanner field.
                if (codEan.Length == 13 || codEan.Length == 12)
                {
                    a.ArticleFields.Add(new ArticleField() { Key = "eanscanner", Valor = codEan });
                }

                //Metemos los campos adicionales si el articulo tiene clase
                //Obtenemos los elementos adicionales del artículo
                int idClase;
                // A zero or unparsable class skips the lot and parameter fields altogether.
                int.TryParse(articulo["IdClase"].ToString(), out idClase);

                if (idClase > 0)
                {
                    //Obtenemos el lote según el elemento adicional.
                    try
                    {
                        int idElemAsociado;
                        int.TryParse(articulo["IdElemAsociado"].ToString(), out idElemAsociado);

                        if (idElemAsociado > 0)
                        {
                            string strEle = "select NombreElemAsociado from dat_elem_asociado where IdEmpresa = " + ConfiguracionApp.ID_EMPRESA + " and IdClase = " +
                                    idClase + " and IdElemAsociado = " + idElemAsociado;

                            // The lot is added even when the lookup finds nothing, and in that
                            // case its value is an empty string.
                            string lote = System.Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, strEle));
                            //Metemos el lote
                            a.ArticleFields.Add(new ArticleField() { Key = "lote", Valor = lote });
                        }

                        string strParamClase = "select * from dat_param_clase where IdEmpresa = " + ConfiguracionApp.ID_EMPRESA +
                                                " and IdClase = " + idClase;

                        DataSet dstParamClase = AccesoDatosGenerico.EjecutaQuery(conexion, strParamClase);

                        // Parameters are numbered from 1 in the order the rows come back, so the
                        // first gives pre1 and res1, the second pre2 and res2.
                        int nParam = 1;
                        foreach (DataRow rowParam in dstParamClase.Tables[0].Rows)
                        {
                            //Metemos el nombre del parámetro de la clase
                            a.ArticleFields.Add(new ArticleField() { Key = "pre" + nParam, Valor = rowParam["Parametro"].ToString() });

                            if (idElemAsociado > 0)
                            {
                                //Obtenemos los detalles del elemento asociado incluido el tipo de parámetro de la clase
                                //Tenemos que mirar qué tipo de parámetro de la clase es el del elemento asociado y si es un datAdicional obtener
                                int idParam = 0;
                                int.TryParse(rowParam["IdParametro"].ToString(), out idParam);
                                string strValor = "select * from dat_detalle_elem_asociado where IdElemAsociado = " + idElemAsociado + " and IdClase = " +
                                                    idClase + " and IdParametro = " + idParam + " and IdEmpresa = " + ConfiguracionApp.ID_EMPRESA;

                                // Rows[0] throws when the element has no detail row for this
                                // parameter. The outer catch then ends the loop and the label is
                                // sent with the fields gathered so far.
                                DataRow rowDetalleElem = AccesoDatosGenerico.EjecutaQuery(conexion, strValor).Tables[0].Rows[0];

                                string valor = string.Empty;
                                // With no IdDatAdicional the stored Valor is shown directly;
                                // otherwise Valor is used as the key to look up the text in
                                // dat_datadicional.
                                if (rowDetalleElem["IdDatAdicional"].ToString() == string.Empty)
                                {
                                    valor = rowDetalleElem["Valor"].ToString();
                                }
                                else
                                {
                                    // Both values are escaped because they go inside quoted SQL
                                    // literals.
                                    string idDatAd = MySqlHelper.EscapeString(rowDetalleElem["IdDatAdicional"].ToString());
                                    string idDatAdClave = MySqlHelper.EscapeString(rowDetalleElem["Valor"].ToString());
                                    string strValorDatAdicional = "select ValorDatAdicional from dat_datadicional where IdDatAdicional = '" + idDatAd + "' and ClaveDatAdicional = '" +
                                        idDatAdClave + "' and IdEmpresa = '" + ConfiguracionApp.ID_EMPRESA + "'";

                                    valor = System.Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, strValorDatAdicional));
                                }
                                // Empty values are skipped, but nParam still advances, so resN
                                // stays paired with preN. Example: if only the second parameter
                                // has a value, the fields are pre1, pre2 and res2.
                                if (valor != string.Empty)
                                {
                                    //Metemos en el articuloLabel el valor en la columna correspondiente dependiendo del tipo
                                    a.ArticleFields.Add(new ArticleField() { Key = "res" + nParam, Valor = valor });
                                }
                            }
                            nParam = nParam + 1;
                        }
                    }
                    catch (Exception)
                    {
                        //En caso de fallar, se envía el label con los campos obtenidos hasta entonces
                    }
                }

                TemplateTask tp = new TemplateTask()
                {
                    Template = plantilla,
                    LabelId = idLabel,
                    Article = a
                };

                // The title joins the label id and the article number with an underscore; for
                // example, label L1 and article 42 give "L1_42".
                string serialized = SerializeIntoXml(new TaskOrder() { Title = idLabel + "_" + codigo, TemplateTask = tp });

                Transaction response;

                // If GetPuertoESL returned 0, the request to port 0 fails and the catch in
                // UsarServicioPost turns that into false.
                actualizado = UsarServicioPost<Transaction>("http://localhost:" + GetPuertoESL() + "/service/task", serialized, out response);
            }
            return actualizado;
        }

        /// <summary>
        /// Reads ESLPort from another program's config file, given as a path relative to the
        /// current working directory. A missing file, an unreadable config, a missing key or a
        /// non-numeric value all give 0.
        /// </summary>
        private static int GetPuertoESL()
        {
            int puerto = 0;
            string app = "..\\\\BalanzaPC\\\\AccesoBalanzaPc.exe.config";

            if (System.IO.File.Exists(app))
            {
                //explicitly source the file for the config
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                map.ExeConfigFilename = app;
                try
                {
                    Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                    int.TryParse(configuration.AppSettings.Settings["ESLPort"].Value, out puerto);
                }
                catch
                { }
            }

            return puerto;
        }
        #region ObtenerOferta
        /// <summary>
        /// An offer counts only for tariff type 'O' rows whose date range covers now. A null result
        /// gives a discount of 0 and false. A non-numeric result, such as DBNull, also gives false,
        /// because TryParse fails and sets descuento to 0.
        /// </summary>
        private static bool ObtenerOferta(int codigo, out decimal descuento, IDbConnection conexion)
        {
            bool oferta = false;

            string strSlqOferta = "select Descuento from dat_tarifa where IdArticulo = '" + codigo + "' and TipoTarifa = 'O' and IdEmpresa = '" +
                                    ConfiguracionApp.ID_EMPRESA + "' and FechaInicio <= now() and FechaFin >= now()";
            object obOferta = AccesoDatosGenerico.EjecutaScalar(conexion, strSlqOferta);

            if (obOferta != null)
            {
                //Si ha encontrado una promoción que afecta al artículo lo marcamos
                oferta = decimal.TryParse(obOferta.ToString(), out descuento);
            }
            else
            {
                descuento = 0;
            }

            return oferta;
        }
        #endregion ObtenerOferta

        /// <summary>
        /// The Utf8StringWriter makes the XML declaration say utf-8 instead of StringWriter's
        /// default utf-16, so it matches the UTF-8 bytes that UsarServicioPost sends.
        /// </summary>
        private static string SerializeIntoXml<T>(T item)
        {
            XmlSerializer x = new XmlSerializer(typeof(T));

            using (StringWriter s = new Utf8StringWriter())
            {
                x.Serialize(s, item);
                return s.ToString();
            }
        }

        /// <summary>
        /// Sends request as a UTF-8 XML POST and returns the response stream, which the caller must
        /// dispose. GetResponse throws WebException on a timeout or a non-success status.
        /// </summary>
        private static System.IO.Stream UsarServicioPost(string serviceURI, string request)
        {
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(serviceURI);

            httpRequest.Accept = "application/xml";
            httpRequest.ContentType = "application/xml";
            httpRequest.Method = "POST";
            httpRequest.Timeout = timeOut;

            byte[] bodyRequest = System.Text.Encoding.UTF8.GetBytes(request);
            httpRequest.ContentLength = bodyRequest.Length;

            using (System.IO.Stream stream = httpRequest.GetRequestStream())
            {
                stream.Write(bodyRequest, 0, bodyRequest.Length);
                return httpRequest.GetResponse().GetResponseStream();
            }
        }

        /// <summary>
        /// Any failure, whether network, HTTP status or deserialization, is swallowed and gives
        /// false with response set to default(T).
        /// </summary>
        private static bool UsarServicioPost<T>(string serviceURI, string request, out T response)
        {
            bool actualizado = true;

            try
            {
                using (var responseStream = UsarServicioPost(serviceURI, request))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    // XmlSerializer expects the reply's root element to be named after T, here
                    // Transaction, with no XmlRoot override.
                    response = ((T)serializer.Deserialize(responseStream));
                }
            }
            catch
            {
                actualizado = false;
                response = default(T);
            }

            return actualizado;
        }

        /// <summary>
        /// Sends one label task per linked article whose Modificado flag is '1' for the configured
        /// company and shop. The flag is not cleared here, so the same articles are selected again
        /// on the next call unless something else resets it.
        /// </summary>
        public static bool ActualizarArticulosVinculados(IDbConnection conexion)
        {
            bool actualizado = false;

            //Tenemos que recuperar los artículos que estén vinculados y estén modificados.
            string strSelectArticulos = "SELECT a.IdArticulo, a.IdLabel, a.Formato FROM dat_esl_matchings AS a JOIN dat_articulo AS b " +
                "ON a.IdArticulo=b.IdArticulo AND a.IdEmpresa=b.IdEmpresa WHERE b.Modificado='1' AND a.IdEmpresa=" + ConfiguracionApp.ID_EMPRESA +
                " AND a.IdTienda=" + ConfiguracionApp.ID_TIENDA;

            // A label whose POST fails only makes ActualizarLabel return false, and the loop goes
            // on with the next row.
            DataTable dst = AccesoDatosGenerico.EjecutaQuery(conexion, strSelectArticulos).Tables[0];

            if (dst != null && dst.Rows.Count > 0)
            {
                foreach (DataRow row in dst.Rows)
                {
                    int IdArticulo = 0;
                    int.TryParse(row["IdArticulo"].ToString(), out IdArticulo);

                    // Rows whose IdArticulo is zero or not numeric are skipped.
                    if (IdArticulo != 0)
                    {
                        string idLabel = row["IdLabel"].ToString();
                        string plantilla = row["Formato"].ToString();
                        if (ActualizarLabel(IdArticulo, idLabel, plantilla, conexion))
                            actualizado = true;
                    }
                }
            }

            return actualizado;
        }

        /// <summary>
        /// True only when the same config file exists and its ESLServer setting is exactly "1"; a
        /// missing file or a missing key gives false.
        /// </summary>
        public static bool esESLManager()
        {
            bool manager = false;
            string app = "..\\\\BalanzaPC\\\\AccesoBalanzaPc.exe.config";

            if (System.IO.File.Exists(app))
            {
                //explicitly source the file for the config
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                map.ExeConfigFilename = app;
                try
                {
                    Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                    manager = configuration.AppSettings.Settings["ESLServer"].Value == "1";
                }
                catch
                { }
            }

            return manager;
        }
    }

    /// <summary>
    /// StringWriter that reports UTF-8, so XmlSerializer writes encoding="utf-8" in the
    /// declaration.
    /// </summary>
    public class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }

    /// <summary>
    /// Root of the request XML; Title goes in the title attribute and TemplateTask in a child
    /// element.
    /// </summary>
    public class TaskOrder
    {
        [XmlAttribute("title")]
        public string Title { get; set; }
        [XmlElement("TemplateTask")]
        public TemplateTask TemplateTask { get; set; }
    }

    /// <summary>
    /// Names the template and target label, and holds the article as an article element.
    /// </summary>
    public class TemplateTask
    {
        [XmlAttribute("template")]
        public string Template { get; set; }
        [XmlAttribute("labelId")]
        public string LabelId { get; set; }
        [XmlElement("article")]
        public Article Article { get; set; }
    }

    /// <summary>
    /// Reply from the label service; only the id attribute is read into Id.
    /// </summary>
    public class Transaction
    {
        [XmlAttribute("id")]
        public long Id { get; set; }
    }
}
