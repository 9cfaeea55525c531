/*
 * Reads every label template file in the Templates folder next to the executable and opens each
 * one as a Design. It renders each design onto a white bitmap no wider than the scale's print
 * head, and adds a row to a single DataTable that both the carousel and the side list are bound
 * to. Static flags on FrmPrincipal decide which scale models are kept. Seleccion returns the
 * design on the list's focused row. Accepting the dialog clears the static SerieLP settings before
 * it closes with OK.
 */
namespace JALNENOR {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using LN.Designs;
    using System.IO;
    using LN.Elementos;

    public class FrmImportar : DevExpress.XtraEditors.XtraForm {

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.PanelControl panelControl1;

        private DevExpress.XtraEditors.SimpleButton btnAceptar;

        private DevExpress.XtraEditors.SimpleButton btnCancelar;

        private DevExpress.XtraGrid.GridControl grdCards;

        private DevExpress.XtraGrid.Views.Layout.LayoutView vista;

        private DevExpress.XtraGrid.Columns.LayoutViewColumn colImagen;

        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;

        private DevExpress.XtraGrid.Columns.LayoutViewColumn colNombre;

        private DevExpress.XtraGrid.Columns.LayoutViewColumn colModelo;

        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_2;

        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;

        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_1;

        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;

        private DevExpress.XtraEditors.SimpleButton btnRight;

        private DevExpress.XtraEditors.SimpleButton btnLeft;

        private DevExpress.XtraGrid.GridControl grdRows;

        private DevExpress.XtraGrid.Views.Grid.GridView grvRows;

        private DevExpress.XtraGrid.Columns.GridColumn colRowModelo;

        private DevExpress.XtraGrid.Columns.GridColumn colRowNombre;

        /// <summary>
        /// Reads the Design stored in the focused row of the list grid; the carousel's current card
        /// is not consulted. It expects at least one listed row, so callers should read it only
        /// after an OK result with templates shown.
        /// </summary>
        public Design Seleccion {
            get {
                return ((System.Data.DataRow)(grvRows.GetDataRow(grvRows.FocusedRowHandle)))["Design"] as Design;
            }
        }

        /// <summary>
        /// Ends with a backslash, so GetFiles receives the folder itself.
        /// </summary>
        private string path = System.Windows.Forms.Application.StartupPath + "\\Templates\\";

        /// <summary>
        /// InitializeComponent must run first, because the next two calls set captions and data
        /// sources on controls it creates.
        /// </summary>
        public FrmImportar() {
            this.InitializeComponent();
            this.TraducirPantalla();
            this.CargarDisenios();
        }

        /// <summary>
        /// Sets only the window title and the list column headers. The carousel fields have their
        /// captions hidden and are not translated.
        /// </summary>
        private void TraducirPantalla() {
            this.Text = JALNENOR.Traducciones.MensajesNORVOVIK.Asistente;
            this.colRowModelo.Caption = JALNENOR.Traducciones.MensajesNORVOVIK.Modelo;
            this.colRowNombre.Caption = JALNENOR.Traducciones.MensajesNORVOVIK.Nombre;
        }

