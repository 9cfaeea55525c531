/*
 * Builds a panel docked at the top of its parent that offers the user another record of the same
 * company, of the table named by the caller, to use in place of the given row. The constructor
 * builds the controls first and then fills them. The logo table gets a DevExpress grid lookup
 * whose drop-down shows each logo's name, order numbers and bitmaps in four bands. Every other
 * table gets a plain drop-down list. CargarControles chooses a translated caption and a SQL query
 * for each table, runs the query, can put a translated blank entry first, and binds the resulting
 * DataTable to whichever control was built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors.Repository;

using GarbeLor;
using System.ComponentModel;

namespace Mantenimientos
{
    class PanelConCombo : Panel {

        /// <summary>
        /// Only created when the table is "dat_logos"; in that case cbo stays null, and otherwise
        /// this field stays null.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit cboLogo;
        /// <summary>
        /// Drop-down view of cboLogo; its four bands each group a name, or an order number over a
        /// bitmap, for one logo format.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView cboLogoView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcNombreLogo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcOrden500;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcBmp500;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcOrdenL;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcBmpL;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcOrdenStar;
        /// <summary>
        /// Single picture editor shared by the three bitmap columns and registered in cboLogo's
        /// repository so those columns can use it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit riImagen;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcBmpStar;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbNombreBN;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gb500BN;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbLBN;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbStar;

        /// <summary>
        /// Only created for tables other than "dat_logos"; it is bound positionally to the first
        /// two query columns.
        /// </summary>
        private ComboBox cbo;
        /// <summary>
        /// Always created, whatever the table; CargarControles writes the translated caption into
        /// it.
        /// </summary>
        private Label label;

        /// <summary>
        /// Query result bound to cbo or cboLogo; it holds the blank row too when one is added, so
        /// the control's list and this table stay in step.
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// The order matters: CargarControles writes to label and to cbo or cboLogo, and those
        /// exist only after InicializarControles has run with the same table name.
        /// </summary>
        public PanelConCombo(String tabla_, DataRow fila_)
        {
            InicializarControles(tabla_);
            CargarControles(tabla_, fila_);
        }

        /// <summary>
        /// Sets up the panel and the label for every table, then builds either the plain combo and
        /// returns early, or the DevExpress lookup for logos; only one of the two pickers is ever
        /// added.
        /// </summary>
        private void InicializarControles(String tabla_)
        {
            // Top docking lets the parent lay panels out one above the other, so the Location
            // given next is replaced by the docking layout.
            this.Dock = System.Windows.Forms.DockStyle.Top;
            this.Location = new System.Drawing.Point(0, 31);
            // The name includes the table, so a panel built for "dat_iva" is named "pnl_dat_iva".
            this.Name = "pnl_" + tabla_;
            this.Size = new System.Drawing.Size(474, 42);
            this.TabIndex = 3;

            // 
            // label
            // 
            label = new Label();
            // Anchored on all four sides so the caption stretches with the panel's width.
            label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            label.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label.Location = new System.Drawing.Point(3, 12);
            label.Name = "label";
            label.Size = new System.Drawing.Size(213, 25);
            label.TabIndex = 1;

            Controls.Add(label);
            // Ordinal string comparison: only the exact lowercase name "dat_logos" selects the
            // image grid path.
            if (!tabla_.Equals("dat_logos"))
            {
                // 
                // cbo
                // 
                cbo = new ComboBox();
                // Anchored to the right and not the left, so the combo keeps its width and follows
                // the panel's right edge when the panel is resized.
                cbo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
                // DropDownList stops free typing, so the value can only come from a row of the
                // bound table.
                cbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                cbo.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                cbo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
                cbo.FormattingEnabled = true;
                cbo.Location = new System.Drawing.Point(232, 9);
                cbo.Name = "cbo";
                cbo.Size = new System.Drawing.Size(233, 25);
                cbo.TabIndex = 2;

                Controls.Add(cbo);
                // Leaves before any DevExpress object is created; the logo fields stay null for
                // these tables.
                return;
            }

            // All grid pieces are created before any of them is configured, because the view,
            // columns, bands and picture editor refer to one another.
            cboLogo = new DevExpress.XtraEditors.GridLookUpEdit();
            riImagen = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            cboLogoView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            gcNombreLogo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gcOrden500 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gcBmp500 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gcOrdenL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gcBmpL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gcOrdenStar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gcBmpStar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gbNombreBN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gb500BN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gbLBN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gbStar = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riImagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogoView)).BeginInit();
            // The BeginInit calls just above and the SuspendLayout here are paired with the
            // EndInit calls and ResumeLayout at the end, so the many property changes in between
            // are applied together instead of one at a time.
            this.SuspendLayout();
            // 
            // cboLogo
            // 
            this.cboLogo.EditValue = "";
            this.cboLogo.Location = new System.Drawing.Point(232, 9);
            this.cboLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboLogo.Name = "cboLogo";
            this.cboLogo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.cboLogo.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
            this.cboLogo.Properties.Appearance.Options.UseFont = true;
            // Adds the standard drop-down arrow button that opens the grid view.
            this.cboLogo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            // DisplayMember and ValueMember must name columns returned by the logo query; the
            // SELECT * on both sides of the union must therefore supply NombreLogo and IdLogo.
            this.cboLogo.Properties.DisplayMember = "NombreLogo";
            this.cboLogo.Properties.LookAndFeel.SkinName = "Black";
            this.cboLogo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboLogo.Properties.LookAndFeel.UseWindowsXPTheme = true;
            // With an empty NullText the editor shows nothing while no logo is selected.
            this.cboLogo.Properties.NullText = "";
            // The picture editor must be in the lookup's own repository before the bitmap columns
            // can use it as their ColumnEdit.
            this.cboLogo.Properties.RepositoryItems.AddRange(new RepositoryItem[] {riImagen});
            this.cboLogo.Properties.ValueMember = "IdLogo";
            this.cboLogo.Properties.View = cboLogoView;
            // The view type must match the AdvBandedGridView assigned just above so the lookup
            // uses the banded layout.
            this.cboLogo.Properties.ViewType = DevExpress.XtraEditors.Repository.GridLookUpViewType.AdvBandedView;
            this.cboLogo.Size = new System.Drawing.Size(233, 25);
            this.cboLogo.TabIndex = 234;
            // 
            // riImagen
            // 
            this.riImagen.Name = "riImagen";
            // Squeeze scales large bitmaps down to fit the cell and leaves smaller ones at their
            // own size.
            this.riImagen.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // cboLogoView
            // 
            this.cboLogoView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
                            this.gbNombreBN,
                            this.gb500BN,
                            this.gbLBN,
                            this.gbStar});
            // Columns are registered with the view here; which band holds each column is set later
            // through each band's Columns collection.
            this.cboLogoView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                            this.gcNombreLogo,
                            this.gcOrden500, this.gcBmp500,
                            this.gcOrdenL, this.gcBmpL,
                            this.gcOrdenStar, this.gcBmpStar});
            // The whole focused row is outlined rather than one cell, which suits choosing a
            // record.
            this.cboLogoView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.cboLogoView.Name = "cboLogoView";
            this.cboLogoView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.cboLogoView.OptionsView.ColumnAutoWidth = true;
            // Column headers are hidden, so the band captions are the only headings in the
            // drop-down.
            this.cboLogoView.OptionsView.ShowColumnHeaders = false;
            this.cboLogoView.OptionsView.ShowGroupPanel = false;
            this.cboLogoView.PaintStyleName = "Skin";
            // 
            // gcNombreLogo
            // 
            this.gcNombreLogo.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.gcNombreLogo.Caption = "Nombre";
            this.gcNombreLogo.FieldName = "NombreLogo";
            this.gcNombreLogo.Name = "gcNombreLogo";
            // Spanning two rows lets the name fill the height of the other bands, which stack an
            // order number above a bitmap.
            this.gcNombreLogo.RowCount = 2;
            this.gcNombreLogo.Visible = true;
            // 
            // gcOrden500
            // 
            this.gcOrden500.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.gcOrden500.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcOrden500.AppearanceCell.Options.UseFont = true;
            this.gcOrden500.AppearanceCell.Options.UseTextOptions = true;
            this.gcOrden500.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcOrden500.Caption = "Orden 500";
            this.gcOrden500.FieldName = "Orden500";
            this.gcOrden500.Name = "gcOrden500";
            this.gcOrden500.Visible = true;
            // Custom format: each cell shows the translated order label, the translated colon and
            // then the value, so the number carries its own label while headers are hidden.
            this.gcOrden500.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " {0}";
            this.gcOrden500.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            // 
            // gcBmp500
            // 
            this.gcBmp500.Caption = "Bmp 500";
            this.gcBmp500.ColumnEdit = riImagen;
            this.gcBmp500.FieldName = "Bmp500";
            this.gcBmp500.Name = "gcBmp500";
            // Row 1 puts this bitmap under the order number, which stays in the default row 0 of
            // the same band.
            this.gcBmp500.RowIndex = 1;
            this.gcBmp500.Visible = true;
            // 
            // gcOrdenL
            // 
            this.gcOrdenL.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.gcOrdenL.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcOrdenL.AppearanceCell.Options.UseFont = true;
            this.gcOrdenL.AppearanceCell.Options.UseTextOptions = true;
            this.gcOrdenL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcOrdenL.Caption = "OrdenL";
            this.gcOrdenL.FieldName = "OrdenL";
            this.gcOrdenL.Name = "gcOrdenL";
            this.gcOrdenL.Visible = true;
            this.gcOrdenL.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " {0}";
            this.gcOrdenL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            // 
            // gcBmpL
            // 
            this.gcBmpL.Caption = "Bmp L";
            this.gcBmpL.ColumnEdit = this.riImagen;
            this.gcBmpL.FieldName = "BmpL";
            this.gcBmpL.Name = "gcBmpL";
            this.gcBmpL.RowIndex = 1;
            this.gcBmpL.Visible = true;
            // 
            // gcOrdenStar
            // 
            this.gcOrdenStar.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.gcOrdenStar.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcOrdenStar.AppearanceCell.Options.UseFont = true;
            this.gcOrdenStar.AppearanceCell.Options.UseTextOptions = true;
            this.gcOrdenStar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcOrdenStar.Caption = "Orden Star";
            this.gcOrdenStar.FieldName = "OrdenStar";
            this.gcOrdenStar.Name = "gcOrdenStar";
            this.gcOrdenStar.Visible = true;
            this.gcOrdenStar.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " {0}";
            this.gcOrdenStar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            // 
            // gcBmpStar
            // 
            this.gcBmpStar.Caption = "Star";
            this.gcBmpStar.ColumnEdit = this.riImagen;
            this.gcBmpStar.FieldName = "BmpStar";
            this.gcBmpStar.Name = "gcBmpStar";
            this.gcBmpStar.RowIndex = 1;
            this.gcBmpStar.Visible = true;
            // 
            // gbNombreBN
            // 
            this.gbNombreBN.Caption = "Nombre";
            this.gbNombreBN.Columns.Add(this.gcNombreLogo);
            this.gbNombreBN.Name = "gbNombreBN";
            this.gbNombreBN.Width = 75;
            // The translated caption replaces the literal set a few lines earlier, so the literal
            // only matters until this line runs.
            this.gbNombreBN.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_NombreBmp");
            // 
            // gb500BN
            // 
            this.gb500BN.Caption = "Gama 500";
            this.gb500BN.Columns.Add(this.gcOrden500);
            this.gb500BN.Columns.Add(this.gcBmp500);
            this.gb500BN.Name = "gb500BN";
            this.gb500BN.Width = 75;
            this.gb500BN.Caption = AccesoMensajes.ObtenerTraduccion("Gama500");
            // 
            // gbLBN
            // 
            this.gbLBN.Caption = "Serie L";
            this.gbLBN.Columns.Add(this.gcOrdenL);
            this.gbLBN.Columns.Add(this.gcBmpL);
            this.gbLBN.Name = "gbLBN";
            this.gbLBN.Width = 75;
            this.gbLBN.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpL");
            // 
            // gbStar
            // 
            this.gbStar.Caption = "Star";
            this.gbStar.Columns.Add(this.gcOrdenStar);
            this.gbStar.Columns.Add(this.gcBmpStar);
            this.gbStar.Name = "gStar";
            this.gbStar.Width = 75;
            this.gbStar.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpStar");

            // The lookup is added to the panel before EndInit; ResumeLayout(false) then resumes
            // layout without forcing an immediate layout pass.
            Controls.Add(cboLogo);
            ((System.ComponentModel.ISupportInitialize)(this.cboLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riImagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogoView)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each case of the switch sets the caption, a query that leaves out the current record and
        /// limits results to the current company through Globales.IdEmpresa, and whether a blank
        /// first entry is offered; the query is then run once and bound to the control built for
        /// the same table.
        /// </summary>
        private void CargarControles(String tabla_, DataRow fila_)
        {
            // Stays empty only when the table name has no case below; each supported table needs a
            // case here.
            String consulta = string.Empty;
            // False by default; most cases set it to true, and the groups of sellers and sections
            // explicitly keep it false, so the user must pick an existing record there.
            Boolean blanco = false;

            switch (tabla_)
            {
                // ------------- dat_configuracion
                case "dat_configuracion":
                    // Every caption is the translated label followed by the translated colon.
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevaConfiguracion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    // Besides excluding itself, the list is limited to the same IdModeloBalanza;
                    // with IdConfiguracion 5 and IdModeloBalanza 2 it shows the other
                    // configurations of model 2 only.
                    consulta = "SELECT IdConfiguracion, NombreConfiguracion FROM dat_configuracion WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdConfiguracion!=" + System.Convert.ToString(fila_["IdConfiguracion"]) + " AND IdModeloBalanza=" + System.Convert.ToString(fila_["IdModeloBalanza"]);
                    blanco = true;
                    break;
                // ------------- dat_publicidad_alfanumerica
                case "dat_publicidad_alfanumerica":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevaPublicidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    consulta = "SELECT IdPublicidad, NombrePublicidad FROM dat_publicidad_alfanumerica WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdPublicidad!=" + System.Convert.ToString(fila_["IdPublicidad"]);
                    blanco = true;
                    break;
                // ------------- dat_grupo_publicidad_grafica
                case "dat_grupo_publicidad_grafica":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoGrupoPublicidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    consulta = "SELECT IdGrupo, NombreGrupo FROM dat_grupo_publicidad_grafica WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdGrupo!=" + System.Convert.ToString(fila_["IdGrupo"]);
                    blanco = true;
                    break;
                // ------------- dat_publicidad_grafica_simple
                case "dat_publicidad_grafica_simple":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevaPublicidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    consulta = "SELECT IdPublicidad, NombrePublicidad FROM dat_publicidad_grafica_simple WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdPublicidad!=" + System.Convert.ToString(fila_["IdPublicidad"]);
                    blanco = true;
                    break;
                // ------------- dat_receta
                case "dat_receta":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevaReceta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    consulta = "SELECT IdReceta, TextoTitulo FROM dat_receta WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdReceta!=" + System.Convert.ToString(fila_["IdReceta"]);
                    blanco = true;
                    break;
                // ------------- dat_iva
                case "dat_iva":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoIVA") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    // Casting the percentage to text makes the display column a string like the
                    // names in the other queries.
                    consulta = "SELECT IdIVA, CAST(PorcentajeIVA AS CHAR CHARACTER SET utf8) AS PorcentajeIVA  FROM dat_iva WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdIVA!=" + System.Convert.ToString(fila_["IdIVA"]);
                    blanco = true;
                    break;
                // ------------- dat_grupo_cabeceras
                case "dat_grupo_cabeceras":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoGrupoCabeceras") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    consulta = "SELECT IdGrupo, Descripcion FROM dat_grupo_cabeceras WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdGrupo!=" + System.Convert.ToString(fila_["IdGrupo"]);
                    blanco = true;
                    break;
                // ------------- dat_cod_barras
                case "dat_cod_barras":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoCodigoBarras") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    // Only barcodes of the same IdFormatosBarras are offered.
                    consulta = "SELECT IdCodBarras, NombreCodBarras FROM dat_cod_barras WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdCodBarras!=" + System.Convert.ToString(fila_["IdCodBarras"]) + " AND IdFormatosBarras=" + System.Convert.ToString(fila_["IdFormatosBarras"]);
                    // The AEnviar filter is added only when both conditions hold: with
                    // IdFormatosBarras "1" and IdCodBarras 42 it is added, with IdCodBarras 150 or
                    // another format it is not.
                    if (System.Convert.ToString(fila_["IdFormatosBarras"]) == "1"
                    && Convert.ToInt32(fila_["IdCodBarras"]) < 100)
                        consulta += " AND AEnviar=" + System.Convert.ToString(fila_["AEnviar"]);
                    blanco = true;
                    break;
                // ------------- dat_grupo_vendedores
                case "dat_grupo_vendedores":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoGrupoVendedores") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    consulta = "SELECT IdGrupo, NombreGrupo FROM dat_grupo_vendedores WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdGrupo!=" + System.Convert.ToString(fila_["IdGrupo"]);
                    // No blank entry here, so a replacement group must be chosen from the list.
                    blanco = false;
                    break;
                // ------------- dat_tabla_teclas_vendedor
                case "dat_tabla_teclas_vendedor":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoTablaTeclas") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    consulta = "SELECT IdTabla, NombreTabla FROM dat_tabla_teclas_vendedor WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTabla!=" + System.Convert.ToString(fila_["IdTabla"]);
                    blanco = true;
                    break;
                // ------------- dat_logos
                case "dat_logos":
                    // The logo type picks the source table; any type other than Impresion or
                    // Inicio falls back to dat_logos_articulo.
                    Saco.TipoLogo tipo_logo = (Saco.TipoLogo)System.Convert.ToInt16(fila_["TipoLogo"]);
                    string tabla_logo = "dat_logos_articulo";
                    if (tipo_logo == Saco.TipoLogo.Impresion)
                        tabla_logo = "dat_logos_impresion";
                    else if (tipo_logo == Saco.TipoLogo.Inicio)
                        tabla_logo = "dat_logos_publicidad";
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoLogo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    // The company filter applies only to the company's own logos; the rows from
                    // sys_logos added by the union are filtered by type and by excluding the
                    // current IdLogo.
                    consulta = "SELECT * FROM " + tabla_logo + " WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdLogo!=" + System.Convert.ToString(fila_["IdLogo"]);
                    // UNION needs both SELECT * parts to return the same number of columns, and it
                    // also drops rows that are identical in both parts.
                    consulta += " union SELECT * FROM sys_logos where IdLogo != " + System.Convert.ToString(fila_["IdLogo"]) + " and TipoLogo = " + fila_["TipoLogo"];
                    blanco = true;
                    break;
                // ------------- dat_seccion
                case "dat_seccion":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoSeccion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    consulta = "SELECT IdSeccion, NombreSeccion FROM dat_seccion WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdSeccion!=" + System.Convert.ToString(fila_["IdSeccion"]);
                    // No blank entry for sections, so a replacement section must be picked.
                    blanco = false;
                    break;
                // ------------- dat_clase
                case "dat_clase":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoClase") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    consulta = "SELECT IdClase, NombreClase FROM dat_clase WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdClase!=" + System.Convert.ToString(fila_["IdClase"]);
                    blanco = true;
                    break;
                // ------------- dat_elem_asociado
                case "dat_elem_asociado":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoAnimal") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    // Only elements of the same IdClase as the current row are offered.
                    consulta = "SELECT IdElemAsociado, NombreElemAsociado FROM dat_elem_asociado WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdClase=" + System.Convert.ToString(fila_["IdClase"]) + " AND IdElemAsociado!=" + System.Convert.ToString(fila_["IdElemAsociado"]);
                    blanco = true;
                    break;
                // ------------- dat_grupo_macros
                case "dat_grupo_macros":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoGrupoMacros") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    consulta = "SELECT IdGrupo, NombreGrupo FROM dat_grupo_macros WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdGrupo!=" + System.Convert.ToString(fila_["IdGrupo"]);
                    blanco = true;
                    break;
                // ------------- dat_grupo_articulos
                case "dat_grupo_articulos":
                    label.Text = AccesoMensajes.ObtenerTraduccion("NuevoGrupoArticulos") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

                    // Reads the store table from the DataSet that holds the current row; that
                    // DataSet must contain "dat_tienda"; the first row whose IdGrupoArticulos
                    // equals this group, if any, is read next.
                    DataTable dtTienda = fila_.Table.DataSet.Tables["dat_tienda"];
                    DataRow[] filaTienda = dtTienda.Select("IdGrupoArticulos = " + Convert.ToString(fila_["IdGrupo"]));

                    // The group's price decimals come from the first matching store row;
                    // converting through a string accepts text or numeric values.
                    int decimal_grupo = filaTienda.Length > 0 ? Convert.ToInt16(Convert.ToString(filaTienda[0]["DecimalesPrecio"])) : 0;
                    // The number of currency decimals for the current thread's culture is the
                    // reference for the one-extra-decimal case below.
                    int decimal_empresa = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                    // The exclusion list starts with the group itself and grows with every
                    // incompatible group found below.
                    string cadenaDecimales = " AND IdGrupo!=" + Convert.ToString(fila_["IdGrupo"]); //Añadimos el propio grupo

                    // Select the store rows whose groups are incompatible. With 2 currency digits,
                    // a group with 0 or 3 decimals excludes rows other than 0 and 3, so groups
                    // with 0 and 3 stay compatible; a group with 2 decimals excludes every row
                    // other than 2.
                    if (filaTienda.Length == 0)
                        filaTienda = new DataRow[0];
                    else if (decimal_grupo == 0)
                        filaTienda = dtTienda.Select("DecimalesPrecio <> " + decimal_grupo
                            + " and DecimalesPrecio <> " + (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits + 1));
                    else if (decimal_grupo == decimal_empresa + 1)
                        filaTienda = dtTienda.Select("DecimalesPrecio <> " + decimal_grupo
                        + " and DecimalesPrecio <> " + 0);
                    else
                        filaTienda = dtTienda.Select("DecimalesPrecio <> " + decimal_grupo);


                    // Each incompatible row adds one condition, for example " AND IdGrupo!=4 AND
                    // IdGrupo != 7"; rows without a group are skipped, and repeated group ids only
                    // repeat a condition without changing the result.
                    foreach (DataRow fila in filaTienda)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(fila["IdGrupoArticulos"])))
                        {
                            cadenaDecimales = cadenaDecimales + " AND IdGrupo != " + Convert.ToString(fila["IdGrupoArticulos"]);
                        }
                    }


                    // The final query lists the company's groups minus the current one and all
                    // incompatible ones.
                    consulta = "SELECT IdGrupo, NombreGrupo FROM dat_grupo_articulos WHERE IdEmpresa=" + Globales.IdEmpresa + cadenaDecimales;
                    blanco = true;
                    break;
            }
            // Only the first table of the returned DataSet is used; every later step relies on its
            // column order or names.
            dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];

            if (tabla_.Equals("dat_logos"))
            {
                if (blanco)
                {
                    // The blank row is inserted at index 0 so it is the first entry in the
                    // drop-down.
                    DataRow row = dt.NewRow();
                    // The blank logo row carries int.MinValue as its IdLogo, whereas the plain
                    // combo's blank row carries DBNull.
                    row["IdLogo"] = int.MinValue;
                    row["NombreLogo"] = AccesoMensajes.ObtenerTraduccion("Vacio");
                    dt.Rows.InsertAt(row, 0);
                }
                // Binding happens after the optional insert, so the blank row is part of the list
                // the lookup shows.
                cboLogo.Properties.DataSource = dt;
            }
            else
            {
                if (blanco)
                {
                    DataRow row = dt.NewRow();
                    // Columns are addressed by position: every query above selects the id first
                    // and the displayed text second.
                    row[0] = DBNull.Value;
                    row[1] = AccesoMensajes.ObtenerTraduccion("Vacio");
                    dt.Rows.InsertAt(row, 0);
                }
                // ValueMember and DisplayMember are set before DataSource, so the list is shown
                // with the right columns as soon as it is bound.
                cbo.ValueMember = dt.Columns[0].ToString();
                cbo.DisplayMember = dt.Columns[1].ToString();
                cbo.DataSource = dt;
            }
        }

        
    }
}
