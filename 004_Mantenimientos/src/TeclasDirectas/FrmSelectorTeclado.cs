/*
 * Shows the shared template array as a carousel of cards, and lets the user hide cards by
 * unticking check boxes. Every box change calls chk_CheckedChanged. It rebuilds one filter
 * expression from all the Filtro properties and sets it on the view. The constructor first hides
 * the boxes or groups the caller does not want, then translates the captions, then binds the data.
 * Accept copies the card at the front of the carousel into Teclado and closes with OK. Cancel
 * closes without setting it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mantenimientos.TeclasDirectas
{
    public class FrmSelectorTeclado : Form
    {
        #region Propiedades
        /// <summary>
        /// Written only by btnAceptar_Click, so it stays null when the dialog is cancelled.
        /// </summary>
        private Teclado teclado;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl grdPlantillas;
        private DevExpress.XtraGrid.Views.Layout.LayoutView grvTeclados;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colTraduccion;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colNombre;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colImagen;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colImagen;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard grdTeclados;
        protected System.Windows.Forms.Label lblTitulo;
        protected System.Windows.Forms.Button btnCancelar;
        protected System.Windows.Forms.Button btnAceptar;
        private DevExpress.XtraEditors.GroupControl gbxModelo;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.GroupControl gbxTipo;
        private DevExpress.XtraEditors.GroupControl gbxNumeroVendedores;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit chkSerieL;
        private DevExpress.XtraEditors.CheckEdit chkSerieL5;
        private DevExpress.XtraEditors.CheckEdit chkGama500;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DevExpress.XtraEditors.CheckEdit chkDobleCuerpo;
        private DevExpress.XtraEditors.CheckEdit chkPlanaTorre;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private DevExpress.XtraEditors.CheckEdit chk5;
        private DevExpress.XtraEditors.CheckEdit chk10;
        private DevExpress.XtraEditors.CheckEdit chk20;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colNombre;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colVendedores;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_1;
        private DevExpress.XtraEditors.CheckEdit chk15;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colFormato;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_2;
        private DevExpress.XtraEditors.CheckEdit chkAutoservicio;
        private DevExpress.XtraEditors.CheckEdit chk4;

        /// <summary>
        /// Read by the caller after the dialog closes with OK; the as cast in btnAceptar_Click can
        /// still leave it null if the front row is not a Teclado.
        /// </summary>
        public Teclado Teclado
        {
            get { return teclado; }
        }

        /// <summary>
        /// Every Filtro property follows the same rule: an unchecked box yields an exclusion
        /// clause, and a checked box yields an empty string, so checked means include. In these
        /// LIKE patterns [_] matches a literal underscore, because a bare _ would match any single
        /// character. So '%[_]l[_]%' hides only names that contain "_l_".
        /// </summary>
        private string FiltroSerieL
        {
            get
            {
                if (!chkSerieL.Checked)
                    return "([Nombre] NOT LIKE '%[_]l[_]%')";
                return string.Empty;
            }
        }

        private string FiltroSerieL5
        {
            get
            {
                if (!chkSerieL5.Checked)
                    return "([Nombre] NOT LIKE '%[_]l5[_]%')";

                return string.Empty;
            }
        }

        private string FiltroGama500
        {
            get
            {
                // A name stays visible only if none of the seven patterns match it. 'Orion[_]%' is
                // the only pattern anchored at the start of the name, so it hides names beginning
                // with "Orion_" rather than names containing it.
                if (!chkGama500.Checked)
                    return "([Nombre] NOT LIKE '%[_]m%[_]%' AND" +
                           "[Nombre] NOT LIKE '%[_]t%[_]%' AND" +
                           "[Nombre] NOT LIKE '%[_]s[_]%' AND" +
                           "[Nombre] NOT LIKE '%[_]star[_]%' AND" +
                           "[Nombre] NOT LIKE '%[_]w%[_]%' AND" +
                           "[Nombre] NOT LIKE 'Orion[_]%' AND" +
                           "[Nombre] NOT LIKE '%[_]500%[_]%')";

                return string.Empty;
            }
        }

        /// <summary>
        /// Each count box excludes one exact NumeroVendedores value, so a template whose count is
        /// not 4, 5, 10, 15 or 20 is never hidden by this group.
        /// </summary>
        private string Filtro4Vendedores
        {
            get
            {
                if (!chk4.Checked)
                    return "([NumeroVendedores] <> 4)";
                return string.Empty;
            }
        }

        private string Filtro5Vendedores
        {
            get
            {
                if (!chk5.Checked)
                    return "([NumeroVendedores] <> 5)";
                return string.Empty;
            }
        }

        private string Filtro10Vendedores
        {
            get
            {
                if (!chk10.Checked)
                    return "([NumeroVendedores] <> 10)";
                return string.Empty;
            }
        }

        private string Filtro15Vendedores
        {
            get
            {
                if (!chk15.Checked)
                    return "([NumeroVendedores] <> 15)";
                return string.Empty;
            }
        }

        private string Filtro20Vendedores
        {
            get
            {
                if (!chk20.Checked)
                    return "([NumeroVendedores] <> 20)";
                return string.Empty;
            }
        }

        /// <summary>
        /// The clause compares against the enum member's ToString() text, so it matches only rows
        /// whose TipoFormato value renders as that same name.
        /// </summary>
        private string FiltroDobleCuerpoColgante
        {
            get
            {
                if (!chkDobleCuerpo.Checked)
                    return "([TipoFormato] <> '" + Teclado.Formato.DOBLECUERPO_COLGANTE.ToString() + "')";
                return string.Empty;
            }
        }

        private string FiltroTorrePlana
        {
            get
            {
                if (!chkPlanaTorre.Checked)
                    return "([TipoFormato] <> '" + Teclado.Formato.TORRE_PLANA.ToString() + "')";
                return string.Empty;
            }
        }

        private string FiltroAutoservicio
        {
            get
            {
                if (!chkAutoservicio.Checked)
                    return "([TipoFormato] <> '" + Teclado.Formato.AUTOSERVICIO.ToString() + "')";
                return string.Empty;
            }
        }
        #endregion Propiedades

        #region Constructor y metodos iniciales
        /// <summary>
        /// The flags only hide controls. A hidden box keeps its designer default of Checked = true,
        /// so it adds no clause and its templates stay in the carousel. Setting Visible does not
        /// raise CheckedChanged, so no filter is applied during construction.
        /// </summary>
        public FrmSelectorTeclado(bool quitarSerieL5, bool quitarSerieL, bool quitaTipo, bool quitaVendedores)
        {
            InitializeComponent();

            chkSerieL.Visible = !quitarSerieL;

            chkSerieL5.Visible = !quitarSerieL5;

            this.gbxTipo.Visible = !quitaTipo;

            this.gbxNumeroVendedores.Visible = !quitaVendedores;
            // chk4 is created hidden by the designer, and this line is the only place that shows
            // it.
            if (GarbeLor.FuncionesGenerales.PC_Chino)
                this.chk4.Visible = true;

            this.TraducirPantalla();
            // All boxes start checked and every clause is empty at this point, so the full array
            // is shown until the user unticks a box.
            this.CargarTeclados();
        }

        private void TraducirPantalla()
        {
            this.lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("SelectorTeclado");
            this.gbxModelo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("modelo");
            // Under EsValrorex the caption comes directly from Globales; otherwise it comes from
            // the translation table.
            if (GarbeLor.Globales.EsValrorex)
            {
                this.chkGama500.Text = GarbeLor.Globales.modelo500_Valrorex;
            }
            else
            {
                this.chkGama500.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Gama500");
            }
            this.chkSerieL.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("SerieL");
            this.chkSerieL5.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("SerieL5");

            this.gbxTipo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Tipo");
            this.chkDobleCuerpo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("DobleCuerpoColgantePos");
            this.chkPlanaTorre.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("TorrePlana");
            this.chkAutoservicio.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AutoservicioAutoservicioAsistido");

            this.gbxNumeroVendedores.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("NumeroVendedores");
        }

        /// <summary>
        /// The carousel card count is clamped to the range 5 to 15. For example, 3 templates give
        /// 5, 8 give 8, and 40 give 15. The count uses the full array length, not the number of
        /// cards left after filtering.
        /// </summary>
        private void CargarTeclados()
        {
            this.grdPlantillas.DataSource = GeneradorTeclados.ArrTeclados;
            int filtrado = GeneradorTeclados.ArrTeclados.Length;
            if (filtrado < 5)
                filtrado = 5;
            else if (filtrado > 15)
                filtrado = 15; //Qué visualmente es mucho más estético         
            this.grvTeclados.OptionsCarouselMode.CardCount = filtrado;
        }
        #endregion Constructor y metodos iniciales

        #region Eventos
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // VisibleRecordIndex is the record at the front of the carousel. The selection is
            // therefore whatever card is in front when Accept is pressed, not a card the user
            // clicked.
            this.teclado = this.grvTeclados.GetRow(this.grvTeclados.VisibleRecordIndex) as Teclado;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// The separator " AND " is added only when both the text built so far and the next clause
        /// are non-empty, so the result never starts or ends with AND or holds two in a row.
        /// Example: with only chkSerieL and chk20 unticked, the result is "([Nombre] NOT LIKE
        /// '%[_]l[_]%') AND ([NumeroVendedores] &lt;&gt; 20)". With every box ticked, the result is
        /// an empty string.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            string valorString = string.Empty;

            valorString += this.FiltroSerieL;
            if (!string.IsNullOrEmpty(valorString) && !string.IsNullOrEmpty(this.FiltroSerieL5))
                valorString += " AND ";
            valorString += this.FiltroSerieL5;
            if (!string.IsNullOrEmpty(valorString) && !string.IsNullOrEmpty(this.FiltroGama500))
                valorString += " AND ";
            valorString += this.FiltroGama500;

            if (!string.IsNullOrEmpty(valorString) && !string.IsNullOrEmpty(this.FiltroDobleCuerpoColgante))
                valorString += " AND ";
            valorString += this.FiltroDobleCuerpoColgante;
            if (!string.IsNullOrEmpty(valorString) && !string.IsNullOrEmpty(this.FiltroTorrePlana))
                valorString += " AND ";
            valorString += this.FiltroTorrePlana;
            if (!string.IsNullOrEmpty(valorString) && !string.IsNullOrEmpty(this.FiltroAutoservicio))
                valorString += " AND ";
            valorString += this.FiltroAutoservicio;

            if (!string.IsNullOrEmpty(valorString) && !string.IsNullOrEmpty(this.Filtro4Vendedores))
                valorString += " AND ";
            valorString += this.Filtro4Vendedores;
            if (!string.IsNullOrEmpty(valorString) && !string.IsNullOrEmpty(this.Filtro5Vendedores))
                valorString += " AND ";
            valorString += this.Filtro5Vendedores;
            if (!string.IsNullOrEmpty(valorString) && !string.IsNullOrEmpty(this.Filtro10Vendedores))
                valorString += " AND ";
            valorString += this.Filtro10Vendedores;
            if (!string.IsNullOrEmpty(valorString) && !string.IsNullOrEmpty(this.Filtro15Vendedores))
                valorString += " AND ";
            valorString += this.Filtro15Vendedores;
            if (!string.IsNullOrEmpty(valorString) && !string.IsNullOrEmpty(this.Filtro20Vendedores))
                valorString += " AND ";
            valorString += this.Filtro20Vendedores;

            // The whole expression replaces the previous one on each change, so the filter always
            // reflects the current state of every box rather than being built up step by step.
            this.grvTeclados.ActiveFilterString = valorString;
        }
        #endregion Eventos

        #region Diseñador
        /// <summary>
        /// components holds defaultLookAndFeel1, the only component the designer registers with the
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every check box starts with EditValue true and is wired to chk_CheckedChanged. A new
        /// filter box therefore needs three things: the same wiring, its own Filtro property, and a
        /// step in the chain of chk_CheckedChanged. The template card lays out only the Bmp picture
        /// field. The Traduccion, Nombre, NumeroVendedores and TipoFormato fields are hidden items,
        /// but they still back the filter and the caption format.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectorTeclado));
            this.grdPlantillas = new DevExpress.XtraGrid.GridControl();
            this.grvTeclados = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colTraduccion = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colNombre = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colImagen = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.layoutViewField_colImagen = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colNombre = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colVendedores = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1_1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colFormato = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1_2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.grdTeclados = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.gbxModelo = new DevExpress.XtraEditors.GroupControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkSerieL = new DevExpress.XtraEditors.CheckEdit();
            this.chkSerieL5 = new DevExpress.XtraEditors.CheckEdit();
            this.chkGama500 = new DevExpress.XtraEditors.CheckEdit();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.gbxTipo = new DevExpress.XtraEditors.GroupControl();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkDobleCuerpo = new DevExpress.XtraEditors.CheckEdit();
            this.chkPlanaTorre = new DevExpress.XtraEditors.CheckEdit();
            this.chkAutoservicio = new DevExpress.XtraEditors.CheckEdit();
            this.gbxNumeroVendedores = new DevExpress.XtraEditors.GroupControl();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.chk4 = new DevExpress.XtraEditors.CheckEdit();
            this.chk5 = new DevExpress.XtraEditors.CheckEdit();
            this.chk10 = new DevExpress.XtraEditors.CheckEdit();
            this.chk15 = new DevExpress.XtraEditors.CheckEdit();
            this.chk20 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPlantillas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTeclados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colImagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTeclados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxModelo)).BeginInit();
            this.gbxModelo.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerieL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerieL5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGama500.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxTipo)).BeginInit();
            this.gbxTipo.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDobleCuerpo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlanaTorre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoservicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxNumeroVendedores)).BeginInit();
            this.gbxNumeroVendedores.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk20.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPlantillas
            // 
            this.grdPlantillas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPlantillas.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdPlantillas.Location = new System.Drawing.Point(9, 162);
            this.grdPlantillas.LookAndFeel.SkinName = "Black";
            this.grdPlantillas.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdPlantillas.MainView = this.grvTeclados;
            this.grdPlantillas.Margin = new System.Windows.Forms.Padding(0);
            this.grdPlantillas.Name = "grdPlantillas";
            this.grdPlantillas.Size = new System.Drawing.Size(927, 394);
            this.grdPlantillas.TabIndex = 200;
            this.grdPlantillas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvTeclados});
            // 
            // grvTeclados
            // 
            this.grvTeclados.Appearance.CardCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvTeclados.Appearance.CardCaption.Options.UseFont = true;
            this.grvTeclados.Appearance.CardCaption.Options.UseTextOptions = true;
            this.grvTeclados.Appearance.CardCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grvTeclados.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvTeclados.CardCaptionFormat = "{2}";
            this.grvTeclados.CardMinSize = new System.Drawing.Size(500, 250);
            this.grvTeclados.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colTraduccion,
            this.colImagen,
            this.colNombre,
            this.colVendedores,
            this.colFormato});
            this.grvTeclados.GridControl = this.grdPlantillas;
            this.grvTeclados.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colNombre,
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_layoutViewColumn1_1,
            this.layoutViewField_layoutViewColumn1_2});
            this.grvTeclados.Name = "grvTeclados";
            this.grvTeclados.OptionsBehavior.Editable = false;
            this.grvTeclados.OptionsBehavior.ReadOnly = true;
            this.grvTeclados.OptionsCarouselMode.BottomCardAlphaLevel = 0.1F;
            this.grvTeclados.OptionsCarouselMode.CenterOffset = new System.Drawing.Point(0, -60);
            this.grvTeclados.OptionsCarouselMode.PitchAngle = 1.2F;
            this.grvTeclados.OptionsCarouselMode.Radius = 300;
            this.grvTeclados.OptionsCustomization.AllowFilter = false;
            this.grvTeclados.OptionsCustomization.AllowSort = false;
            this.grvTeclados.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvTeclados.OptionsFilter.AllowFilterEditor = false;
            this.grvTeclados.OptionsFilter.AllowMRUFilterList = false;
            this.grvTeclados.OptionsHeaderPanel.EnableColumnModeButton = false;
            this.grvTeclados.OptionsHeaderPanel.EnableCustomizeButton = false;
            this.grvTeclados.OptionsHeaderPanel.ShowCustomizeButton = false;
            this.grvTeclados.OptionsView.FocusRectStyle = DevExpress.XtraGrid.Views.Layout.FocusRectStyle.None;
            this.grvTeclados.OptionsView.ShowCardExpandButton = false;
            this.grvTeclados.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvTeclados.OptionsView.ShowHeaderPanel = false;
            this.grvTeclados.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Carousel;
            this.grvTeclados.TemplateCard = this.grdTeclados;
            // 
            // colTraduccion
            // 
            this.colTraduccion.FieldName = "Traduccion";
            this.colTraduccion.LayoutViewField = this.layoutViewField_colNombre;
            this.colTraduccion.Name = "colTraduccion";
            this.colTraduccion.OptionsColumn.FixedWidth = true;
            this.colTraduccion.Width = 35;
            // 
            // layoutViewField_colNombre
            // 
            this.layoutViewField_colNombre.EditorPreferredWidth = 154;
            this.layoutViewField_colNombre.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colNombre.Name = "layoutViewField_colNombre";
            this.layoutViewField_colNombre.Size = new System.Drawing.Size(203, 20);
            this.layoutViewField_colNombre.TextSize = new System.Drawing.Size(41, 13);
            this.layoutViewField_colNombre.TextToControlDistance = 5;
            // 
            // colImagen
            // 
            this.colImagen.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colImagen.FieldName = "Bmp";
            this.colImagen.LayoutViewField = this.layoutViewField_colImagen;
            this.colImagen.Name = "colImagen";
            this.colImagen.OptionsColumn.ShowCaption = false;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // layoutViewField_colImagen
            // 
            this.layoutViewField_colImagen.EditorPreferredWidth = 154;
            this.layoutViewField_colImagen.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutViewField_colImagen.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colImagen.Name = "layoutViewField_colImagen";
            this.layoutViewField_colImagen.Size = new System.Drawing.Size(158, 26);
            this.layoutViewField_colImagen.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colImagen.TextToControlDistance = 0;
            this.layoutViewField_colImagen.TextVisible = false;
            // 
            // colNombre
            // 
            this.colNombre.FieldName = "Nombre";
            this.colNombre.LayoutViewField = this.layoutViewField_layoutViewColumn1;
            this.colNombre.Name = "colNombre";
            // 
            // layoutViewField_layoutViewColumn1
            // 
            this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 10;
            this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(0, 26);
            this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(158, 20);
            this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(41, 20);
            this.layoutViewField_layoutViewColumn1.TextToControlDistance = 5;
            // 
            // colVendedores
            // 
            this.colVendedores.FieldName = "NumeroVendedores";
            this.colVendedores.LayoutViewField = this.layoutViewField_layoutViewColumn1_1;
            this.colVendedores.Name = "colVendedores";
            // 
            // layoutViewField_layoutViewColumn1_1
            // 
            this.layoutViewField_layoutViewColumn1_1.EditorPreferredWidth = 10;
            this.layoutViewField_layoutViewColumn1_1.Location = new System.Drawing.Point(0, 26);
            this.layoutViewField_layoutViewColumn1_1.Name = "layoutViewField_layoutViewColumn1_1";
            this.layoutViewField_layoutViewColumn1_1.Size = new System.Drawing.Size(158, 20);
            this.layoutViewField_layoutViewColumn1_1.TextSize = new System.Drawing.Size(56, 20);
            this.layoutViewField_layoutViewColumn1_1.TextToControlDistance = 5;
            // 
            // colFormato
            // 
            this.colFormato.FieldName = "TipoFormato";
            this.colFormato.LayoutViewField = this.layoutViewField_layoutViewColumn1_2;
            this.colFormato.Name = "colFormato";
            // 
            // layoutViewField_layoutViewColumn1_2
            // 
            this.layoutViewField_layoutViewColumn1_2.EditorPreferredWidth = 10;
            this.layoutViewField_layoutViewColumn1_2.Location = new System.Drawing.Point(0, 26);
            this.layoutViewField_layoutViewColumn1_2.Name = "layoutViewField_layoutViewColumn1_2";
            this.layoutViewField_layoutViewColumn1_2.Size = new System.Drawing.Size(158, 20);
            this.layoutViewField_layoutViewColumn1_2.TextSize = new System.Drawing.Size(101, 20);
            this.layoutViewField_layoutViewColumn1_2.TextToControlDistance = 5;
            // 
            // grdTeclados
            // 
            this.grdTeclados.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.grdTeclados.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colImagen});
            this.grdTeclados.Name = "layoutViewCard1";
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(948, 46);
            this.lblTitulo.TabIndex = 203;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Selector de modelo";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelar.BackgroundImage")));
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(896, 566);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(40, 40);
            this.btnCancelar.TabIndex = 201;
            this.btnCancelar.Tag = "F";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = Mantenimientos.Properties.Resources.AzulTecla80x401;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Image = Mantenimientos.Properties.Resources.OkBlanco;
            this.btnAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAceptar.Location = new System.Drawing.Point(850, 566);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 202;
            this.btnAceptar.Tag = "F";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // gbxModelo
            // 
            this.gbxModelo.Controls.Add(this.flowLayoutPanel1);
            this.gbxModelo.Location = new System.Drawing.Point(9, 59);
            this.gbxModelo.Name = "gbxModelo";
            this.gbxModelo.Size = new System.Drawing.Size(171, 100);
            this.gbxModelo.TabIndex = 204;
            this.gbxModelo.Text = "Modelo";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.chkSerieL);
            this.flowLayoutPanel1.Controls.Add(this.chkSerieL5);
            this.flowLayoutPanel1.Controls.Add(this.chkGama500);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 22);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(167, 76);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // chkSerieL
            // 
            this.chkSerieL.EditValue = true;
            this.chkSerieL.Location = new System.Drawing.Point(3, 3);
            this.chkSerieL.Name = "chkSerieL";
            this.chkSerieL.Properties.Caption = "Serie L";
            this.chkSerieL.Size = new System.Drawing.Size(155, 18);
            this.chkSerieL.TabIndex = 1;
            this.chkSerieL.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkSerieL5
            // 
            this.chkSerieL5.EditValue = true;
            this.chkSerieL5.Location = new System.Drawing.Point(3, 27);
            this.chkSerieL5.Name = "chkSerieL5";
            this.chkSerieL5.Properties.Caption = "Serie L5";
            this.chkSerieL5.Size = new System.Drawing.Size(155, 18);
            this.chkSerieL5.TabIndex = 3;
            this.chkSerieL5.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkGama500
            // 
            this.chkGama500.EditValue = true;
            this.chkGama500.Location = new System.Drawing.Point(3, 51);
            this.chkGama500.Name = "chkGama500";
            this.chkGama500.Properties.Caption = "Gama 500";
            this.chkGama500.Size = new System.Drawing.Size(155, 18);
            this.chkGama500.TabIndex = 5;
            this.chkGama500.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
            // 
            // gbxTipo
            // 
            this.gbxTipo.Controls.Add(this.flowLayoutPanel2);
            this.gbxTipo.Location = new System.Drawing.Point(184, 59);
            this.gbxTipo.Name = "gbxTipo";
            this.gbxTipo.Size = new System.Drawing.Size(262, 100);
            this.gbxTipo.TabIndex = 205;
            this.gbxTipo.Text = "Tipo";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.chkDobleCuerpo);
            this.flowLayoutPanel2.Controls.Add(this.chkPlanaTorre);
            this.flowLayoutPanel2.Controls.Add(this.chkAutoservicio);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(2, 22);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(258, 76);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // chkDobleCuerpo
            // 
            this.chkDobleCuerpo.EditValue = true;
            this.chkDobleCuerpo.Location = new System.Drawing.Point(3, 3);
            this.chkDobleCuerpo.Name = "chkDobleCuerpo";
            this.chkDobleCuerpo.Properties.Caption = "Doble cuerpo, colgante o pos";
            this.chkDobleCuerpo.Size = new System.Drawing.Size(239, 18);
            this.chkDobleCuerpo.TabIndex = 1;
            this.chkDobleCuerpo.TabStop = false;
            this.chkDobleCuerpo.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkPlanaTorre
            // 
            this.chkPlanaTorre.EditValue = true;
            this.chkPlanaTorre.Location = new System.Drawing.Point(3, 27);
            this.chkPlanaTorre.Name = "chkPlanaTorre";
            this.chkPlanaTorre.Properties.Caption = "Torre o plana";
            this.chkPlanaTorre.Size = new System.Drawing.Size(239, 18);
            this.chkPlanaTorre.TabIndex = 3;
            this.chkPlanaTorre.TabStop = false;
            this.chkPlanaTorre.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkAutoservicio
            // 
            this.chkAutoservicio.EditValue = true;
            this.chkAutoservicio.Location = new System.Drawing.Point(3, 51);
            this.chkAutoservicio.Name = "chkAutoservicio";
            this.chkAutoservicio.Properties.Caption = "Autoservicio o autoservicio asistido";
            this.chkAutoservicio.Size = new System.Drawing.Size(239, 18);
            this.chkAutoservicio.TabIndex = 4;
            this.chkAutoservicio.TabStop = false;
            this.chkAutoservicio.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // gbxNumeroVendedores
            // 
            this.gbxNumeroVendedores.Controls.Add(this.flowLayoutPanel3);
            this.gbxNumeroVendedores.Location = new System.Drawing.Point(452, 59);
            this.gbxNumeroVendedores.Name = "gbxNumeroVendedores";
            this.gbxNumeroVendedores.Size = new System.Drawing.Size(181, 100);
            this.gbxNumeroVendedores.TabIndex = 206;
            this.gbxNumeroVendedores.Text = "Número de vendedores";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.chk4);
            this.flowLayoutPanel3.Controls.Add(this.chk5);
            this.flowLayoutPanel3.Controls.Add(this.chk10);
            this.flowLayoutPanel3.Controls.Add(this.chk15);
            this.flowLayoutPanel3.Controls.Add(this.chk20);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(2, 22);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(177, 76);
            this.flowLayoutPanel3.TabIndex = 2;
            // 
            // chk4
            // 
            this.chk4.EditValue = true;
            this.chk4.Location = new System.Drawing.Point(3, 3);
            this.chk4.Name = "chk4";
            this.chk4.Properties.Caption = "4";
            this.chk4.Size = new System.Drawing.Size(82, 18);
            this.chk4.TabIndex = 7;
            this.chk4.Visible = false;
            this.chk4.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk5
            // 
            this.chk5.EditValue = true;
            this.chk5.Location = new System.Drawing.Point(91, 3);
            this.chk5.Name = "chk5";
            this.chk5.Properties.Caption = "5";
            this.chk5.Size = new System.Drawing.Size(82, 18);
            this.chk5.TabIndex = 1;
            this.chk5.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk10
            // 
            this.chk10.EditValue = true;
            this.chk10.Location = new System.Drawing.Point(3, 27);
            this.chk10.Name = "chk10";
            this.chk10.Properties.Caption = "10";
            this.chk10.Size = new System.Drawing.Size(82, 18);
            this.chk10.TabIndex = 3;
            this.chk10.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk15
            // 
            this.chk15.EditValue = true;
            this.chk15.Location = new System.Drawing.Point(91, 27);
            this.chk15.Name = "chk15";
            this.chk15.Properties.Caption = "15";
            this.chk15.Size = new System.Drawing.Size(82, 18);
            this.chk15.TabIndex = 6;
            this.chk15.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk20
            // 
            this.chk20.EditValue = true;
            this.chk20.Location = new System.Drawing.Point(3, 51);
            this.chk20.Name = "chk20";
            this.chk20.Properties.Caption = "20";
            this.chk20.Size = new System.Drawing.Size(82, 18);
            this.chk20.TabIndex = 5;
            this.chk20.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // FrmSelectorTeclado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(948, 618);
            this.ControlBox = false;
            this.Controls.Add(this.gbxNumeroVendedores);
            this.Controls.Add(this.gbxTipo);
            this.Controls.Add(this.gbxModelo);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.grdPlantillas);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmSelectorTeclado";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.grdPlantillas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTeclados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colImagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTeclados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxModelo)).EndInit();
            this.gbxModelo.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSerieL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerieL5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGama500.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxTipo)).EndInit();
            this.gbxTipo.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDobleCuerpo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlanaTorre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoservicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxNumeroVendedores)).EndInit();
            this.gbxNumeroVendedores.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chk4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk20.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Diseñador
    }
}
