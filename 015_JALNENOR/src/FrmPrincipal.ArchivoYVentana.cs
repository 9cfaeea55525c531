/*
 * Drives the designer's main ribbon window: it creates, imports, opens and saves label and ticket
 * designs, keeps the property grid and control list in step with the design panel, and saves
 * window and editor settings on close. Every path that replaces or leaves the current design first
 * calls ComprobarCambios, and a true result leads to a Yes/No prompt before anything is touched.
 * Creating or opening a design assigns panelDesign1.Design and its Balanza model. It then reloads
 * margins, fields or ticket headers, logos, the control list and the property grid, and ends with
 * CopyDesign. State shared across handlers includes panelDesign1.Design, the static
 * Elemento.Factor, ajusteMargen (written by the scroll bar and saved on close) and config. Saving
 * writes the layout file plus a headers.txt both beside that file and in the startup folder.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors.Controls;
using ComunicacionesBalPC;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Data.Sql;
using System.Data.Common;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using LN.Elementos;
using LN.Designs;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Text;
using System.Reflection;
using System.Xml.Serialization;
using System.ComponentModel;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraGrid;
using ConfigCompany;
using ColorAdvertisingDesigner;
using DevExpress.XtraGrid.Views.Base;
using System.Resources;

namespace JALNENOR
{
    public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Funciones

        /// <summary>
        /// A true result from ComprobarCambios leads to a confirmation prompt, and No keeps the
        /// application running with nothing changed.
        /// </summary>
        private void btnSalir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ComprobarCambios())
            {
                if (XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.SalirSinGuardar, APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Application.Exit closes forms with CloseReason.ApplicationExitCall, so
                    // FrmPrincipal_FormClosing skips its UserClosing branch and the user is not
                    // asked a second time.
                    Application.Exit();
                    return;
                }
            }
            else
                Application.Exit();
        }


        /// <summary>
        /// Only closes started by the user (title bar, Alt+F4, system menu) are checked. Windows
        /// shutdown or Application.Exit pass straight through, and answering No sets e.Cancel so
        /// the window stays open.
        /// </summary>
        private void FrmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (ComprobarCambios())
                {
                    if (XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.SalirSinGuardar, APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// Runs after every close, whatever its reason. It saves the ribbon toolbar and skin to
        /// files in the startup folder, copies the current view state (ribbon minimised, unit, grid
        /// lines, splitter positions, real-data flag, IP text, margin offset) into config and then
        /// persists it with config.Guardar.
        /// </summary>
        private void FrmPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.ribbon.Toolbar.SaveLayoutToXml(Application.StartupPath + "\\ToolBar.xml");
            SaveRestoreSkinSettings.LookAndFeelSettings.Save(Application.StartupPath + "\\LookAndFeelSettings.dat");
            config.Minimize = ribbon.Minimized;
            config.Measure = cboUnidad.DataIndex;
            config.GridLines = chkCuadricula.Checked;
            config.SplitterLeft = splitControlesDisenio.SplitterPosition;
            config.SplitterRight = splitGeneral.SplitterPosition;
            config.SplitterPrevisualization = splitPropiedadesPrevisualizacion.SplitterPosition;
            config.SplitterProperties = splitPropiedades.SplitterPosition;
            config.RealData = chkDatosReales.Checked;
            // Convert.ToString turns a null edit value into an empty string, so an unset IP is
            // stored as empty rather than null.
            config.IP = Convert.ToString(txtIp.EditValue);
            // ajusteMargen holds the right padding last computed in hScrollBar_ValueChanged.
            config.MarginOffset = ajusteMargen;
            config.Guardar();
        }


        /// <summary>
        /// Raised by the design when its element collection is accessed. The property grid and
        /// control list are rebuilt so they show the current elements, and nothing happens while no
        /// design is loaded.
        /// </summary>
        void Design_CollectionAccess(object sender, EventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                MostrarPropiedades();
                CargarListaControles();
            }
        }


        /// <summary>
        /// Only ticket designs resize the margin panel to the design's size. The rulers are made 5
        /// pixels longer than it, so a 400 by 600 ticket gives a 605-high vertical ruler and a
        /// 405-wide horizontal one. The selection helper is then moved because the panel bounds
        /// changed.
        /// </summary>
        void Design_SizeChanged(object sender, LN.Elementos.SizeChangeEventArgs e)
        {
            if (panelDesign1.Design != null && panelDesign1.Design.Tipo == Design.TIPO.TICKET)
            {
                pnlMargenes.Width = panelDesign1.Design.Ancho;
                pnlMargenes.Height = panelDesign1.Design.Alto;
                reglaVertical.Height = pnlMargenes.Height + 5;
                reglaHorizontal.Width = pnlMargenes.Width + 5;
                EstablecerOffsetCuadroAyudaSeleccion();
            }
        }


        private void btnNuevoTicket_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // ComprobarCambios returning true means the current design has changes, so the user
            // must confirm before it is replaced, and No returns with the old design untouched.
            bool guardado = ComprobarCambios();
            bool continuar = true;
            if (guardado)
            {
                if (XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.SeguroContinuar, APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    continuar = false;
            }
            if (continuar == false)
                return;
            using (FrmNuevoTicket f = new FrmNuevoTicket())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    this.btnGrupoGuardar2.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    // The unit is changed only when the dialog returned one, otherwise the current
                    // unit stays.
                    if (f.Unidad != null)
                    {
                        CambiarUnidadMedida((Design.UNIDAD_MEDIDA)f.Unidad);
                    }
                    // NewTicket replaces panelDesign1.Design, so every later line in this block
                    // works on the new design object.
                    panelDesign1.NewTicket();
                    panelDesign1.Design.BorrarCopiados();
                    CargarBarraMargenes();
                    this.splitControlesDisenio.Panel2.AlwaysScrollActiveControlIntoView = false;
                    this.splitControlesDisenio.Panel2.Text = JALNENOR.Traducciones.MensajesDLD.Nuevo;
                    // Elemento.Factor is static and shared by all elements, and resetting it to 1
                    // here puts the new design at base scale before it is redrawn.
                    Elemento.Factor = 1;
                    panelDesign1.Invalidate();
                    // Only the S and S500 models are handled for tickets, and each sets both the
                    // model object and the ribbon caption.
                    if (f.Balanza == Balanza.MODELO.SERIE_L)
                    {
                        panelDesign1.Design.Balanza = new SerieL();
                        ribbon.ApplicationDocumentCaption = JALNENOR.Traducciones.MensajesDLD.SerieL;
                    }
                    else if (f.Balanza == Balanza.MODELO.SERIE_500)
                    {
                        panelDesign1.Design.Balanza = new Serie500();
                        // For S500 the caption comes from Modelo500Cliente when EsValrorex is set,
                        // otherwise from the translated Serie500 text.
                        if(EsValrorex)
                        {
                            ribbon.ApplicationDocumentCaption = Modelo500Cliente;
                        }
                        else
                        {
                            ribbon.ApplicationDocumentCaption = JALNENOR.Traducciones.MensajesDLD.Serie500;
                        }
                        
                    }
                    // These run after Balanza is assigned. The ticket path loads header texts with
                    // CargarCabecerasTicket where the label path calls CargarCampos.
                    CambiarConfiguracion();
                    CargarCabecerasTicket();
                    CargarLogos();
                    CargarListaControles();
                    // Clearing the grid's type-to-editor mapping makes MostrarPropiedades build
                    // its editors from an empty set for the new design.
                    propertyGridControl1.DefaultEditors.Clear();
                    MostrarPropiedades();
                    panelDesign1.Design.CopyDesign();
                    // New tickets start with format number 2 in the format box, which Save reads
                    // back into Design.IdFormato.
                    txtFormato.EditValue = 2;
                }
            }
        }


        private void btnNuevo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool guardado = ComprobarCambios();
            bool continuar = true;
            if (guardado)
            {
                if (XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.SeguroContinuar, APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    continuar = false;
            }
            if (continuar == false)
                return;
            using (FrmNuevo f = new FrmNuevo())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    this.btnGrupoGuardar2.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    // The LP model has no background image or reception group, so zoom is turned
                    // off, the image removed and both panels repainted. Every other model shows
                    // the reception group.
                    if (f.Balanza == Balanza.MODELO.SERIE_LP)
                    {
                        Elemento.Factor = 1;
                        chkAumento.Checked = false;
                        gbxRecepcion.Visible = false;
                        panelDesign1.ImgFondo = null;
                        this.chkVisible.Checked = false;
                        panelDesign1.Invalidate();
                        pnlFondo.Invalidate();
                    }
                    else
                    {
                        gbxRecepcion.Visible = true;
                    }                        
                    // The unit is changed before the label is built, so the size below is computed
                    // after the new unit is in effect.
                    CambiarUnidadMedida(f.Unidad);
                    // f.Ancho and f.Alto are in the chosen unit and are multiplied by
                    // Elemento.EscalaUnidades, so with a width of 50 and a scale of 8 the label is
                    // 400 wide.
                    panelDesign1.NewLabel(f.Ancho * Elemento.EscalaUnidades, f.Alto * Elemento.EscalaUnidades);
                    panelDesign1.Design.BorrarCopiados();
                    // Each model sets its Balanza object and caption, and the EAN5 toggle is shown
                    // only for S500.
                    if (f.Balanza == Balanza.MODELO.SERIE_L)
                    {
                        panelDesign1.Design.Balanza = new SerieL();
                        ribbon.ApplicationDocumentCaption = JALNENOR.Traducciones.MensajesDLD.SerieL;
                        this.chkMostrarEAN5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                    else if (f.Balanza == Balanza.MODELO.SERIE_500)
                    {
                        panelDesign1.Design.Balanza = new Serie500();
                        if(EsValrorex)
                        {
                            ribbon.ApplicationDocumentCaption = Modelo500Cliente;
                        }
                        else
                        {
                            ribbon.ApplicationDocumentCaption = JALNENOR.Traducciones.MensajesDLD.Serie500;
                        }
                        this.chkMostrarEAN5.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }
                    else if (f.Balanza == Balanza.MODELO.SERIE_LP)
                    {
                        panelDesign1.Design.Balanza = new SerieLP();
                        ribbon.ApplicationDocumentCaption = JALNENOR.Traducciones.MensajesDLD.SerieLP;
                        this.chkMostrarEAN5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                    else if (f.Balanza == Balanza.MODELO.BALANZA_PC)
                    {
                        panelDesign1.Design.Balanza = new SerieBalanzaPC();
                        ribbon.ApplicationDocumentCaption = JALNENOR.Traducciones.MensajesDLD.CS1100W;
                        this.chkMostrarEAN5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                    CargarBarraMargenes();
                    this.splitControlesDisenio.Panel2.AlwaysScrollActiveControlIntoView = false;
                    this.splitControlesDisenio.Panel2.Text = JALNENOR.Traducciones.MensajesDLD.Nuevo;
                    Elemento.Factor = 1;
                    panelDesign1.Invalidate();
                    CambiarConfiguracion();
                    CargarCampos();
                    CargarLogos();
                    CargarListaControles();
                    propertyGridControl1.DefaultEditors.Clear();
                    MostrarPropiedades();
                    panelDesign1.Design.CopyDesign();                    
                    // New labels start with format number 21 and with 180-degree rotation off.
                    txtFormato.EditValue = 21;
                    chkRotado180.EditValue = false;
                }
            }
        }

        /// <summary>
        /// Imports a design chosen in the wizard through the same Open path used for files.
        /// </summary>
        private void btnAsitente_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool guardado = ComprobarCambios();
            bool continuar = true;
            if (guardado)
            {
                if (XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.SeguroContinuar, APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    continuar = false;
            }
            if (continuar == false)
                return;
            using (FrmImportar f = new FrmImportar())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    this.btnGrupoGuardar2.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    Open(f.Seleccion.Path);
                    // Path is replaced by the translated "new" text. Because no file exists at
                    // that path, a later Save fails the File.Exists check and goes to Save As, so
                    // the imported source is not overwritten.
                    panelDesign1.Design.Path = JALNENOR.Traducciones.MensajesDLD.Nuevo;
                    this.splitControlesDisenio.Panel2.Text = panelDesign1.Design.Path;
                }
            }
        }

        private void btnGuardar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                // The zoom checkbox is cleared before writing, as Save As also does.
                if (chkAumento.Checked)
                    chkAumento.Checked = false;
                // A design whose path names an existing file is saved in place, and anything else
                // (new or imported designs) falls through to Save As.
                if (File.Exists(panelDesign1.Design.Path))
                {
                    int idFormato = 0;
                    // TryParse leaves idFormato at 0 when the box is empty or not a number.
                    // NumeroFormatoValido then decides whether saving may go on.
                    int.TryParse(Convert.ToString(txtFormato.EditValue), out idFormato);
                    panelDesign1.Design.IdFormato = idFormato;
                    //Guardar cabeceras del ticket:
                    //En la balanza:
                    if (panelDesign1.Design.NumeroFormatoValido)
                    {
                        // headers.txt is placed in the layout file's folder by cutting Path at its
                        // last folder separator, so C:\L\a.dld gives C:\L\headers.txt.
                        string filepath = panelDesign1.Design.Path.Substring(0, panelDesign1.Design.Path.LastIndexOfAny(new char[] { '\\', '/' })) + "\\headers.txt";
                        panelDesign1.GuardarTxCabeceras(filepath);
                        // Header files are written beside the layout and in the startup folder
                        // before the result is checked, so they are written even when Guardar
                        // reports failure.
                        bool resultado = panelDesign1.Guardar(panelDesign1.Design.Path);
                        //Guardar en local:
                        string localpath = Application.StartupPath + "\\headers.txt";
                        panelDesign1.GuardarTxCabeceras(localpath);
                        if (resultado == false)
                        {
                            XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorGuardar, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        // An invalid format number stops the save, and the message depends on the
                        // design type and, for barcodes, on whether the model is LP.
                        if (panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
                        {
                            if (panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                                XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormato999, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            else
                                XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormato, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        else
                        {
                            XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormatoTicket, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
                else
                    btnGuardarComo_ItemClick(this.btnGuardarComo, null);
            }
        }

        /// <summary>
        /// Always asks for a target file, then sets the format number and applies the same
        /// format-number check as Save.
        /// </summary>
        private void btnGuardarComo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                int idFormato = 0;
                int.TryParse(Convert.ToString(txtFormato.EditValue), out idFormato);
                panelDesign1.Design.IdFormato = idFormato;
                if (panelDesign1.Design.NumeroFormatoValido)
                {
                    SaveFileDialog save = new SaveFileDialog();
                    save.RestoreDirectory = true;

                    // CS1100W designs can only be saved as .dalbebex, and all other models offer
                    // .dld and .txt.
                    if (panelDesign1.Design.Balanza.Modelo != Balanza.MODELO.BALANZA_PC)
                    {
                        save.DefaultExt = ".dld";
                        save.Filter = "dld|*.dld|txt|*.txt|dld, txt|*.txt;*.dld";
                    }
                    else
                    {
                        save.DefaultExt = ".dalbebex";
                        save.Filter = "dalbebex|*.dalbebex";
                    }
                    save.FilterIndex = 1;

                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        chkAumento.Checked = false;
                        // Guardar writes the layout to the chosen file. On success the panel title
                        // shows Design.Path afterwards, which is how the new location appears in
                        // the caption.
                        bool resultado = panelDesign1.Guardar(save.FileName);
                        //Guardar cabeceras del ticket:
                        string localpath = Application.StartupPath + "\\headers.txt";
                        // The headers file goes beside the chosen file and into the startup
                        // folder, whether or not the layout save succeeded.
                        string outpath = save.FileName.Substring(0, save.FileName.LastIndexOfAny(new char[] { '\\', '/' })) + "\\headers.txt";
                        panelDesign1.GuardarTxCabeceras(localpath);

                        panelDesign1.GuardarTxCabeceras(outpath);
                        //Fin guardar cabeceras del ticket
                        if (resultado == true)
                        {
                            this.splitControlesDisenio.Panel2.Text = panelDesign1.Design.Path;
                        }
                        else
                            XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorGuardar, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    if (panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
                    {
                        if (panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                            XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormato999, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        else
                            XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormato, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                        XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormatoTicket, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void btnAbrir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool guardado = ComprobarCambios();
            bool continuar = true;
            if (guardado)
            {
                if (XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.SeguroContinuar, APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    continuar = false;
            }
            if (continuar == false)
                return;
            OpenFileDialog open = new OpenFileDialog();
            open.Multiselect = false;
            open.DefaultExt = ".dld";
            // FilterIndex is 1-based, so 4 selects the combined filter that lists all three
            // extensions at once.
            open.Filter = "dld|*.dld|dalbebex|*.dalbebex|txt|*.txt|dld, dalbebex, txt|*.txt;*.dld;*.dalbebex";
            open.FilterIndex = 4;
            open.RestoreDirectory = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                this.btnGrupoGuardar2.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                // Open loads the file into panelDesign1. The checks below read the loaded design's
                // model, rotation flag and the static background image.
                Open(open.FileName);
                // LP designs always switch the editor to SerieLP.UNIDAD after loading.
                if (panelDesign1.Design.Balanza != null && panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                {
                    CambiarUnidadMedida(SerieLP.UNIDAD);
                }
                if(SerieLP.IMPRIMIR_ROTADO_180==true)
                {
                    chkRotado180.EditValue = true;
                }
                else
                {
                    chkRotado180.EditValue = false;
                }

                // This check runs last, so the rotation checkbox ends up matching the loaded
                // design's Imprimir_Rotado flag.
                if (panelDesign1.Design.Imprimir_Rotado == true)
                {
                    chkRotado180.EditValue = true;
                }
                else
                {
                    chkRotado180.EditValue = false;
                }
                // Design.imagenFondo is static. When it is set after loading, it becomes the
                // panel's background, the visibility checkbox is ticked and both panels repaint.
                if (Design.imagenFondo != null)
                {
                    panelDesign1.ImgFondo = Design.imagenFondo;
                    panelDesign1.ImagenVisible = true;
                    chkVisible.Checked = true;
                    panelDesign1.Invalidate();
                    pnlFondo.Invalidate();
                }
            }
        }




        /// <summary>
        /// Each field button carries its template element in Tag. The "as" cast passes null to
        /// NuevoCampo when the Tag is not an Elemento.
        /// </summary>
        private void campo_ItemPress(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NuevoCampo(e.Link.Item.Tag as Elemento);
        }


        /// <summary>
        /// Every committed property edit calls CopyDesign and repaints the design. The grid's row
        /// styles are then reset to their defaults.
        /// </summary>
        private void propertyGridControl1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            panelDesign1.Design.CopyDesign();
            panelDesign1.Invalidate();
            propertyGridControl1.RestoreDefaultStyles();
        }


        /// <summary>
        /// A mouse release on the design can change the selection, so the property grid and control
        /// list are rebuilt each time.
        /// </summary>
        private void panelDesign1_MouseUp(object sender, MouseEventArgs e)
        {
            MostrarPropiedades();
            CargarListaControles();
        }


        /// <summary>
        /// Moving the design panel changes where the selection helper has to be drawn, so its
        /// offset is recomputed.
        /// </summary>
        private void panelDesign1_LocationChanged(object sender, EventArgs e)
        {
            EstablecerOffsetCuadroAyudaSeleccion();
        }


        /// <summary>
        /// The helper's offset also depends on the scrolling panel's position, so its moves are
        /// tracked too.
        /// </summary>
        private void splitControlesDisenio_Panel2_LocationChanged(object sender, EventArgs e)
        {
            EstablecerOffsetCuadroAyudaSeleccion();
        }


        /// <summary>
        /// The client panel encloses the design area, so moving it shifts the helper as well.
        /// </summary>
        private void clientPanel_LocationChanged(object sender, EventArgs e)
        {
            EstablecerOffsetCuadroAyudaSeleccion();
        }


        /// <summary>
        /// Scrolling moves the design inside the panel, so the offset is recomputed on every scroll
        /// step.
        /// </summary>
        private void splitControlesDisenio_Panel2_Scroll(object sender, DevExpress.XtraEditors.XtraScrollEventArgs e)
        {
            EstablecerOffsetCuadroAyudaSeleccion();
        }


        /// <summary>
        /// Moving the whole window changes screen coordinates, so the helper offset is refreshed
        /// here too.
        /// </summary>
        private void FrmPrincipal_LocationChanged(object sender, EventArgs e)
        {
            EstablecerOffsetCuadroAyudaSeleccion();
        }


        /// <summary>
        /// The window is made fully opaque and pending messages are processed so it is painted
        /// before the startup window, if any, is closed.
        /// </summary>
        private void FrmPrincipal_Shown(object sender, EventArgs e)
        {
            this.Opacity = 1;
            Application.DoEvents();
            Thread.Sleep(1);
            if (frmInicio != null)
                frmInicio.Close();
        }


        /// <summary>
        /// Switching ribbon pages swaps which panel is in front and focused. The designer page also
        /// clears any property grid selection.
        /// </summary>
        private void ribbon_SelectedPageChanging(object sender, RibbonPageChangingEventArgs e)
        {
            if (e.Page == rPageDiseniador)
            {
                this.ActiveControl = splitControlesDisenio.Panel2;
                this.splitGeneral.BringToFront();
                this.propertyGridControl1.Rows.Grid.ClearSelection();                   
            }
            else if (e.Page == rPageEnvio)
            {
                this.ActiveControl = grdBalanzas;
                this.clientPanelBalanzas.BringToFront();
            }
        }

        /// <summary>
        /// CloseEditor posts the chosen value at once, so CellValueChanged fires on selection
        /// instead of when the cell loses focus.
        /// </summary>
        private void riCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            propertyGridControl1.CloseEditor();
        }

        /// <summary>
        /// Same immediate commit for the symbol editor.
        /// </summary>
        private void riSimbolo_SelectedValueChanged(object sender, EventArgs e)
        {
            propertyGridControl1.CloseEditor();
        }

        /// <summary>
        /// Same immediate commit for the height editor.
        /// </summary>
        private void riAltura_SelectedValueChanged(object sender, EventArgs e)
        {
            propertyGridControl1.CloseEditor();
        }

        /// <summary>
        /// Refreshes the elements grid so a toggled checkbox shows at once.
        /// </summary>
        private void riCheckEdit_Click(object sender, EventArgs e)
        {
            grvElementos.RefreshData();
        }

        /// <summary>
        /// After committing the barcode source, real item data is reloaded only when real data is
        /// on and an item is chosen, and the LP model only repaints. With no item chosen,
        /// placeholder data is shown instead, and with real data off but an item chosen nothing is
        /// reloaded.
        /// </summary>
        private void riOrigenCodBarras_SelectedValueChanged(object sender, EventArgs e)
        {
            propertyGridControl1.CloseEditor();
            if (panelDesign1.Design != null)
            {
                if (chkDatosReales.Checked && cboArticulos.EditValue != null)
                {
                    if (panelDesign1.Design.Balanza.Modelo != Balanza.MODELO.SERIE_LP)
                    {
                        CargarDatosReales();
                    }
                    panelDesign1.Invalidate();
                }
                else
                {
                    if (cboArticulos.EditValue == null)
                        MostrarSinDatosReales();
                }
            }
        }

        /// <summary>
        /// Wheel input is sent to the design panel by focusing it before the base handling scrolls.
        /// The helper offset is recomputed after the scroll has been applied.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            splitControlesDisenio.Panel2.Select();
            splitControlesDisenio.Panel2.Focus();
            base.OnMouseWheel(e);
            EstablecerOffsetCuadroAyudaSeleccion();
        }

        private void hScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (panelDesign1.Design.Balanza.Modelo != Balanza.MODELO.SERIE_LP)
            {
                // Left padding is the scroll value and right padding is what remains of
                // Balanza.AJUSTE_CABEZAL times Elemento.Factor. With 40, factor 1 and value 15
                // this gives left 15 and right 25, and the right value is kept in ajusteMargen for
                // saving on close. LP models ignore the scroll bar.
                pnlFondo.Padding = new Padding(hScrollBar.Value, 0, Balanza.AJUSTE_CABEZAL * Elemento.Factor - hScrollBar.Value, 0);
                ajusteMargen = pnlFondo.Padding.Right;
            }
        }

        /// <summary>
        /// Builds the 15 header slots of the ticket-header group chosen in radioGroup and stores
        /// them as a table in the Tag of the sibling control named CabecerasTicket.
        /// </summary>
        private void radioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ActiveControl = splitControlesDisenio.Panel2;
            try
            {
                Control ctr = sender as Control;
                int id = 0;
                if (int.TryParse(Convert.ToString(radioGroup.EditValue), out id))
                {
                    RadioGroupItem item = radioGroup.Properties.Items.GetItemByValue(id);
                    string tituloColumna = item.Description;
                    Control group = ctr.Parent.Controls["CabecerasTicket"];
                    Hashtable tabla = new Hashtable();
                    // Rows are filtered by building "IdGrupo = " plus the raw edit value of the
                    // radio group.
                    DataRow[] rows = panelDesign1.Design.Balanza.DtCabecerasTicket.Select("IdGrupo = " + radioGroup.EditValue);                    
                    DataRow[] dtCabeceras = new DataRow[15];
                    // Each slot 1 to 15 takes the row whose IdCabecera equals the slot number.
                    // Equals on the boxed int matches only when the column holds Int32 values.
                    for (int orden = 0; orden < 15; orden++)
                    {
                        foreach (DataRow row in rows)
                        {
                            if ((orden + 1).Equals(row["IdCabecera"]))
                            {
                                dtCabeceras[orden] = row;
                                break;
                            }
                        }
                        // A slot with no stored row gets a detached new row with only IdCabecera
                        // set. For example, a group that stores headers 1 and 4 yields two data
                        // rows and thirteen blank slots.
                        if (dtCabeceras[orden] == null)
                        {
                            dtCabeceras[orden] = panelDesign1.Design.Balanza.DtCabecerasTicket.NewRow();                            
                            dtCabeceras[orden]["IdCabecera"] = orden + 1;
                        }
                    }
                    DataTable tabla1 = new DataTable("CabecerasTicket");
                    tabla1.Columns.Add("Nombre", typeof(string));
                    tabla1.Columns.Add("Object", typeof(object));
                    // The table is put in the Tag before rows are added, and because it is the
                    // same object the control sees the rows added below.
                    group.Tag = tabla1;
                    foreach (DataRow row in dtCabeceras)
                    {
                        int idCabecera = 1;
                        if (!int.TryParse(Convert.ToString(row["IdCabecera"]), out idCabecera))
                            idCabecera = 1;
                        // The display text starts as the translation of "Cabecera" plus the slot
                        // number. A non-empty Descripcion replaces it, and blank slots keep the
                        // default because Convert.ToString turns DBNull into an empty string.
                        Campo cabecera = new Campo(145, "Cabecera" + idCabecera, "dat_cabeceras", "CabecerasTicket");
                        cabecera.Representacion = Design.traductor.GetString(cabecera.NombreCampo);
                        if (!string.IsNullOrEmpty(Convert.ToString(row["Descripcion"])))
                            cabecera.Representacion = Convert.ToString(row["Descripcion"]);
                        DataRow rowGroup = tabla1.NewRow();
                        rowGroup["Nombre"] = cabecera.Representacion;
                        // Each row pairs the display name with a left-aligned TicketCabecera
                        // carrying the slot number, field name, text and the group id parsed
                        // above.
                        rowGroup["Object"] = new TicketCabecera(idCabecera, cabecera.NombreCampo, cabecera.Representacion, TicketCampo.ALINEACION.IZQUIERDA, "dat_cabeceras", id);
                        tabla1.Rows.Add(rowGroup);
                    }
                }
            }
            catch
            {
            }


        }


        /// <summary>
        /// Changes the interface language. For LP designs this is allowed only once the design has
        /// a saved path containing a backslash; otherwise CargarIdiomas is called, the user is told
        /// to save first and nothing else changes.
        /// </summary>
        private void riCboIdiomas_SelectedValueChanged(object sender, EventArgs e)
        {
            bool guardar = true;
            if (panelDesign1.Design != null && panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
            {
                if (panelDesign1.Design.Path != "" && panelDesign1.Design.Path.IndexOfAny(new char[] { '\\', '/' }) >= 0)
                {
                    guardar = true;
                }
                else
                {
                    guardar = false;
                    CargarIdiomas();
                    XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.GuardadoPrevio, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            if (guardar)
            {
                // The "as" cast yields null when the combo's value is not a CultureInfo.
                CultureInfo culture = ((ComboBoxEdit)sender).EditValue as CultureInfo;
                System.Threading.Thread.CurrentThread.CurrentUICulture = culture;


                // A new communication manager is created and the send-finished and design-received
                // handlers are attached to its communicator.
                conManager = new ComunicationManager();

                conManager.Comunicador.EnvioFicherosFinalizado += Comunicador_EnvioFinalizado;
                conManager.Comunicador.EnvioDatosFinalizado += Comunicador_EnvioFinalizado;

                conManager.Comunicador.GetDesignFinalized += Comunicador_GetDesignFinalized;


                // The resource manager is recreated after the UI culture changes, so later lookups
                // through Design.traductor use the new language.
                Design.traductor = new System.Resources.ResourceManager("JALNENOR.Traducciones.MensajesDLD", typeof(Traducciones.MensajesDLD).Assembly);


                TraducirPantalla();
                // The current design is saved with the same format-number rules as Save and then
                // reopened, so its texts are reloaded in the new language.
                if (panelDesign1.Design != null)
                {
                    if (File.Exists(panelDesign1.Design.Path))
                    {
                        if (System.IO.File.Exists(panelDesign1.Design.Path))
                        {
                            int idFormato = 0;
                            int.TryParse(Convert.ToString(txtFormato.EditValue), out idFormato);
                            panelDesign1.Design.IdFormato = idFormato;

                            //Guardar cabeceras del ticket:
                            //En la balanza:
                            if (panelDesign1.Design.NumeroFormatoValido)
                            {
                                string filepath = panelDesign1.Design.Path.Substring(0, panelDesign1.Design.Path.LastIndexOfAny(new char[] { '\\', '/' })) + "\\headers.txt";
                                panelDesign1.GuardarTxCabeceras(filepath);
                                bool resultado = panelDesign1.Guardar(panelDesign1.Design.Path);
                                //Guardar en local:
                                string localpath = Application.StartupPath + "\\headers.txt";
                                panelDesign1.GuardarTxCabeceras(localpath);
                                if (resultado == false)
                                {
                                    XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorGuardar, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    // The design is reopened only when the save succeeded, and a
                                    // failed save leaves it as it was.
                                    Open(panelDesign1.Design.Path);
                                }
                                //Fin guardar cabeceras ticket
                            }
                            else
                            {
                                if (panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
                                {
                                    if (panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                                        XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormato999, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    else
                                        XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormato, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                    XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorFormatoTicket, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                            btnGuardarComo_ItemClick(this.btnGuardarComo, null);
                    }
                    else
                    {
                        // A design without a saved file is round-tripped through a temporary
                        // .dalbebex in the startup folder, which is then deleted. Path is reset to
                        // the "new" text so a later Save still goes to Save As.
                        string temporalFile = Application.StartupPath + "\\temp.dalbebex";
                        if (panelDesign1.Guardar(temporalFile))
                            Open(temporalFile);
                        else
                            XtraMessageBox.Show(JALNENOR.Traducciones.MensajesDLD.ErrorGuardar, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        File.Delete(temporalFile);
                        this.splitControlesDisenio.Panel2.Text = JALNENOR.Traducciones.MensajesDLD.Nuevo;
                        panelDesign1.Design.Path = JALNENOR.Traducciones.MensajesDLD.Nuevo;
                    }
                }
                // The chosen culture name is recorded through GrabarIdiomaUsuario. This happens
                // even when there is no design.
                GrabarIdiomaUsuario(58, culture.Name);
            }
        }


        /// <summary>
        /// Shows the licence dialog modally, owned by this window.
        /// </summary>
        private void btnLicencia_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmLicencias frm = new FrmLicencias();
            frm.ShowDialog(this);
        }


        /// <summary>
        /// CustomDrawCell is detached while DoEvents handles pending messages, so any repaint
        /// during that time uses default drawing. The handler is reattached afterwards.
        /// </summary>
        private void be_ArrowButtonClick(object sender, EventArgs e)
        {
            this.grvCampos.CustomDrawCell -= new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvCampos_CustomDrawCell);

            Application.DoEvents();

            this.grvCampos.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvCampos_CustomDrawCell);
        }

        #endregion Funciones
    }
}