        /// <summary>
        /// Builds the table once, at construction. A file that fails to open or render is skipped,
        /// and the others still load.
        /// </summary>
        private void CargarDisenios() {
            repositoryItemPictureEdit1.AutoHeight = true;
            repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // Replaces the designer's 100x20 minimum so each carousel card is at least 400x400.
            vista.CardMinSize = new Size(400, 400);
            // If the folder is missing, GetFiles throws and constructing the dialog fails.
            string[] files = System.IO.Directory.GetFiles(this.path);
            // With no files at all, no data source is bound and both grids stay empty.
            if (files.Length != 0) {
                DataTable tabla = new DataTable();
                tabla.Columns.Add("Modelo", typeof(System.String));
                tabla.Columns.Add("Imagen", typeof(System.Drawing.Image));
                tabla.Columns.Add("Nombre", typeof(System.String));
                // Holds the opened Design object itself, which Seleccion later casts back.
                tabla.Columns.Add("Design", typeof(System.Object));
                foreach (string archivo in files) {
                    string extension = Path.GetExtension(archivo);
                    // The extension is lowercased before comparison, so ".TXT" also matches; files
                    // with any other extension are ignored.
                    if (extension.ToLower().Equals(".norvovik") || extension.ToLower().Equals(".txt") || extension.ToLower().Equals(".dalbebex")) {
                        // Any exception thrown while opening or drawing this file is swallowed by
                        // the empty catch, and the loop moves on.
                        try {
                            LN.Designs.Design d = new Design();
                            d.Open(archivo);
                            // When neither EsEvlanix nor EsValrorex is set, every model passes;
                            // when either is set, only SERIE500D900 designs pass.
                            if ((!FrmPrincipal.EsEvlanix && !FrmPrincipal.EsValrorex) || d.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_500) {
                                if (!FrmPrincipal.EsIndutrial) {
                                    // Clamps the preview width to the print head, e.g. Ancho 600
                                    // with AnchoCabezaTermica 448 gives a 448-pixel bitmap, and
                                    // elements beyond it are cut off.
                                    int wimage = d.Ancho;
                                    if (wimage > d.Balanza.AnchoCabezaTermica) {
                                        wimage = (int)d.Balanza.AnchoCabezaTermica;
                                    }
                                    System.Drawing.Bitmap bimag = new System.Drawing.Bitmap(wimage, d.Alto);
                                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bimag);
                                    // Fills the bitmap white so the preview does not start from a
                                    // transparent background.
                                    g.FillRectangle(System.Drawing.Brushes.White, 0, 0, bimag.Width, bimag.Height);
                                    foreach (LN.Elementos.Elemento el in d.Elementos) {
                                        // Before a field is painted, its Representacion is set
                                        // from Design.traductor, keyed by the field's NombreCampo.
                                        if (el is LN.Elementos.Campo) {
                                            ((LN.Elementos.Campo)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                                        }
                                        el.Pintar(g);
                                    }
                                    g.Dispose();
                                    DataRow row = tabla.NewRow();
                                    // SERIELP designs are never added here; only the industrial
                                    // branch below adds them. Any other model not matched below
                                    // gets a row with no Modelo value.
                                    if (d.Balanza.Modelo != LN.Designs.Balanza.MODELO.SERIE_LP) {
                                        if (d.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_500) {
                                            // With EsValrorex set, the customer model name from
                                            // FrmPrincipal is shown instead of the translated
                                            // series name.
                                            if (FrmPrincipal.EsValrorex) {
                                                row["Modelo"] = FrmPrincipal.Modelo500Cliente;
                                            } else {
                                                row["Modelo"] = JALNENOR.Traducciones.MensajesNORVOVIK.Serie500D900;
                                            }
                                        } else if (d.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_L) {
                                            row["Modelo"] = JALNENOR.Traducciones.MensajesNORVOVIK.SerieL;
                                        } else if (d.Balanza.Modelo == LN.Designs.Balanza.MODELO.BALANZA_PC) {
                                            row["Modelo"] = JALNENOR.Traducciones.MensajesNORVOVIK.CS1100W;
                                        }
                                        row["Imagen"] = bimag;
                                        row["Nombre"] = Path.GetFileNameWithoutExtension(archivo);
                                        row["Design"] = d;
                                        tabla.Rows.Add(row);
                                    }
                                }
                            }
                            // This branch does not depend on the one above. Because that branch
                            // requires EsIndutrial to be false, a file can never be added twice.
                            if (FrmPrincipal.EsIndutrial && d.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_LP) {
                                int wimage = d.Ancho;
                                if (wimage > d.Balanza.AnchoCabezaTermica) {
                                    wimage = (int)d.Balanza.AnchoCabezaTermica;
                                }
                                System.Drawing.Bitmap bimag = new System.Drawing.Bitmap(wimage, d.Alto);
                                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bimag);
                                g.FillRectangle(System.Drawing.Brushes.White, 0, 0, bimag.Width, bimag.Height);
                                foreach (LN.Elementos.Elemento el in d.Elementos) {
                                    if (el is LN.Elementos.Campo) {
                                        ((LN.Elementos.Campo)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                                    }
                                    el.Pintar(g);
                                }
                                g.Dispose();
                                DataRow row = tabla.NewRow();
                                // Always true here, given the condition that entered this branch.
                                if (d.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_LP) {
                                    row["Modelo"] = JALNENOR.Traducciones.MensajesNORVOVIK.SerieLP;
                                }
                                row["Imagen"] = bimag;
                                row["Nombre"] = Path.GetFileNameWithoutExtension(archivo);
                                row["Design"] = d;
                                tabla.Rows.Add(row);
                            }
                        }
                        catch (Exception) { }
                    }
                }
                // Both grids receive the same DataTable, so the carousel and the list show the
                // same rows.
                this.grdCards.DataSource = tabla;
                this.grdRows.DataSource = tabla;
                // Wrapping the change in BeginSort and EndSort applies it as one sort: an
                // ascending sort by Modelo in the list only.
                this.grvRows.BeginSort();
                this.grvRows.Columns["Modelo"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                this.grvRows.EndSort();
            }
        }

        /// <summary>
        /// The designer also assigns Cancel to this button's DialogResult, so the dialog closes
        /// either way.
        /// </summary>
        private void btnCancelar_Click(object sender, System.EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

        }

        /// <summary>
        /// Clears every static SerieLP setting, whichever model was chosen. Cancel leaves them
        /// untouched.
        /// </summary>
        private void btnAceptar_Click(object sender, System.EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            SerieLP.CONTRASTE = null;
            SerieLP.FRONTERA = null;
            SerieLP.DISTANCIA_SALIDA = null;
            SerieLP.ENCABEZAMIENTO = null;
            SerieLP.CENTRADO_ETIQUETA = null;
            SerieLP.MODO_OPTO = null;
            SerieLP.MODO = null;
            SerieLP.RECOGEDOR_RIBBON = null;
            SerieLP.RECOGEDOR_PAPEL = null;
            SerieLP.VELOCIDAD = null;
            SerieLP.CENTRAR_ETIQUETA = null;
            SerieLP.OFFSET_DERECHA = null;
            SerieLP.OFFSET_ARRIBA = null;
            SerieLP.OFFSET_ABAJO = null;
            SerieLP.OFFSET_IZQUIERDA = null;
        }

        /// <summary>
        /// Advances the carousel by one card; the list's focused row is not changed here.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e) {
            this.vista.MoveNext();
        }

