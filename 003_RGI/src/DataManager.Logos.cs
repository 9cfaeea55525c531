/*
 * Writes article, logo image and temporary offer data into the scale database, using
 * AccesoDatosGenerico commands on its shared Connection. ObtenerIdLogo looks for an existing logo
 * by type and Star order, or reserves a new id just past the table's highest one, which it gets
 * from ObtenerMaxIdLogo. Its esNuevo result tells which of two writers applies: InsertarLogo
 * creates a new row, and ActualizarLogo rewrites an existing one matched by IdEmpresa 1 and
 * IdLogo. GuardarArticuloImagen links a logo id to an article and copies pending article changes
 * to each scale serving the article's section. ObtenerIdLogoExistente returns an id or the text
 * NULL, ready to be spliced into SQL. InsertarOfertasTemporales runs offer updates, deletions and
 * association loading in a fixed order on one caller-supplied transaction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using GeneralIntegration;
using MySql.Data.MySqlClient;
using System.IO;
using System.Drawing.Imaging;
using CommonClasses;

namespace RGI
{
    public static partial class DataManager
    {
        #region Articulo

        /// <summary>
        /// Sets one image column of article idArticulo to idLogoColor, inserting the article if it
        /// is missing, then fans out every row still marked Modificado = 1 in dat_articulo, not
        /// only this article's, to dat_articulo_t_b. It writes one row there for each scale linked
        /// to the article's section.
        /// </summary>
        private static void GuardarArticuloImagen(int idArticulo, int idLogoColor, bool imagenArticuloPublicidad)
        {
            try
            {
                // The same column name goes into both the insert column list and the ON DUPLICATE
                // KEY clause, so new and existing articles get the same field written.
                string dato = "IdLogoColor";
                if (imagenArticuloPublicidad == true)
                {
                    dato = "IdImagenPublicidad";
                }
                
                // Values are positional and must stay aligned with the column list. Example:
                // idArticulo 42 and idLogoColor 60 on a new key insert Descripcion 42, IdSeccion
                // 0, IdLogoColor 60 and Operacion 'A'. If article 42 already exists, only the
                // chosen column, IdEmpresa, Modificado = 1, Operacion 'M', Usuario and TimeStamp
                // change; description and section are kept.
                string query1 = "insert into dat_articulo (IdArticulo, Descripcion, IdSeccion," + dato + ", " +
                                "FechaCaducidadActivada, FechaExtraActivada, FechaCongelacionActivada, ModificaPV, " +
                                "IdEmpresa, Modificado, ModificadoEAN, ModificadoTextos, ModificadoTextoG, ModificadoNutricionales, " +
                                "Operacion, Usuario, TimeStamp) " +
                                "values (" + idArticulo + ", " + idArticulo.ToString() + ", 0," +
                                idLogoColor + ", 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 'A', 'rgi', CURRENT_TIMESTAMP()) " +
                                "ON DUPLICATE KEY UPDATE " + dato + " = " + 
                                idLogoColor + ", IdEmpresa = 1, Modificado = 1, Operacion = 'M', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP()";

                // This must run before the next statement, whose WHERE reads the Modificado = 1
                // flag set here.
                AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, query1).ExecuteNonQuery();

                // The inner join on IdEmpresa and IdSeccion yields one row per store and scale
                // configured for the article's section. An article left in section 0 only reaches
                // scales that have section 0 linked. Operacion is copied from the article row, so
                // it is 'A' for a fresh article and 'M' for an updated one.
                string query = "INSERT INTO dat_articulo_t_b" +
                               " SELECT D.IdArticulo, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, 0, 0, 0, 0, D.Operacion, 'rgi', CURRENT_TIMESTAMP()" +
                               " FROM dat_articulo D " +
                               "inner join dat_balanzas_secciones A ON D.IdEmpresa = A.IdEmpresa AND D.IdSeccion = A.IdSeccion " +
                               "WHERE D.Modificado = 1 ";

                // Without the DFS_MTT license the fan-out is limited to the store
                // Globales.idTiendaMono; with it, scales of every store are included.
                if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false))
                    query += " and A.IdTienda= " + Globales.idTiendaMono;


                // This is appended last because ON DUPLICATE KEY must follow the WHERE filter. An
                // existing article and scale link only gets its Operacion and TimeStamp refreshed.
                query += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp)";

                AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, query).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        
        #region Images

        /// <summary>
        /// Only the Seccion and Publicidad types build a query, each against its own table. The
        /// lookup always matches on OrdenStar and IdEmpresa 1. A found row returns its id with
        /// esNuevo false. Otherwise the method returns one past the table maximum with esNuevo
        /// true, and nothing is reserved in the database until a row is inserted.
        /// </summary>
        private static int ObtenerIdLogo(int ordenImagen, Logo.TipoImagen tipoImagen, out bool esNuevo)
        {
            int idLogo = 0;
            // esNuevo starts true and is cleared only when a matching row exists.
            esNuevo = true;


            string sql = string.Empty;
            if (tipoImagen == Logo.TipoImagen.Seccion)
            {
                sql = string.Concat("SELECT IdLogo from dat_logos_articulo WHERE IdEmpresa = 1 AND TipoLogo = ", Convert.ToInt32(Logo.TipoImagen.Seccion), " AND OrdenStar = ", ordenImagen); 
            }
            else if (tipoImagen == Logo.TipoImagen.Publicidad)
            {
                sql = string.Concat("SELECT IdLogo from dat_logos_publicidad WHERE IdEmpresa = 1 AND TipoLogo = ", Convert.ToInt32(Logo.TipoImagen.Publicidad), " AND OrdenStar = ", ordenImagen);
            }

            DataSet db = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
            DataTable dt = db.Tables[0];

            // Only the first matching row is used. A value that doesn't parse, including DBNull
            // (which Convert.ToString turns into an empty string), leaves idLogo at 0 while
            // esNuevo still becomes false.
            if (dt.Rows.Count > 0)
            {
                //existe
                int.TryParse(Convert.ToString(dt.Rows[0]["IdLogo"]), out idLogo);
                esNuevo = false;
            }
            else
            {
                //No existe buscamos el MAX id de la imagenTipo 
                int maximoIdLogo = ObtenerMaxIdLogo(tipoImagen);
                // Worked values: a maximum of 12 is raised to 56 and the new id is 57. A maximum
                // of 80 gives 81. An empty table gives 0 from ObtenerMaxIdLogo, so the new id is
                // 57.
                if (maximoIdLogo <= 56)
                {
                    maximoIdLogo = 56; //56 es los logos del sistema que no se deben de modificar
                }
                idLogo = maximoIdLogo + 1;
            }

            return idLogo;
        }

        /// <summary>
        /// Returns the highest IdLogo in the whole table for the type, across every company and
        /// TipoLogo. An empty table makes MAX return NULL, which Convert.ToString turns into an
        /// empty string and TryParse into 0. Other types leave sql empty.
        /// </summary>
        public static int ObtenerMaxIdLogo(Logo.TipoImagen tipoImagen)
        {
            string sql = string.Empty;
            if (tipoImagen == Logo.TipoImagen.Seccion)
            {
                sql = "select max(IdLogo) from dat_logos_articulo";
            }
            else if (tipoImagen == Logo.TipoImagen.Publicidad)
            {
                sql = "select max(IdLogo) from dat_logos_publicidad";
            }
            
            object scala = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql);
            int maximoIdLogo = 0;
            int.TryParse(Convert.ToString(scala), out maximoIdLogo);
            return maximoIdLogo;
        }

        /// <summary>
        /// Rewrites every image column of the existing row with IdEmpresa 1 and idLogo. Any format
        /// that lg doesn't carry is written as NULL, so an update clears formats that were stored
        /// before. TipoLogo and the L columns are not touched. The original image is stored as PNG,
        /// and each scale format as BMP.
        /// </summary>
        private static void ActualizarLogo(int idLogo, int ordenImagen, Logo lg)
        {
            try
            {
                // Every type other than Publicidad, including Impresion, is written to
                // dat_logos_articulo.
                string tablaLogos = "dat_logos_articulo";
                if (lg.TipoLogo == Logo.TipoImagen.Publicidad)
                {
                    tablaLogos = "dat_logos_publicidad";
                }

                string ActualizarCmd = "update " + tablaLogos + " set NombreLogo = ?NombreLogo, Bmp = ?Bmp, Orden500 = ?Orden500, Bmp500 = ?Bmp500, AjusteBmp500 = ?AjusteBmp500, Ancho500 = ?Ancho500, Alto500 = ?Alto500, " +
                                       "OrdenStar = ?OrdenStar, BmpStar = ?BmpStar, AnchoStar = ?AnchoStar, AltoStar = ?AltoStar, OrdenD900_12 = ?OrdenD900_12, BmpD900_12 = ?BmpD900_12, AnchoD900_12 = ?AnchoD900_12, AltoD900_12 = ?AltoD900_12, " +                                    
                                       "OrdenD900_15 = ?OrdenD900_15, BmpD900_15 = ?BmpD900_15, AnchoD900_15 = ?AnchoD900_15, AltoD900_15 = ?AltoD900_15, " +
                                       "Modificado = ?Modificado, Operacion = ?Operacion, Usuario = ?Usuario, Timestamp = ?TimeStamp " +
                                       "where IdEmpresa = ?IdEmpresa and IdLogo = ?IdLogo";

                ActualizarCmd = AccesoDatosGenerico.AdaptarSentenciaProveedor(ActualizarCmd);
                IDbCommand cmdActualizar = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, ActualizarCmd);
                AccesoDatosGenerico.LimpiarParametros(cmdActualizar);
                //Carga de parámetros.
                AccesoDatosGenerico.AddParametro(cmdActualizar, "IdEmpresa", 1);//Por el momento no tenemos nada para cargar la empresa
                AccesoDatosGenerico.AddParametro(cmdActualizar ,"IdLogo", idLogo);
                AccesoDatosGenerico.AddParametro(cmdActualizar, "NombreLogo", lg.NombreLogo);
                MySqlParameter pBmp = new MySqlParameter("Bmp", MySqlDbType.Blob);
                MemoryStream yMemoryStreambmp = new MemoryStream();
                lg.BmpOriginal.Save(yMemoryStreambmp, ImageFormat.Png);
                pBmp.Value = yMemoryStreambmp.ToArray();
                cmdActualizar.Parameters.Add(pBmp);

                //500
                MemoryStream yMemoryStreambmp500 = new MemoryStream();
                // The 500 format is stored only when ordenImagen is above 100. Example:
                // ordenImagen 101 with Bmp500 set stores the image, its adjustment and its size.
                // ordenImagen 100 writes NULL to all five 500 columns even if Bmp500 is present.
                // The other formats have no such threshold.
                if (lg.Bmp500 != null && ordenImagen > 100)
                {
                    lg.Bmp500.Save(yMemoryStreambmp500, ImageFormat.Bmp);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "Orden500", ordenImagen);
                    MySqlParameter pBmp500 = new MySqlParameter("Bmp500", MySqlDbType.Blob);
                    pBmp500.Value = yMemoryStreambmp500.ToArray();
                    cmdActualizar.Parameters.Add(pBmp500);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AjusteBmp500", lg.AjusteBmp500);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "Ancho500", lg.AnchoMax500);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "Alto500", lg.AltoMax500);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "Orden500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "Bmp500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AjusteBmp500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "Ancho500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "Alto500", DBNull.Value);
                }

                //Star
                MemoryStream yMemoryStreambmpStar = new MemoryStream();
                // OrdenStar is the column ObtenerIdLogo searches. A logo saved without BmpStar
                // gets OrdenStar NULL and won't be found by that lookup afterwards.
                if (lg.BmpStar != null)
                {
                    lg.BmpStar.Save(yMemoryStreambmpStar, ImageFormat.Bmp);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "OrdenStar", ordenImagen);
                    MySqlParameter pBmpStar = new MySqlParameter("BmpStar", MySqlDbType.Blob);
                    pBmpStar.Value = yMemoryStreambmpStar.ToArray();
                    cmdActualizar.Parameters.Add(pBmpStar);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AnchoStar", lg.AnchoMaxStar);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AltoStar", lg.AltoMaxStar);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "OrdenStar", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "BmpStar", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AnchoStar", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AltoStar", DBNull.Value);
                }

                //D900_12
                MemoryStream yMemoryStreambmpD900_12 = new MemoryStream();
                if (lg.BmpD900_12 != null)
                {
                    // For section logos the D900_12 blob reuses the Star stream, so the BmpD900_12
                    // bitmap itself is never encoded; it only decides whether the column is filled
                    // and which size is stored. Advertising logos encode their own bitmap.
                    if (lg.TipoLogo == Logo.TipoImagen.Seccion)
                    {
                        yMemoryStreambmpD900_12 = yMemoryStreambmpStar;
                    }
                    else
                    {
                        lg.BmpD900_12.Save(yMemoryStreambmpD900_12, ImageFormat.Bmp);
                    }

                    AccesoDatosGenerico.AddParametro(cmdActualizar, "OrdenD900_12", ordenImagen);
                    MySqlParameter pBmpD900_12 = new MySqlParameter("BmpD900_12", MySqlDbType.Blob);
                    pBmpD900_12.Value = yMemoryStreambmpD900_12.ToArray();
                    cmdActualizar.Parameters.Add(pBmpD900_12);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AnchoD900_12", lg.AnchoMaxD900_12);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AltoD900_12", lg.AltoMaxD900_12);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "OrdenD900_12", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "BmpD900_12", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AnchoD900_12", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AltoD900_12", DBNull.Value);
                }

                //D900_15
                MemoryStream yMemoryStreambmpD900_15 = new MemoryStream();
                if (lg.BmpD900_15 != null)
                {
                    // Same rule as the D900_12 format: section logos store the Star bytes here and
                    // advertising logos store their own bitmap.
                    if (lg.TipoLogo == Logo.TipoImagen.Seccion)
                    {
                        yMemoryStreambmpD900_15 = yMemoryStreambmpStar;
                    }
                    else
                    {
                        lg.BmpD900_15.Save(yMemoryStreambmpD900_15, ImageFormat.Bmp);
                    }

                    AccesoDatosGenerico.AddParametro(cmdActualizar, "OrdenD900_15", ordenImagen);
                    MySqlParameter pBmpD900_15 = new MySqlParameter("BmpD900_15", MySqlDbType.Blob);
                    pBmpD900_15.Value = yMemoryStreambmpD900_15.ToArray();
                    cmdActualizar.Parameters.Add(pBmpD900_15);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AnchoD900_15", lg.AnchoMaxD900_15);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AltoD900_15", lg.AltoMaxD900_15);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "OrdenD900_15", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "BmpD900_15", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AnchoD900_15", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdActualizar, "AltoD900_15", DBNull.Value);
                }

                // Modificado = 1 with Operacion 'M' marks the row as a pending change. TimeStamp
                // is local time sent as formatted text, not as a database CURRENT_TIMESTAMP.
                AccesoDatosGenerico.AddParametro(cmdActualizar, "Modificado", 1);
                AccesoDatosGenerico.AddParametro(cmdActualizar, "Operacion", "M");//Modificado
                AccesoDatosGenerico.AddParametro(cmdActualizar, "Usuario", "rgi");
                DateTime date = DateTime.Now;
                AccesoDatosGenerico.AddParametro(cmdActualizar, "TimeStamp", date.ToString("yyyy/MM/dd HH:mm:ss"));
                cmdActualizar.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Encodes the images exactly like ActualizarLogo but creates the row. It also sets
        /// TipoLogo, which ObtenerIdLogo filters on, and Operacion 'A'. idLogo must not already
        /// exist for company 1 in the target table; ObtenerIdLogo's new-id path supplies one past
        /// the current maximum.
        /// </summary>
        private static void InsertarLogo(int idLogo, int ordenImagen, Logo lg)
        {
            try
            {
                string tablaLogos = "dat_logos_articulo";
                if (lg.TipoLogo == Logo.TipoImagen.Publicidad)
                {
                    tablaLogos = "dat_logos_publicidad";
                }

                // The column list and the placeholder list are positional and must keep the same
                // order and count.
                string InsertarCmd = "insert into " + tablaLogos + "(IdEmpresa, IdLogo, TipoLogo, NombreLogo, Bmp, Orden500, Bmp500, AjusteBmp500, Ancho500, Alto500, " +
                                      "OrdenL, BmpL, AjusteBmpL, AnchoL, AltoL, " +
                                      "OrdenStar, BmpStar, AnchoStar, AltoStar, " +
                                      "OrdenD900_12, BmpD900_12, AnchoD900_12, AltoD900_12, " +
                                      "OrdenD900_15, BmpD900_15, AnchoD900_15, AltoD900_15, Modificado, Operacion, Usuario, Timestamp) " +
                                      "values (?IdEmpresa, ?IdLogo, ?TipoLogo, ?NombreLogo, ?Bmp, ?Orden500, ?Bmp500, ?AjusteBmp500, ?Ancho500, ?Alto500, " + 
                                      "?OrdenL, ?BmpL, ?AjusteBmpL, ?AnchoL, ?AltoL, " +
                                      "?OrdenStar, ?BmpStar, ?AnchoStar, ?AltoStar, " +
                                      "?OrdenD900_12, ?BmpD900_12, ?AnchoD900_12, ?AltoD900_12, " +
                                      "?OrdenD900_15, ?BmpD900_15, ?AnchoD900_15, ?AltoD900_15, ?Modificado, ?Operacion, ?Usuario, ?Timestamp);";

                InsertarCmd = AccesoDatosGenerico.AdaptarSentenciaProveedor(InsertarCmd);
                IDbCommand cmdInsertar = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, InsertarCmd);
                AccesoDatosGenerico.LimpiarParametros(cmdInsertar);
                //Carga de parámetros.
                AccesoDatosGenerico.AddParametro(cmdInsertar, "IdEmpresa", 1);//Por el momento no tenemos nada para cargar la empresa
                AccesoDatosGenerico.AddParametro(cmdInsertar, "IdLogo", idLogo);
                AccesoDatosGenerico.AddParametro(cmdInsertar, "TipoLogo", lg.TipoLogo);
                AccesoDatosGenerico.AddParametro(cmdInsertar, "NombreLogo", lg.NombreLogo);

                MySqlParameter pBmp = new MySqlParameter("Bmp", MySqlDbType.Blob); 
                MemoryStream yMemoryStreambmp = new MemoryStream();
                lg.BmpOriginal.Save(yMemoryStreambmp, ImageFormat.Png);  
                pBmp.Value = yMemoryStreambmp.ToArray();
                cmdInsertar.Parameters.Add(pBmp);

                //500
                MemoryStream yMemoryStreambmp500 = new MemoryStream();
                if (lg.Bmp500 != null && ordenImagen > 100)
                {
                    lg.Bmp500.Save(yMemoryStreambmp500, ImageFormat.Bmp);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "Orden500", ordenImagen);

                    MySqlParameter pBmp500 = new MySqlParameter("Bmp500", MySqlDbType.Blob);
                    pBmp500.Value = yMemoryStreambmp500.ToArray();
                    cmdInsertar.Parameters.Add(pBmp500);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AjusteBmp500", lg.AjusteBmp500);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "Ancho500", lg.AnchoMax500);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "Alto500", lg.AltoMax500);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "Orden500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "Bmp500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AjusteBmp500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "Ancho500", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "Alto500", DBNull.Value);
                }

                //L
                AccesoDatosGenerico.AddParametro(cmdInsertar, "OrdenL", DBNull.Value);
                AccesoDatosGenerico.AddParametro(cmdInsertar, "BmpL", DBNull.Value);
                AccesoDatosGenerico.AddParametro(cmdInsertar, "AjusteBmpL", DBNull.Value);
                AccesoDatosGenerico.AddParametro(cmdInsertar, "AnchoL", DBNull.Value);
                AccesoDatosGenerico.AddParametro(cmdInsertar, "AltoL", DBNull.Value);

                //Star
                MemoryStream yMemoryStreambmpStar = new MemoryStream();
                if (lg.BmpStar != null)
                {
                    lg.BmpStar.Save(yMemoryStreambmpStar, ImageFormat.Bmp);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "OrdenStar", ordenImagen);

                    MySqlParameter pBmpStar = new MySqlParameter("BmpStar", MySqlDbType.Blob);
                    pBmpStar.Value = yMemoryStreambmpStar.ToArray();
                    cmdInsertar.Parameters.Add(pBmpStar);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AnchoStar", lg.AnchoMaxStar);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AltoStar", lg.AltoMaxStar);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "OrdenStar", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "BmpStar", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AnchoStar", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AltoStar", DBNull.Value);
                }

                //D900_12
                MemoryStream yMemoryStreambmpD900_12 = new MemoryStream();
                if (lg.BmpD900_12 != null)
                {
                    if (lg.TipoLogo == Logo.TipoImagen.Seccion)
                    {
                        yMemoryStreambmpD900_12 = yMemoryStreambmpStar;
                    }
                    else 
                    {
                        lg.BmpD900_12.Save(yMemoryStreambmpD900_12, ImageFormat.Bmp);                 
                    }

                    AccesoDatosGenerico.AddParametro(cmdInsertar, "OrdenD900_12", ordenImagen);
                    MySqlParameter pBmpD900_12 = new MySqlParameter("BmpD900_12", MySqlDbType.Blob);
                    pBmpD900_12.Value = yMemoryStreambmpD900_12.ToArray();
                    cmdInsertar.Parameters.Add(pBmpD900_12);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AnchoD900_12", lg.AnchoMaxD900_12);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AltoD900_12", lg.AltoMaxD900_12);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "OrdenD900_12", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "BmpD900_12", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AnchoD900_12", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AltoD900_12", DBNull.Value);
                }

                //D900_15
                MemoryStream yMemoryStreambmpD900_15 = new MemoryStream();
                if (lg.BmpD900_15 != null)
                {
                    if (lg.TipoLogo == Logo.TipoImagen.Seccion)
                    {
                        yMemoryStreambmpD900_15 = yMemoryStreambmpStar;
                    }
                    else 
                    {
                        lg.BmpD900_15.Save(yMemoryStreambmpD900_15, ImageFormat.Bmp);                    
                    }

                    AccesoDatosGenerico.AddParametro(cmdInsertar, "OrdenD900_15", ordenImagen);
                    MySqlParameter pBmpD900_15 = new MySqlParameter("BmpD900_15", MySqlDbType.Blob);
                    pBmpD900_15.Value = yMemoryStreambmpD900_15.ToArray();
                    cmdInsertar.Parameters.Add(pBmpD900_15);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AnchoD900_15", lg.AnchoMaxD900_15);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AltoD900_15", lg.AltoMaxD900_15);
                }
                else
                {
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "OrdenD900_15", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "BmpD900_15", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AnchoD900_15", DBNull.Value);
                    AccesoDatosGenerico.AddParametro(cmdInsertar, "AltoD900_15", DBNull.Value);
                }

                AccesoDatosGenerico.AddParametro(cmdInsertar, "Modificado", 1);
                // Operacion 'A' on insert and 'M' on update are the only markers that tell the two
                // writes apart in the row.
                AccesoDatosGenerico.AddParametro(cmdInsertar, "Operacion", "A");//Alta
                AccesoDatosGenerico.AddParametro(cmdInsertar, "Usuario", "rgi");
                DateTime date = DateTime.Now;
                AccesoDatosGenerico.AddParametro(cmdInsertar, "TimeStamp", date.ToString("yyyy/MM/dd HH:mm:ss"));
                cmdInsertar.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// textoOrden is spliced into the SQL as a column name, such as Orden500 or OrdenStar, so
        /// it must name a real order column. imagenPublicidad takes precedence over
        /// imagenImpresion. With neither flag set, the article table is searched. The result is a
        /// boxed int id or the string "NULL".
        /// </summary>
        public static object ObtenerIdLogoExistente(string textoOrden, int ordenImagen, bool imagenPublicidad, bool imagenImpresion)
        {
            // The string default lets a caller concatenate the result straight into SQL text as a
            // NULL literal when nothing is found.
            object idLogo = "NULL";

            string sql = string.Empty;
            if (imagenPublicidad == true)
            {

                // Unlike the other two branches, the advertising query does not filter on
                // TipoLogo.
                sql = string.Concat("SELECT IdLogo from dat_logos_publicidad WHERE IdEmpresa = 1  AND ", textoOrden, " = ", ordenImagen, ";");
            }
            else if (imagenImpresion == true)
            {
                sql = string.Concat("SELECT IdLogo from dat_logos_impresion WHERE IdEmpresa = 1 AND TipoLogo = ", Convert.ToInt16(Logo.TipoImagen.Impresion), " AND ", textoOrden, " = ", ordenImagen);

                // Only an Orden500 search also consults sys_logos, with a UNION over the same type
                // and order. Example: textoOrden "Orden500" with ordenImagen 3 returns ids from
                // both tables, and the first row returned is used. Any other column searches the
                // single table.
                if (textoOrden.Equals("Orden500"))
                {
                    sql = string.Concat(sql, " UNION SELECT IdLogo from sys_logos WHERE IdEmpresa = 1 AND TipoLogo = ", Convert.ToInt16(Logo.TipoImagen.Impresion), " AND ", textoOrden, " = ", ordenImagen, ";");
                }
                else
                {
                    sql += ";";
                }
            }
            else
            {
                sql = string.Concat("SELECT IdLogo from dat_logos_articulo WHERE IdEmpresa = 1 AND TipoLogo = ", Convert.ToInt16(Logo.TipoImagen.Seccion), " AND ", textoOrden, " = ", ordenImagen);

                if (textoOrden.Equals("Orden500"))
                {
                    sql = string.Concat(sql, " UNION SELECT IdLogo from sys_logos WHERE IdEmpresa = 1 AND TipoLogo = ", Convert.ToInt16(Logo.TipoImagen.Seccion), " AND ", textoOrden, " = ", ordenImagen, ";");
                }
                else
                {
                    sql += ";";
                }
            }

            DataSet db = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
            DataTable dt = db.Tables[0];

            if (dt.Rows.Count > 0)
            {
                //existe
                int idLogoDB;
                int.TryParse(Convert.ToString(dt.Rows[0]["IdLogo"]), out idLogoDB);

                // An id of 0, or one that doesn't parse, is mapped back to "NULL", so callers
                // never receive 0.
                if (idLogoDB == 0)
                    idLogo = "NULL";
                else
                    idLogo= idLogoDB;
            }
            return idLogo;
        }


        #endregion

        #region Ofertas

        /// <summary>
        /// Runs the offer steps in a fixed order on the same connection and transaction: update
        /// offers when the form has lines to insert, delete listed offers, load the scale
        /// associations using sqlListaBalanzasFichero, then remove the listed offers completely.
        /// </summary>
        internal static void InsertarOfertasTemporales(IDbConnection iDbConnection, 
                                                       IDbTransaction oTransaccion, 
                                                       GeneralConfig fichero, 
                                                       FrmMain form, 
                                                       FileConfig.TypeDataFile tipoFichero,
                                                       string sqlListaBalanzasFichero)
        {
            try
            {
                // The static lstError and lstWarning lists are replaced before the update, so they
                // collect only this file's problems. When there is nothing to insert they keep
                // whatever they held before.
                if (form.ContieneLineasInsertar)
                {
                    //  Creamos la colección para rellenar los errores y warnings del fichero
                    RGI.DataManager.lstError = new List<FileError>();
                    RGI.DataManager.lstWarning = new List<FileWarning>();
                        
                    ActualizarOfertaTemporal(iDbConnection, oTransaccion, fichero.lstDeleteForInsert, form);
                }

                // Deletion is split into two phases around the association load:
                // EliminarOfertasTemporales runs before it and EliminarTotalmenteOfertasTemporales
                // after it. Both are skipped when lstDelete is null or empty.
                if (fichero.lstDelete != null && fichero.lstDelete.Count > 0)
                {
                    EliminarOfertasTemporales(iDbConnection, oTransaccion, fichero.lstDelete, form);
                }

            	// The association load runs on every call, even when there is nothing to insert or
            	// delete.
            	CargarAsociacionesOfertasTemporales(iDbConnection, oTransaccion, sqlListaBalanzasFichero);
                
				if (fichero.lstDelete != null && fichero.lstDelete.Count > 0)
                {
                    // This second phase uses the same lstDelete list and the same null-or-empty
                    // guard as the first.
                    EliminarTotalmenteOfertasTemporales(iDbConnection, oTransaccion, fichero.lstDelete, form);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
