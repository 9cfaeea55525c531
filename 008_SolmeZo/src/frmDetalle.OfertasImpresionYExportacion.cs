/*
 * Queues temporary-offer changes for the store scales and runs the grid's print and export buttons
 * for frmDetalle. OtrosBorrados and OtrasActualizaciones each insert one pending row per scale
 * from dat_balanza into dat_ofertas_temporales_t_b. A deletion is marked 'B' and a change is
 * marked 'A'. Printing builds a DevExpress print link over grdDatos with the company logo and the
 * header and footer texts loaded through Listado. The export buttons close the slide-out menu and
 * pass the grid to FuncionesComunes.ExportarListado with the translated table title.
 */
using GarbeLor;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using ComunicacionesBalPC;
using MySql.Data.MySqlClient;

namespace SolmeZo
{
    public partial class frmDetalle : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Marks the offer in drOfertaTemporal as deleted for every scale of the company that is
        /// not a BALANZA_PC_ADVANCE, writing Modificado 1, Operacion 'B' and the current user name.
        /// </summary>
        public void OtrosBorrados(DataRow drOfertaTemporal)
        {
            try
            {
                string strSQL = string.Empty;
                // Scales whose own dat_balanza row is flagged Modificado 1 with Operacion 'B' are
                // left out. When the key already exists, only Operacion and Modificado are
                // overwritten. The user name is escaped, and a null name becomes an empty string.
                strSQL = "INSERT INTO dat_ofertas_temporales_t_b (IdOfertaTemporal, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) " +
                    "SELECT '" + Convert.ToInt32(drOfertaTemporal["IdOfertaTemporal"]) + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'B', '" + MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario ?? string.Empty) + "'" +
                    " FROM dat_balanza WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND BalanzaTradicional != " + (int)ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.PC +
                    " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado);";

                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strSQL);
            }
            catch (AbrirConexionException abrirExc)
            {
                throw abrirExc;
            }
        }

        /// <summary>
        /// Queues the offer at index posicion of the grid's first table as changed ('A') for every
        /// eligible scale, stamping each row with the current time.
        /// </summary>
        public void OtrasActualizaciones(int posicion)
        {
            DataSet dtsPrincipal = this.grdDatos.DataSource as DataSet;
            // AcceptChanges commits pending edits in the whole DataSet, so every row is left
            // Unchanged. If the grid is bound to something other than a DataSet, dtsPrincipal is
            // null and this call throws a NullReferenceException.
            dtsPrincipal.AcceptChanges();

            try
            {
                string strSQL = string.Empty;
                // posicion must be a valid row index of Tables[0], otherwise an
                // IndexOutOfRangeException is thrown before any SQL runs.
                DataRow drOfertaTemporal = dtsPrincipal.Tables[0].Rows[posicion];

                // Uses the same scale filter as OtrosBorrados. A duplicate key also refreshes
                // TimeStamp, so an offer queued earlier gets 'A' and the new time.
                strSQL = "INSERT INTO dat_ofertas_temporales_t_b (IdOfertaTemporal, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario, TimeStamp) " +
                    "SELECT '" + Convert.ToInt32(drOfertaTemporal["IdOfertaTemporal"]) + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'A', '" + MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario ?? string.Empty) + "', CURRENT_TIMESTAMP()" +
                    " FROM dat_balanza WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND BalanzaTradicional != " + (int)ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.PC +
                    " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strSQL);
            }
            catch (AbrirConexionException abrirExc)
            {
                throw abrirExc;
            }
        }

        #region Controles especiales

        /// <summary>
        /// Prints grdDatos on A4 through the print dialog, adding the logo image only when the
        /// configured file exists.
        /// </summary>
        private void btnImprimir_Click(System.Object sender, System.EventArgs e)
        {
            DevExpress.XtraPrinting.PrintingSystem printSystem = new DevExpress.XtraPrinting.PrintingSystem();
            printSystem.PageSettings.PaperKind = PaperKind.A4;
            DevExpress.XtraPrinting.PrintableComponentLink link1 = new DevExpress.XtraPrinting.PrintableComponentLink(printSystem);
            link1.Component = grdDatos;
            Bitmap imageLogo = null;
            if (File.Exists(Globales.Config.CompanyLogo))
            {
                imageLogo = new Bitmap(Globales.Config.CompanyLogo);
                link1.Images.Add(imageLogo);
            }
            string sTitulo = AccesoMensajes.ObtenerTraduccion(tabla + "_Titulo");
            Listado config = new Listado();
            // Listado.Cargar returns the settings. Their textosSuperiores and textosInferiores
            // arrays need at least three entries for the indexes used below.
            config.config = Listado.Cargar(config);
            // The header puts the translated title between the first and third upper texts. The
            // footer shows the three lower texts in a smaller regular font.
            link1.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[] {config.config.textosSuperiores[0], sTitulo, config.config.textosSuperiores[2]}, new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center), new DevExpress.XtraPrinting.PageFooterArea(new string[] {config.config.textosInferiores[0], config.config.textosInferiores[1], config.config.textosInferiores[2]}, new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center));
            // The document is built before PrintDlg so the dialog has pages to print.
            link1.CreateDocument();
            link1.PrintDlg();
            link1.Dispose();
            printSystem.Dispose();
            if (imageLogo != null)
            {
                imageLogo.Dispose();
            }
        }
        
        /******************************************************************************
         * Función para exportar un listado determinado                               *
         *****************************************************************************/

        #region Exportar

        private void btnExportar_Click(System.Object sender, System.EventArgs e)
        {
            // A second click on Exportar closes the menu instead of reopening it.
            if (pnlMenuExportar.Visible)
            {
                pnlMenuExportar.Hide();
            }
            else
            {
                //Devuelve las coordenadas de pantalla del botón al que he hecho click
                Point pScreen = this.fLPBotoneraPrincipal.PointToScreen(this.btnExportar.Location);

                //Convierte las coordenadas de pantalla a coordenadas del formulario actual
                Point pClient = this.PointToClient(pScreen);

                // Adding the button width minus one puts the panel's left edge against the
                // button's right edge. For a button at X 10 that is 80 wide, the panel goes to X
                // 89.
                pClient.X += btnExportar.Width - 1;
                pClient.Y += 1;

                //Muestra la botonera de menu debajo+derecha y contra el borde derecho del botón al que he hecho click
                pnlMenuExportar.Location = pClient;

                //Efecto deslizamiento
                int iWidth = pnlMenuExportar.Width;
                // The designed size is saved before collapsing so the animation knows where to
                // stop and can restore it afterwards.
                int iHeight = pnlMenuExportar.Height;

                // Todo a 0 
                pnlMenuExportar.Size = new Size(0, 8);

                // Se hace visible 
                pnlMenuExportar.Show();

                // Movemos horizontalmente los botones
                for (int i = 0; i <= iWidth; i += 16)
                {
                    // Width grows in steps of 16. DoEvents repaints the form between steps, and
                    // other input can also be handled while the animation runs.
                    pnlMenuExportar.Width = i;
                    pnlMenuExportar.Refresh();
                    System.Threading.Thread.Sleep(1);
                    Application.DoEvents();
                }

                // Movemos verticalmente los botones
                for (int i = 8; i <= iHeight; i += 16)
                {
                    // Height then grows from 8, the collapsed height set above, in the same steps.
                    pnlMenuExportar.Height = i;
                    pnlMenuExportar.Refresh();
                    System.Threading.Thread.Sleep(1);
                    Application.DoEvents();
                }

                // The loops stop at the last step that does not pass the saved size, so the exact
                // size is set here. For example, a width of 100 stops the loop at 96.
                pnlMenuExportar.Size = new Size(iWidth, iHeight);
            }
        }

        private void btnPdf_Click(System.Object sender, System.EventArgs e)
        {
            pnlMenuExportar.Hide();
            // Each export button first closes the menu, then exports the grid in its format under
            // the translated title of the current table.
            FuncionesComunes.ExportarListado(this.grdDatos, FuncionesComunes.FORMATO_EXPORTACION.PDF, AccesoMensajes.ObtenerTraduccion(tabla + "_Titulo"));
        }

        private void btnXls_Click(System.Object sender, System.EventArgs e)
        {
            pnlMenuExportar.Hide();
            FuncionesComunes.ExportarListado(this.grdDatos, FuncionesComunes.FORMATO_EXPORTACION.XLS, AccesoMensajes.ObtenerTraduccion(tabla + "_Titulo"));
        }

        private void btnRtf_Click(System.Object sender, System.EventArgs e)
        {
            pnlMenuExportar.Hide();
            FuncionesComunes.ExportarListado(this.grdDatos, FuncionesComunes.FORMATO_EXPORTACION.RTF, AccesoMensajes.ObtenerTraduccion(tabla + "_Titulo"));
        }

        private void btnTxt_Click(System.Object sender, System.EventArgs e)
        {
            pnlMenuExportar.Hide();
            FuncionesComunes.ExportarListado(this.grdDatos, FuncionesComunes.FORMATO_EXPORTACION.TXT, AccesoMensajes.ObtenerTraduccion(tabla + "_Titulo"));
        }

        #endregion
        #endregion

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only when disposing explicitly, before the base
            // form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