        private void btnLeft_Click(object sender, EventArgs e) {
            this.vista.MovePrev();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The card view runs in carousel mode and hides the Modelo field, so each
        /// card shows only the image and the name. ControlBox is off, so the dialog closes only
        /// through its buttons, and Enter triggers btnAceptar.
        /// </summary>
        private void InitializeComponent() {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.grdCards = new DevExpress.XtraGrid.GridControl();
            this.vista = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colModelo = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1_2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colImagen = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colNombre = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1_1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.btnRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnLeft = new DevExpress.XtraEditors.SimpleButton();
            this.grdRows = new DevExpress.XtraGrid.GridControl();
            this.grvRows = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRowModelo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRowNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvRows)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.panelControl1.Location = new System.Drawing.Point(0, 549);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(743, 6);
            this.panelControl1.TabIndex = 38;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnAceptar.Image = global::JALNENOR.Properties.Resources.check2;
            this.btnAceptar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAceptar.Location = new System.Drawing.Point(12, 568);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(85, 44);
            this.btnAceptar.TabIndex = 37;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = global::JALNENOR.Properties.Resources.RibbonUserDesigner_HtmlStopLarge;
            this.btnCancelar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCancelar.Location = new System.Drawing.Point(646, 568);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(85, 44);
            this.btnCancelar.TabIndex = 36;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grdCards
            // 
            this.grdCards.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCards.Location = new System.Drawing.Point(249, 0);
            this.grdCards.LookAndFeel.SkinName = "Black";
            this.grdCards.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdCards.MainView = this.vista;
            this.grdCards.Name = "grdCards";
            this.grdCards.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.grdCards.Size = new System.Drawing.Size(495, 501);
            this.grdCards.TabIndex = 39;
            this.grdCards.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.vista});
            // 
            // vista
            // 
            this.vista.Appearance.CardCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vista.Appearance.CardCaption.Options.UseFont = true;
            this.vista.Appearance.CardCaption.Options.UseTextOptions = true;
            this.vista.Appearance.CardCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vista.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.vista.CardCaptionFormat = "{2}";
            this.vista.CardHorzInterval = 4;
            this.vista.CardMinSize = new System.Drawing.Size(100, 20);
            this.vista.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colModelo,
            this.colImagen,
            this.colNombre});
            this.vista.GridControl = this.grdCards;
            this.vista.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_layoutViewColumn1_2});
            this.vista.Name = "vista";
            this.vista.OptionsBehavior.AllowExpandCollapse = false;
            this.vista.OptionsBehavior.AllowRuntimeCustomization = false;
            this.vista.OptionsBehavior.Editable = false;
            this.vista.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.vista.OptionsCarouselMode.BottomCardScale = 0.3F;
            this.vista.OptionsCarouselMode.PitchAngle = 1.4F;
            this.vista.OptionsCustomization.AllowFilter = false;
            this.vista.OptionsCustomization.AllowSort = false;
            this.vista.OptionsCustomization.ShowGroupCardCaptions = false;
            this.vista.OptionsCustomization.ShowGroupCardIndents = false;
            this.vista.OptionsCustomization.ShowGroupCards = false;
            this.vista.OptionsCustomization.ShowGroupFields = false;
            this.vista.OptionsCustomization.ShowGroupHiddenItems = false;
            this.vista.OptionsCustomization.ShowGroupLayout = false;
            this.vista.OptionsCustomization.ShowGroupLayoutTreeView = false;
            this.vista.OptionsCustomization.ShowGroupView = false;
            this.vista.OptionsCustomization.ShowResetShrinkButtons = false;
            this.vista.OptionsCustomization.ShowSaveLoadLayoutButtons = false;
            this.vista.OptionsFilter.AllowColumnMRUFilterList = false;
            this.vista.OptionsFilter.AllowFilterEditor = false;
            this.vista.OptionsFilter.AllowMRUFilterList = false;
            this.vista.OptionsHeaderPanel.EnableCustomizeButton = false;
            this.vista.OptionsHeaderPanel.EnableMultiColumnModeButton = false;
            this.vista.OptionsHeaderPanel.ShowCustomizeButton = false;
            this.vista.OptionsItemText.AlignMode = DevExpress.XtraGrid.Views.Layout.FieldTextAlignMode.AutoSize;
            this.vista.OptionsView.FocusRectStyle = DevExpress.XtraGrid.Views.Layout.FocusRectStyle.Default;
            this.vista.OptionsView.ShowCardExpandButton = false;
            this.vista.OptionsView.ShowHeaderPanel = false;
            this.vista.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Carousel;
            this.vista.TemplateCard = this.layoutViewCard1;
            // 
            // colModelo
            // 
            this.colModelo.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colModelo.AppearanceCell.Options.UseFont = true;
            this.colModelo.AppearanceCell.Options.UseTextOptions = true;
            this.colModelo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colModelo.FieldName = "Modelo";
            this.colModelo.LayoutViewField = this.layoutViewField_layoutViewColumn1_2;
            this.colModelo.Name = "colModelo";
            this.colModelo.OptionsColumn.AllowFocus = false;
            // 
            // layoutViewField_layoutViewColumn1_2
            // 
            this.layoutViewField_layoutViewColumn1_2.EditorPreferredWidth = 169;
            this.layoutViewField_layoutViewColumn1_2.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_layoutViewColumn1_2.Name = "layoutViewField_layoutViewColumn1_2";
            this.layoutViewField_layoutViewColumn1_2.Size = new System.Drawing.Size(179, 26);
            this.layoutViewField_layoutViewColumn1_2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn1_2.TextToControlDistance = 0;
            this.layoutViewField_layoutViewColumn1_2.TextVisible = false;
            // 
            // colImagen
            // 
            this.colImagen.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colImagen.FieldName = "Imagen";
            this.colImagen.LayoutViewField = this.layoutViewField_layoutViewColumn1;
            this.colImagen.Name = "colImagen";
            this.colImagen.OptionsColumn.AllowFocus = false;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // layoutViewField_layoutViewColumn1
            // 
            this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 169;
            this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(179, 32);
            this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn1.TextToControlDistance = 0;
            this.layoutViewField_layoutViewColumn1.TextVisible = false;
            // 
            // colNombre
            // 
            this.colNombre.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colNombre.AppearanceCell.Options.UseFont = true;
            this.colNombre.AppearanceCell.Options.UseTextOptions = true;
            this.colNombre.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNombre.FieldName = "Nombre";
            this.colNombre.LayoutViewField = this.layoutViewField_layoutViewColumn1_1;
            this.colNombre.Name = "colNombre";
            this.colNombre.OptionsColumn.AllowFocus = false;
            // 
            // layoutViewField_layoutViewColumn1_1
            // 
            this.layoutViewField_layoutViewColumn1_1.EditorPreferredWidth = 169;
            this.layoutViewField_layoutViewColumn1_1.Location = new System.Drawing.Point(0, 32);
            this.layoutViewField_layoutViewColumn1_1.Name = "layoutViewField_layoutViewColumn1_1";
            this.layoutViewField_layoutViewColumn1_1.Size = new System.Drawing.Size(179, 26);
            this.layoutViewField_layoutViewColumn1_1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn1_1.TextToControlDistance = 0;
            this.layoutViewField_layoutViewColumn1_1.TextVisible = false;
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_layoutViewColumn1_1});
            this.layoutViewCard1.Name = "layoutViewTemplateCard";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // btnRight
            // 
            this.btnRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRight.Image = global::JALNENOR.Properties.Resources.navigate_right;
            this.btnRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRight.Location = new System.Drawing.Point(497, 502);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(246, 44);
            this.btnRight.TabIndex = 40;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLeft.Image = global::JALNENOR.Properties.Resources.navigate_left;
            this.btnLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnLeft.Location = new System.Drawing.Point(249, 502);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(246, 44);
            this.btnLeft.TabIndex = 41;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // grdRows
            // 
            this.grdRows.Location = new System.Drawing.Point(0, 0);
            this.grdRows.MainView = this.grvRows;
            this.grdRows.Name = "grdRows";
            this.grdRows.Size = new System.Drawing.Size(243, 546);
            this.grdRows.TabIndex = 42;
            this.grdRows.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvRows});
            // 
            // grvRows
            // 
            this.grvRows.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRowModelo,
            this.colRowNombre});
            this.grvRows.GridControl = this.grdRows;
            this.grvRows.Name = "grvRows";
            this.grvRows.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvRows.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvRows.OptionsBehavior.Editable = false;
            this.grvRows.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvRows.OptionsDetail.AllowZoomDetail = false;
            this.grvRows.OptionsDetail.EnableMasterViewMode = false;
            this.grvRows.OptionsDetail.ShowDetailTabs = false;
            this.grvRows.OptionsDetail.SmartDetailExpand = false;
            // 
            // colRowModelo
            // 
            this.colRowModelo.Caption = "Modelo";
            this.colRowModelo.FieldName = "Modelo";
            this.colRowModelo.Name = "colRowModelo";
            this.colRowModelo.Visible = true;
            this.colRowModelo.VisibleIndex = 0;
            this.colRowModelo.Width = 92;
            // 
            // colRowNombre
            // 
            this.colRowNombre.Caption = "Nombre";
            this.colRowNombre.FieldName = "Nombre";
            this.colRowNombre.Name = "colRowNombre";
            this.colRowNombre.Visible = true;
            this.colRowNombre.VisibleIndex = 1;
            this.colRowNombre.Width = 137;
            // 
            // FrmImportar
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 624);
            this.ControlBox = false;
            this.Controls.Add(this.grdRows);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grdCards);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmImportar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmImportar";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvRows)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
