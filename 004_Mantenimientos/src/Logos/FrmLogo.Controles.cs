/*
 * Lays out the logo form as one source picture plus five family panels, each wired to its own
 * change handlers.
 */
namespace Mantenimientos.Logos
{
	public partial class FrmLogo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds the source-image picker and five family panels with size spinners (width 16–800,
		/// height 16–640) and order editors, and hooks their handlers while layout is suspended.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mantenimientos.Logos.FrmLogo));
			this.tcg = new DevExpress.XtraLayout.TabbedControlGroup();
			this.pag = new DevExpress.XtraLayout.LayoutControlGroup();
			this.picImgSerieL = new System.Windows.Forms.PictureBox();
			this.pnlSerieL = new DevExpress.XtraEditors.GroupControl();
			this.btnCambiarL = new System.Windows.Forms.Button();
			this.lblOrdenSerieL = new System.Windows.Forms.Label();
			this.cboOrdenSerieL = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblAltoSerieL = new System.Windows.Forms.Label();
			this.nudAltoSerieL = new DevExpress.XtraEditors.SpinEdit();
			this.lblAnchoSerieL = new System.Windows.Forms.Label();
			this.nudAnchoSerieL = new DevExpress.XtraEditors.SpinEdit();
			this.pnlImgSerieL = new DevExpress.XtraEditors.PanelControl();
			this.lblLoadL = new System.Windows.Forms.Label();
			this.tbcAjusteSerieL = new DevExpress.XtraEditors.TrackBarControl();
			this.pnlSerie500 = new DevExpress.XtraEditors.GroupControl();
			this.btnCambiar500 = new System.Windows.Forms.Button();
			this.lblOrden500 = new System.Windows.Forms.Label();
			this.cboOrden500 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblAlto500 = new System.Windows.Forms.Label();
			this.nudAltoSerie500 = new DevExpress.XtraEditors.SpinEdit();
			this.lblAncho500 = new System.Windows.Forms.Label();
			this.nudAnchoSerie500 = new DevExpress.XtraEditors.SpinEdit();
			this.panel500 = new DevExpress.XtraEditors.PanelControl();
			this.lblLoad500 = new System.Windows.Forms.Label();
			this.picImgSerie500 = new System.Windows.Forms.PictureBox();
			this.tbcAjusteSerie500 = new DevExpress.XtraEditors.TrackBarControl();
			this.pnlStar = new DevExpress.XtraEditors.GroupControl();
			this.nudOrdenStar = new DevExpress.XtraEditors.SpinEdit();
			this.btnCambiarStar = new System.Windows.Forms.Button();
			this.lblOrdenStar = new System.Windows.Forms.Label();
			this.lblAltoStar = new System.Windows.Forms.Label();
			this.nudAltoSerieStar = new DevExpress.XtraEditors.SpinEdit();
			this.lblAnchoStar = new System.Windows.Forms.Label();
			this.nudAnchoSerieStar = new DevExpress.XtraEditors.SpinEdit();
			this.panelStar = new DevExpress.XtraEditors.PanelControl();
			this.lblLoadStar = new System.Windows.Forms.Label();
			this.picImgSerieStar = new System.Windows.Forms.PictureBox();
			this.lblTitulo = new System.Windows.Forms.Label();
			this.btnCancelar = new System.Windows.Forms.Button();
			this.btnAceptar = new System.Windows.Forms.Button();
			this.lblNombre = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.pnlD900_12 = new DevExpress.XtraEditors.GroupControl();
			this.nudOrdenD900_12 = new DevExpress.XtraEditors.SpinEdit();
			this.btnCambiarD900_12 = new System.Windows.Forms.Button();
			this.lblOrdenD900_12 = new System.Windows.Forms.Label();
			this.lblAltoD900_12 = new System.Windows.Forms.Label();
			this.nudAltoD900_12 = new DevExpress.XtraEditors.SpinEdit();
			this.lblAnchoD900_12 = new System.Windows.Forms.Label();
			this.nudAnchoD900_12 = new DevExpress.XtraEditors.SpinEdit();
			this.panelD900_12 = new DevExpress.XtraEditors.PanelControl();
			this.lblLoadD900_12 = new System.Windows.Forms.Label();
			this.picImgD900_12 = new System.Windows.Forms.PictureBox();
			this.pnlD900_15 = new DevExpress.XtraEditors.GroupControl();
			this.nudOrdenD900_15 = new DevExpress.XtraEditors.SpinEdit();
			this.btnCambiarD900_15 = new System.Windows.Forms.Button();
			this.lblOrdenD900_15 = new System.Windows.Forms.Label();
			this.lblAltoD900_15 = new System.Windows.Forms.Label();
			this.nudAltoD900_15 = new DevExpress.XtraEditors.SpinEdit();
			this.lblAnchoD900_15 = new System.Windows.Forms.Label();
			this.nudAnchoD900_15 = new DevExpress.XtraEditors.SpinEdit();
			this.panelD900_15 = new DevExpress.XtraEditors.PanelControl();
			this.lblLoadD900_15 = new System.Windows.Forms.Label();
			this.picImgD900_15 = new System.Windows.Forms.PictureBox();
			this.formResizer = new Resizer.FormResizer(this.components);
			this.gbSeleccionImagen = new GarbeLor.OtherControls.Grouper();
			this.btnCargar = new System.Windows.Forms.Button();
			this.pnlImg = new DevExpress.XtraEditors.PanelControl();
			this.picImg = new System.Windows.Forms.PictureBox();
			this.tbcAjusteStar = new DevExpress.XtraEditors.TrackBarControl();
			((System.ComponentModel.ISupportInitialize)(this.tcg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picImgSerieL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSerieL)).BeginInit();
			this.pnlSerieL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboOrdenSerieL.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAltoSerieL.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAnchoSerieL.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlImgSerieL)).BeginInit();
			this.pnlImgSerieL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteSerieL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteSerieL.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSerie500)).BeginInit();
			this.pnlSerie500.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboOrden500.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAltoSerie500.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAnchoSerie500.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel500)).BeginInit();
			this.panel500.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImgSerie500)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteSerie500)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteSerie500.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlStar)).BeginInit();
			this.pnlStar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOrdenStar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAltoSerieStar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAnchoSerieStar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelStar)).BeginInit();
			this.panelStar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImgSerieStar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlD900_12)).BeginInit();
			this.pnlD900_12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOrdenD900_12.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAltoD900_12.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAnchoD900_12.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelD900_12)).BeginInit();
			this.panelD900_12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImgD900_12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlD900_15)).BeginInit();
			this.pnlD900_15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOrdenD900_15.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAltoD900_15.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAnchoD900_15.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelD900_15)).BeginInit();
			this.panelD900_15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImgD900_15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
			this.gbSeleccionImagen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlImg)).BeginInit();
			this.pnlImg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteStar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteStar.Properties)).BeginInit();
			this.SuspendLayout();
			this.tcg.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
			this.tcg.AppearanceGroup.Options.UseBackColor = true;
			this.tcg.CustomizationFormText = "tcg";
			this.tcg.Location = new System.Drawing.Point(10, 10);
			this.tcg.Name = "tcg";
			this.tcg.SelectedTabPage = this.pag;
			this.tcg.SelectedTabPageIndex = 0;
			this.tcg.Size = new System.Drawing.Size(20, 200);
			this.tcg.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
						this.pag});
			this.tcg.Text = "tcg";
			this.pag.CustomizationFormText = "pag";
			this.pag.Location = new System.Drawing.Point(0, 0);
			this.pag.Name = "pag";
			this.pag.OptionsItemText.TextToControlDistance = 5;
			this.pag.Size = new System.Drawing.Size(50, 26);
			this.pag.Text = "pag";
			this.picImgSerieL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picImgSerieL.Location = new System.Drawing.Point(2, 2);
			this.picImgSerieL.Name = "picImgSerieL";
			this.picImgSerieL.Size = new System.Drawing.Size(186, 186);
			this.picImgSerieL.TabIndex = 62;
			this.picImgSerieL.TabStop = false;
			this.pnlSerieL.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlSerieL.AppearanceCaption.Options.UseFont = true;
			this.pnlSerieL.Controls.Add(this.btnCambiarL);
			this.pnlSerieL.Controls.Add(this.lblOrdenSerieL);
			this.pnlSerieL.Controls.Add(this.cboOrdenSerieL);
			this.pnlSerieL.Controls.Add(this.lblAltoSerieL);
			this.pnlSerieL.Controls.Add(this.nudAltoSerieL);
			this.pnlSerieL.Controls.Add(this.lblAnchoSerieL);
			this.pnlSerieL.Controls.Add(this.nudAnchoSerieL);
			this.pnlSerieL.Controls.Add(this.pnlImgSerieL);
			this.pnlSerieL.Controls.Add(this.tbcAjusteSerieL);
			this.pnlSerieL.Location = new System.Drawing.Point(7, 284);
			this.pnlSerieL.Name = "pnlSerieL";
			this.pnlSerieL.Padding = new System.Windows.Forms.Padding(5);
			this.pnlSerieL.Size = new System.Drawing.Size(200, 428);
			this.pnlSerieL.TabIndex = 63;
			this.pnlSerieL.Text = "Serie L";
			this.btnCambiarL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCambiarL.Image = global::Mantenimientos.Properties.Resources.abrir_imagen;
			this.btnCambiarL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCambiarL.Location = new System.Drawing.Point(28, 30);
			this.btnCambiarL.Name = "btnCambiarL";
			this.btnCambiarL.Size = new System.Drawing.Size(149, 37);
			this.btnCambiarL.TabIndex = 80;
			this.btnCambiarL.Text = "Cambiar imagen";
			this.btnCambiarL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCambiarL.UseVisualStyleBackColor = true;
			this.btnCambiarL.Click += new System.EventHandler(this.btnCambiarL_Click);
			this.lblOrdenSerieL.AutoSize = true;
			this.lblOrdenSerieL.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOrdenSerieL.Location = new System.Drawing.Point(17, 396);
			this.lblOrdenSerieL.Name = "lblOrdenSerieL";
			this.lblOrdenSerieL.Size = new System.Drawing.Size(41, 13);
			this.lblOrdenSerieL.TabIndex = 75;
			this.lblOrdenSerieL.Text = "Orden:";
			this.cboOrdenSerieL.Location = new System.Drawing.Point(91, 392);
			this.cboOrdenSerieL.Name = "cboOrdenSerieL";
			this.cboOrdenSerieL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboOrdenSerieL.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboOrdenSerieL.Size = new System.Drawing.Size(100, 20);
			this.cboOrdenSerieL.TabIndex = 74;
			this.cboOrdenSerieL.TextChanged += new System.EventHandler(this.cboOrden_TextChanged);
			this.lblAltoSerieL.AutoSize = true;
			this.lblAltoSerieL.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAltoSerieL.Location = new System.Drawing.Point(17, 370);
			this.lblAltoSerieL.Name = "lblAltoSerieL";
			this.lblAltoSerieL.Size = new System.Drawing.Size(30, 13);
			this.lblAltoSerieL.TabIndex = 70;
			this.lblAltoSerieL.Text = "Alto:";
			this.nudAltoSerieL.EditValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAltoSerieL.Location = new System.Drawing.Point(91, 366);
			this.nudAltoSerieL.Name = "nudAltoSerieL";
			this.nudAltoSerieL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudAltoSerieL.Properties.MaxValue = new decimal(new int[] {
						640,
						0,
						0,
						0});
			this.nudAltoSerieL.Properties.MinValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAltoSerieL.Size = new System.Drawing.Size(100, 20);
			this.nudAltoSerieL.TabIndex = 69;
			this.nudAltoSerieL.EditValueChanged += new System.EventHandler(this.nudSerieL_EditValueChanged);
			this.lblAnchoSerieL.AutoSize = true;
			this.lblAnchoSerieL.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAnchoSerieL.Location = new System.Drawing.Point(17, 344);
			this.lblAnchoSerieL.Name = "lblAnchoSerieL";
			this.lblAnchoSerieL.Size = new System.Drawing.Size(41, 13);
			this.lblAnchoSerieL.TabIndex = 68;
			this.lblAnchoSerieL.Text = "Ancho:";
			this.nudAnchoSerieL.EditValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAnchoSerieL.Location = new System.Drawing.Point(91, 340);
			this.nudAnchoSerieL.Name = "nudAnchoSerieL";
			this.nudAnchoSerieL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudAnchoSerieL.Properties.MaxValue = new decimal(new int[] {
						800,
						0,
						0,
						0});
			this.nudAnchoSerieL.Properties.MinValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAnchoSerieL.Size = new System.Drawing.Size(100, 20);
			this.nudAnchoSerieL.TabIndex = 65;
			this.nudAnchoSerieL.EditValueChanged += new System.EventHandler(this.nudSerieL_EditValueChanged);
			this.pnlImgSerieL.Controls.Add(this.lblLoadL);
			this.pnlImgSerieL.Controls.Add(this.picImgSerieL);
			this.pnlImgSerieL.Location = new System.Drawing.Point(5, 75);
			this.pnlImgSerieL.Name = "pnlImgSerieL";
			this.pnlImgSerieL.Size = new System.Drawing.Size(190, 190);
			this.pnlImgSerieL.TabIndex = 66;
			this.lblLoadL.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.lblLoadL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLoadL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLoadL.Location = new System.Drawing.Point(2, 2);
			this.lblLoadL.Name = "lblLoadL";
			this.lblLoadL.Size = new System.Drawing.Size(186, 186);
			this.lblLoadL.TabIndex = 71;
			this.lblLoadL.Text = "Cargando...";
			this.lblLoadL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLoadL.Visible = false;
			this.tbcAjusteSerieL.EditValue = 63;
			this.tbcAjusteSerieL.Location = new System.Drawing.Point(10, 289);
			this.tbcAjusteSerieL.Name = "tbcAjusteSerieL";
			this.tbcAjusteSerieL.Properties.Maximum = 100;
			this.tbcAjusteSerieL.Properties.Minimum = 1;
			this.tbcAjusteSerieL.Properties.TickFrequency = 5;
			this.tbcAjusteSerieL.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbcAjusteSerieL.Size = new System.Drawing.Size(190, 45);
			this.tbcAjusteSerieL.TabIndex = 73;
			this.tbcAjusteSerieL.Value = 63;
			this.tbcAjusteSerieL.EditValueChanged += new System.EventHandler(this.tbcAjusteSerieL_EditValueChanged);
			this.pnlSerie500.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlSerie500.AppearanceCaption.Options.UseFont = true;
			this.pnlSerie500.Controls.Add(this.btnCambiar500);
			this.pnlSerie500.Controls.Add(this.lblOrden500);
			this.pnlSerie500.Controls.Add(this.cboOrden500);
			this.pnlSerie500.Controls.Add(this.lblAlto500);
			this.pnlSerie500.Controls.Add(this.nudAltoSerie500);
			this.pnlSerie500.Controls.Add(this.lblAncho500);
			this.pnlSerie500.Controls.Add(this.nudAnchoSerie500);
			this.pnlSerie500.Controls.Add(this.panel500);
			this.pnlSerie500.Controls.Add(this.tbcAjusteSerie500);
			this.pnlSerie500.Location = new System.Drawing.Point(208, 284);
			this.pnlSerie500.Name = "pnlSerie500";
			this.pnlSerie500.Padding = new System.Windows.Forms.Padding(5);
			this.pnlSerie500.Size = new System.Drawing.Size(200, 428);
			this.pnlSerie500.TabIndex = 75;
			this.pnlSerie500.Text = "Serie 500";
			this.btnCambiar500.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCambiar500.Image = global::Mantenimientos.Properties.Resources.abrir_imagen;
			this.btnCambiar500.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCambiar500.Location = new System.Drawing.Point(30, 30);
			this.btnCambiar500.Name = "btnCambiar500";
			this.btnCambiar500.Size = new System.Drawing.Size(149, 37);
			this.btnCambiar500.TabIndex = 78;
			this.btnCambiar500.Text = "Cambiar imagen";
			this.btnCambiar500.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCambiar500.UseVisualStyleBackColor = true;
			this.btnCambiar500.Click += new System.EventHandler(this.btnCambiar500_Click);
			this.lblOrden500.AutoSize = true;
			this.lblOrden500.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOrden500.Location = new System.Drawing.Point(17, 396);
			this.lblOrden500.Name = "lblOrden500";
			this.lblOrden500.Size = new System.Drawing.Size(41, 13);
			this.lblOrden500.TabIndex = 77;
			this.lblOrden500.Text = "Orden:";
			this.cboOrden500.Location = new System.Drawing.Point(91, 392);
			this.cboOrden500.Name = "cboOrden500";
			this.cboOrden500.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboOrden500.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboOrden500.Size = new System.Drawing.Size(100, 20);
			this.cboOrden500.TabIndex = 76;
			this.cboOrden500.EditValueChanged += new System.EventHandler(this.cboOrden500_EditValueChanged);
			this.cboOrden500.TextChanged += new System.EventHandler(this.cboOrden_TextChanged);
			this.lblAlto500.AutoSize = true;
			this.lblAlto500.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAlto500.Location = new System.Drawing.Point(17, 370);
			this.lblAlto500.Name = "lblAlto500";
			this.lblAlto500.Size = new System.Drawing.Size(30, 13);
			this.lblAlto500.TabIndex = 70;
			this.lblAlto500.Text = "Alto:";
			this.nudAltoSerie500.EditValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAltoSerie500.Location = new System.Drawing.Point(91, 366);
			this.nudAltoSerie500.Name = "nudAltoSerie500";
			this.nudAltoSerie500.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudAltoSerie500.Properties.MaxValue = new decimal(new int[] {
						640,
						0,
						0,
						0});
			this.nudAltoSerie500.Properties.MinValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAltoSerie500.Size = new System.Drawing.Size(100, 20);
			this.nudAltoSerie500.TabIndex = 69;
			this.nudAltoSerie500.EditValueChanged += new System.EventHandler(this.nudSerie500_EditValueChanged);
			this.lblAncho500.AutoSize = true;
			this.lblAncho500.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAncho500.Location = new System.Drawing.Point(17, 344);
			this.lblAncho500.Name = "lblAncho500";
			this.lblAncho500.Size = new System.Drawing.Size(41, 13);
			this.lblAncho500.TabIndex = 68;
			this.lblAncho500.Text = "Ancho:";
			this.nudAnchoSerie500.EditValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAnchoSerie500.Location = new System.Drawing.Point(91, 340);
			this.nudAnchoSerie500.Name = "nudAnchoSerie500";
			this.nudAnchoSerie500.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudAnchoSerie500.Properties.MaxValue = new decimal(new int[] {
						800,
						0,
						0,
						0});
			this.nudAnchoSerie500.Properties.MinValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAnchoSerie500.Size = new System.Drawing.Size(100, 20);
			this.nudAnchoSerie500.TabIndex = 65;
			this.nudAnchoSerie500.EditValueChanged += new System.EventHandler(this.nudSerie500_EditValueChanged);
			this.panel500.Controls.Add(this.lblLoad500);
			this.panel500.Controls.Add(this.picImgSerie500);
			this.panel500.Location = new System.Drawing.Point(5, 75);
			this.panel500.Name = "panel500";
			this.panel500.Size = new System.Drawing.Size(190, 190);
			this.panel500.TabIndex = 66;
			this.lblLoad500.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLoad500.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLoad500.Location = new System.Drawing.Point(2, 2);
			this.lblLoad500.Name = "lblLoad500";
			this.lblLoad500.Size = new System.Drawing.Size(186, 186);
			this.lblLoad500.TabIndex = 69;
			this.lblLoad500.Text = "Cargando...";
			this.lblLoad500.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLoad500.Visible = false;
			this.picImgSerie500.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picImgSerie500.Location = new System.Drawing.Point(2, 2);
			this.picImgSerie500.Name = "picImgSerie500";
			this.picImgSerie500.Size = new System.Drawing.Size(186, 186);
			this.picImgSerie500.TabIndex = 62;
			this.picImgSerie500.TabStop = false;
			this.tbcAjusteSerie500.EditValue = 63;
			this.tbcAjusteSerie500.Location = new System.Drawing.Point(10, 289);
			this.tbcAjusteSerie500.Name = "tbcAjusteSerie500";
			this.tbcAjusteSerie500.Properties.Maximum = 100;
			this.tbcAjusteSerie500.Properties.Minimum = 1;
			this.tbcAjusteSerie500.Properties.TickFrequency = 5;
			this.tbcAjusteSerie500.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbcAjusteSerie500.Size = new System.Drawing.Size(181, 45);
			this.tbcAjusteSerie500.TabIndex = 73;
			this.tbcAjusteSerie500.Value = 63;
			this.tbcAjusteSerie500.EditValueChanged += new System.EventHandler(this.tbcAjusteSerie500_EditValueChanged);
			this.pnlStar.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlStar.AppearanceCaption.Options.UseFont = true;
			this.pnlStar.Controls.Add(this.tbcAjusteStar);
			this.pnlStar.Controls.Add(this.nudOrdenStar);
			this.pnlStar.Controls.Add(this.btnCambiarStar);
			this.pnlStar.Controls.Add(this.lblOrdenStar);
			this.pnlStar.Controls.Add(this.lblAltoStar);
			this.pnlStar.Controls.Add(this.nudAltoSerieStar);
			this.pnlStar.Controls.Add(this.lblAnchoStar);
			this.pnlStar.Controls.Add(this.nudAnchoSerieStar);
			this.pnlStar.Controls.Add(this.panelStar);
			this.pnlStar.Location = new System.Drawing.Point(409, 284);
			this.pnlStar.Name = "pnlStar";
			this.pnlStar.Padding = new System.Windows.Forms.Padding(5);
			this.pnlStar.Size = new System.Drawing.Size(200, 428);
			this.pnlStar.TabIndex = 76;
			this.pnlStar.Text = "Serie Star";
			this.nudOrdenStar.EditValue = new decimal(new int[] {
						0,
						0,
						0,
						0});
			this.nudOrdenStar.Location = new System.Drawing.Point(91, 393);
			this.nudOrdenStar.Name = "nudOrdenStar";
			this.nudOrdenStar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudOrdenStar.Properties.Mask.EditMask = "######";
			this.nudOrdenStar.Properties.MaxLength = 6;
			this.nudOrdenStar.Properties.MaxValue = new decimal(new int[] {
						999999,
						0,
						0,
						0});
			this.nudOrdenStar.Properties.MinValue = new decimal(new int[] {
						101,
						0,
						0,
						0});
			this.nudOrdenStar.Size = new System.Drawing.Size(100, 20);
			this.nudOrdenStar.TabIndex = 82;
			this.nudOrdenStar.EditValueChanged += new System.EventHandler(this.nudOrdenStar_EditValueChanged);
			this.nudOrdenStar.TextChanged += new System.EventHandler(this.cboOrden_TextChanged);
			this.btnCambiarStar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCambiarStar.Image = global::Mantenimientos.Properties.Resources.abrir_imagen;
			this.btnCambiarStar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCambiarStar.Location = new System.Drawing.Point(30, 30);
			this.btnCambiarStar.Name = "btnCambiarStar";
			this.btnCambiarStar.Size = new System.Drawing.Size(149, 37);
			this.btnCambiarStar.TabIndex = 79;
			this.btnCambiarStar.Text = "Cambiar imagen";
			this.btnCambiarStar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCambiarStar.UseVisualStyleBackColor = true;
			this.btnCambiarStar.Click += new System.EventHandler(this.btnCambiarStar_Click);
			this.lblOrdenStar.AutoSize = true;
			this.lblOrdenStar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOrdenStar.Location = new System.Drawing.Point(17, 396);
			this.lblOrdenStar.Name = "lblOrdenStar";
			this.lblOrdenStar.Size = new System.Drawing.Size(41, 13);
			this.lblOrdenStar.TabIndex = 77;
			this.lblOrdenStar.Text = "Orden:";
			this.lblAltoStar.AutoSize = true;
			this.lblAltoStar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAltoStar.Location = new System.Drawing.Point(17, 370);
			this.lblAltoStar.Name = "lblAltoStar";
			this.lblAltoStar.Size = new System.Drawing.Size(30, 13);
			this.lblAltoStar.TabIndex = 70;
			this.lblAltoStar.Text = "Alto:";
			this.nudAltoSerieStar.EditValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAltoSerieStar.Location = new System.Drawing.Point(91, 366);
			this.nudAltoSerieStar.Name = "nudAltoSerieStar";
			this.nudAltoSerieStar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudAltoSerieStar.Properties.MaxValue = new decimal(new int[] {
						640,
						0,
						0,
						0});
			this.nudAltoSerieStar.Properties.MinValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAltoSerieStar.Size = new System.Drawing.Size(100, 20);
			this.nudAltoSerieStar.TabIndex = 69;
			this.nudAltoSerieStar.EditValueChanged += new System.EventHandler(this.nudSerieStar_EditValueChanged);
			this.lblAnchoStar.AutoSize = true;
			this.lblAnchoStar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAnchoStar.Location = new System.Drawing.Point(17, 344);
			this.lblAnchoStar.Name = "lblAnchoStar";
			this.lblAnchoStar.Size = new System.Drawing.Size(41, 13);
			this.lblAnchoStar.TabIndex = 68;
			this.lblAnchoStar.Text = "Ancho:";
			this.nudAnchoSerieStar.EditValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAnchoSerieStar.Location = new System.Drawing.Point(91, 340);
			this.nudAnchoSerieStar.Name = "nudAnchoSerieStar";
			this.nudAnchoSerieStar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudAnchoSerieStar.Properties.MaxValue = new decimal(new int[] {
						800,
						0,
						0,
						0});
			this.nudAnchoSerieStar.Properties.MinValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAnchoSerieStar.Size = new System.Drawing.Size(100, 20);
			this.nudAnchoSerieStar.TabIndex = 65;
			this.nudAnchoSerieStar.EditValueChanged += new System.EventHandler(this.nudSerieStar_EditValueChanged);
			this.panelStar.Controls.Add(this.lblLoadStar);
			this.panelStar.Controls.Add(this.picImgSerieStar);
			this.panelStar.Location = new System.Drawing.Point(5, 75);
			this.panelStar.Name = "panelStar";
			this.panelStar.Size = new System.Drawing.Size(190, 190);
			this.panelStar.TabIndex = 66;
			this.lblLoadStar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLoadStar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLoadStar.Location = new System.Drawing.Point(2, 2);
			this.lblLoadStar.Name = "lblLoadStar";
			this.lblLoadStar.Size = new System.Drawing.Size(186, 186);
			this.lblLoadStar.TabIndex = 70;
			this.lblLoadStar.Text = "Cargando...";
			this.lblLoadStar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLoadStar.Visible = false;
			this.picImgSerieStar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picImgSerieStar.Location = new System.Drawing.Point(2, 2);
			this.picImgSerieStar.Name = "picImgSerieStar";
			this.picImgSerieStar.Size = new System.Drawing.Size(186, 186);
			this.picImgSerieStar.TabIndex = 62;
			this.picImgSerieStar.TabStop = false;
			this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
			this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitulo.ForeColor = System.Drawing.Color.White;
			this.lblTitulo.Location = new System.Drawing.Point(0, 0);
			this.lblTitulo.Name = "lblTitulo";
			this.lblTitulo.Size = new System.Drawing.Size(1018, 46);
			this.lblTitulo.TabIndex = 79;
			this.lblTitulo.Tag = "0";
			this.lblTitulo.Text = "Título";
			this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitulo_MouseMove);
			this.btnCancelar.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelar.BackgroundImage")));
			this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
			this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
			this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancelar.Location = new System.Drawing.Point(970, 719);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(40, 40);
			this.btnCancelar.TabIndex = 78;
			this.btnCancelar.Tag = "F";
			this.btnCancelar.UseVisualStyleBackColor = true;
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			this.btnAceptar.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnAceptar.BackgroundImage = global::Mantenimientos.Properties.Resources.AzulTecla80x40;
			this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAceptar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
			this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.OkBlanco;
			this.btnAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAceptar.Location = new System.Drawing.Point(924, 719);
			this.btnAceptar.Name = "btnAceptar";
			this.btnAceptar.Size = new System.Drawing.Size(40, 40);
			this.btnAceptar.TabIndex = 77;
			this.btnAceptar.Tag = "F";
			this.btnAceptar.UseVisualStyleBackColor = true;
			this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
			this.lblNombre.AutoSize = true;
			this.lblNombre.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.ForeColor = System.Drawing.Color.LightGray;
			this.lblNombre.Location = new System.Drawing.Point(32, 353);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(0, 16);
			this.lblNombre.TabIndex = 80;
			this.errorProvider.ContainerControl = this;
			this.dxErrorProvider1.ContainerControl = this;
			this.pnlD900_12.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlD900_12.AppearanceCaption.Options.UseFont = true;
			this.pnlD900_12.Controls.Add(this.nudOrdenD900_12);
			this.pnlD900_12.Controls.Add(this.btnCambiarD900_12);
			this.pnlD900_12.Controls.Add(this.lblOrdenD900_12);
			this.pnlD900_12.Controls.Add(this.lblAltoD900_12);
			this.pnlD900_12.Controls.Add(this.nudAltoD900_12);
			this.pnlD900_12.Controls.Add(this.lblAnchoD900_12);
			this.pnlD900_12.Controls.Add(this.nudAnchoD900_12);
			this.pnlD900_12.Controls.Add(this.panelD900_12);
			this.pnlD900_12.Location = new System.Drawing.Point(610, 284);
			this.pnlD900_12.Name = "pnlD900_12";
			this.pnlD900_12.Padding = new System.Windows.Forms.Padding(5);
			this.pnlD900_12.Size = new System.Drawing.Size(200, 428);
			this.pnlD900_12.TabIndex = 81;
			this.pnlD900_12.Text = "D900 (TFT 12'')";
			this.nudOrdenD900_12.EditValue = new decimal(new int[] {
						0,
						0,
						0,
						0});
			this.nudOrdenD900_12.Location = new System.Drawing.Point(91, 393);
			this.nudOrdenD900_12.Name = "nudOrdenD900_12";
			this.nudOrdenD900_12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudOrdenD900_12.Properties.Mask.EditMask = "######";
			this.nudOrdenD900_12.Properties.MaxLength = 6;
			this.nudOrdenD900_12.Properties.MaxValue = new decimal(new int[] {
						999999,
						0,
						0,
						0});
			this.nudOrdenD900_12.Properties.MinValue = new decimal(new int[] {
						101,
						0,
						0,
						0});
			this.nudOrdenD900_12.Size = new System.Drawing.Size(100, 20);
			this.nudOrdenD900_12.TabIndex = 83;
			this.nudOrdenD900_12.EditValueChanged += new System.EventHandler(this.nudOrdenD900_12_EditValueChanged);
			this.nudOrdenD900_12.TextChanged += new System.EventHandler(this.cboOrden_TextChanged);
			this.btnCambiarD900_12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCambiarD900_12.Image = global::Mantenimientos.Properties.Resources.abrir_imagen;
			this.btnCambiarD900_12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCambiarD900_12.Location = new System.Drawing.Point(30, 30);
			this.btnCambiarD900_12.Name = "btnCambiarD900_12";
			this.btnCambiarD900_12.Size = new System.Drawing.Size(149, 37);
			this.btnCambiarD900_12.TabIndex = 79;
			this.btnCambiarD900_12.Text = "Cambiar imagen";
			this.btnCambiarD900_12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCambiarD900_12.UseVisualStyleBackColor = true;
			this.btnCambiarD900_12.Click += new System.EventHandler(this.btnCambiarD900_12_Click);
			this.lblOrdenD900_12.AutoSize = true;
			this.lblOrdenD900_12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOrdenD900_12.Location = new System.Drawing.Point(17, 396);
			this.lblOrdenD900_12.Name = "lblOrdenD900_12";
			this.lblOrdenD900_12.Size = new System.Drawing.Size(41, 13);
			this.lblOrdenD900_12.TabIndex = 77;
			this.lblOrdenD900_12.Text = "Orden:";
			this.lblAltoD900_12.AutoSize = true;
			this.lblAltoD900_12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAltoD900_12.Location = new System.Drawing.Point(17, 370);
			this.lblAltoD900_12.Name = "lblAltoD900_12";
			this.lblAltoD900_12.Size = new System.Drawing.Size(30, 13);
			this.lblAltoD900_12.TabIndex = 70;
			this.lblAltoD900_12.Text = "Alto:";
			this.nudAltoD900_12.EditValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAltoD900_12.Location = new System.Drawing.Point(91, 366);
			this.nudAltoD900_12.Name = "nudAltoD900_12";
			this.nudAltoD900_12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudAltoD900_12.Properties.MaxValue = new decimal(new int[] {
						640,
						0,
						0,
						0});
			this.nudAltoD900_12.Properties.MinValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAltoD900_12.Size = new System.Drawing.Size(100, 20);
			this.nudAltoD900_12.TabIndex = 69;
			this.lblAnchoD900_12.AutoSize = true;
			this.lblAnchoD900_12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAnchoD900_12.Location = new System.Drawing.Point(17, 344);
			this.lblAnchoD900_12.Name = "lblAnchoD900_12";
			this.lblAnchoD900_12.Size = new System.Drawing.Size(41, 13);
			this.lblAnchoD900_12.TabIndex = 68;
			this.lblAnchoD900_12.Text = "Ancho:";
			this.nudAnchoD900_12.EditValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAnchoD900_12.Location = new System.Drawing.Point(91, 340);
			this.nudAnchoD900_12.Name = "nudAnchoD900_12";
			this.nudAnchoD900_12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudAnchoD900_12.Properties.MaxValue = new decimal(new int[] {
						800,
						0,
						0,
						0});
			this.nudAnchoD900_12.Properties.MinValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAnchoD900_12.Size = new System.Drawing.Size(100, 20);
			this.nudAnchoD900_12.TabIndex = 65;
			this.panelD900_12.Controls.Add(this.lblLoadD900_12);
			this.panelD900_12.Controls.Add(this.picImgD900_12);
			this.panelD900_12.Location = new System.Drawing.Point(5, 75);
			this.panelD900_12.Name = "panelD900_12";
			this.panelD900_12.Size = new System.Drawing.Size(190, 190);
			this.panelD900_12.TabIndex = 66;
			this.lblLoadD900_12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLoadD900_12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLoadD900_12.Location = new System.Drawing.Point(2, 2);
			this.lblLoadD900_12.Name = "lblLoadD900_12";
			this.lblLoadD900_12.Size = new System.Drawing.Size(186, 186);
			this.lblLoadD900_12.TabIndex = 70;
			this.lblLoadD900_12.Text = "Cargando...";
			this.lblLoadD900_12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLoadD900_12.Visible = false;
			this.picImgD900_12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picImgD900_12.Location = new System.Drawing.Point(2, 2);
			this.picImgD900_12.Name = "picImgD900_12";
			this.picImgD900_12.Size = new System.Drawing.Size(186, 186);
			this.picImgD900_12.TabIndex = 62;
			this.picImgD900_12.TabStop = false;
			this.pnlD900_15.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlD900_15.AppearanceCaption.Options.UseFont = true;
			this.pnlD900_15.Controls.Add(this.nudOrdenD900_15);
			this.pnlD900_15.Controls.Add(this.btnCambiarD900_15);
			this.pnlD900_15.Controls.Add(this.lblOrdenD900_15);
			this.pnlD900_15.Controls.Add(this.lblAltoD900_15);
			this.pnlD900_15.Controls.Add(this.nudAltoD900_15);
			this.pnlD900_15.Controls.Add(this.lblAnchoD900_15);
			this.pnlD900_15.Controls.Add(this.nudAnchoD900_15);
			this.pnlD900_15.Controls.Add(this.panelD900_15);
			this.pnlD900_15.Location = new System.Drawing.Point(811, 284);
			this.pnlD900_15.Name = "pnlD900_15";
			this.pnlD900_15.Padding = new System.Windows.Forms.Padding(5);
			this.pnlD900_15.Size = new System.Drawing.Size(200, 428);
			this.pnlD900_15.TabIndex = 83;
			this.pnlD900_15.Text = "D900 (TFT 15'')";
			this.nudOrdenD900_15.EditValue = new decimal(new int[] {
						0,
						0,
						0,
						0});
			this.nudOrdenD900_15.Location = new System.Drawing.Point(91, 393);
			this.nudOrdenD900_15.Name = "nudOrdenD900_15";
			this.nudOrdenD900_15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudOrdenD900_15.Properties.Mask.EditMask = "######";
			this.nudOrdenD900_15.Properties.MaxLength = 6;
			this.nudOrdenD900_15.Properties.MaxValue = new decimal(new int[] {
						999999,
						0,
						0,
						0});
			this.nudOrdenD900_15.Properties.MinValue = new decimal(new int[] {
						101,
						0,
						0,
						0});
			this.nudOrdenD900_15.Size = new System.Drawing.Size(100, 20);
			this.nudOrdenD900_15.TabIndex = 83;
			this.nudOrdenD900_15.EditValueChanged += new System.EventHandler(this.nudOrdenD900_15_EditValueChanged);
			this.nudOrdenD900_15.TextChanged += new System.EventHandler(this.cboOrden_TextChanged);
			this.btnCambiarD900_15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCambiarD900_15.Image = global::Mantenimientos.Properties.Resources.abrir_imagen;
			this.btnCambiarD900_15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCambiarD900_15.Location = new System.Drawing.Point(30, 30);
			this.btnCambiarD900_15.Name = "btnCambiarD900_15";
			this.btnCambiarD900_15.Size = new System.Drawing.Size(149, 37);
			this.btnCambiarD900_15.TabIndex = 79;
			this.btnCambiarD900_15.Text = "Cambiar imagen";
			this.btnCambiarD900_15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCambiarD900_15.UseVisualStyleBackColor = true;
			this.btnCambiarD900_15.Click += new System.EventHandler(this.btnCambiarD900_15_Click);
			this.lblOrdenD900_15.AutoSize = true;
			this.lblOrdenD900_15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOrdenD900_15.Location = new System.Drawing.Point(17, 396);
			this.lblOrdenD900_15.Name = "lblOrdenD900_15";
			this.lblOrdenD900_15.Size = new System.Drawing.Size(41, 13);
			this.lblOrdenD900_15.TabIndex = 77;
			this.lblOrdenD900_15.Text = "Orden:";
			this.lblAltoD900_15.AutoSize = true;
			this.lblAltoD900_15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAltoD900_15.Location = new System.Drawing.Point(17, 370);
			this.lblAltoD900_15.Name = "lblAltoD900_15";
			this.lblAltoD900_15.Size = new System.Drawing.Size(30, 13);
			this.lblAltoD900_15.TabIndex = 70;
			this.lblAltoD900_15.Text = "Alto:";
			this.nudAltoD900_15.EditValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAltoD900_15.Location = new System.Drawing.Point(91, 366);
			this.nudAltoD900_15.Name = "nudAltoD900_15";
			this.nudAltoD900_15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudAltoD900_15.Properties.MaxValue = new decimal(new int[] {
						640,
						0,
						0,
						0});
			this.nudAltoD900_15.Properties.MinValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAltoD900_15.Size = new System.Drawing.Size(100, 20);
			this.nudAltoD900_15.TabIndex = 69;
			this.lblAnchoD900_15.AutoSize = true;
			this.lblAnchoD900_15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAnchoD900_15.Location = new System.Drawing.Point(17, 344);
			this.lblAnchoD900_15.Name = "lblAnchoD900_15";
			this.lblAnchoD900_15.Size = new System.Drawing.Size(41, 13);
			this.lblAnchoD900_15.TabIndex = 68;
			this.lblAnchoD900_15.Text = "Ancho:";
			this.nudAnchoD900_15.EditValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAnchoD900_15.Location = new System.Drawing.Point(91, 340);
			this.nudAnchoD900_15.Name = "nudAnchoD900_15";
			this.nudAnchoD900_15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
			this.nudAnchoD900_15.Properties.MaxValue = new decimal(new int[] {
						800,
						0,
						0,
						0});
			this.nudAnchoD900_15.Properties.MinValue = new decimal(new int[] {
						16,
						0,
						0,
						0});
			this.nudAnchoD900_15.Size = new System.Drawing.Size(100, 20);
			this.nudAnchoD900_15.TabIndex = 65;
			this.panelD900_15.Controls.Add(this.lblLoadD900_15);
			this.panelD900_15.Controls.Add(this.picImgD900_15);
			this.panelD900_15.Location = new System.Drawing.Point(5, 75);
			this.panelD900_15.Name = "panelD900_15";
			this.panelD900_15.Size = new System.Drawing.Size(190, 190);
			this.panelD900_15.TabIndex = 66;
			this.lblLoadD900_15.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLoadD900_15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLoadD900_15.Location = new System.Drawing.Point(2, 2);
			this.lblLoadD900_15.Name = "lblLoadD900_15";
			this.lblLoadD900_15.Size = new System.Drawing.Size(186, 186);
			this.lblLoadD900_15.TabIndex = 70;
			this.lblLoadD900_15.Text = "Cargando...";
			this.lblLoadD900_15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblLoadD900_15.Visible = false;
			this.picImgD900_15.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picImgD900_15.Location = new System.Drawing.Point(2, 2);
			this.picImgD900_15.Name = "picImgD900_15";
			this.picImgD900_15.Size = new System.Drawing.Size(186, 186);
			this.picImgD900_15.TabIndex = 62;
			this.picImgD900_15.TabStop = false;
			this.formResizer.ControlExcluido = null;
			this.formResizer.FormRedimensionar = this;
			this.formResizer.RedondeoAltoFuente = false;
			this.formResizer.TamanioMinimoFuente = 10;
			this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
			this.gbSeleccionImagen.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.gbSeleccionImagen.BackgroundColor = System.Drawing.Color.LightGray;
			this.gbSeleccionImagen.BackgroundGradientColor = System.Drawing.Color.White;
			this.gbSeleccionImagen.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.ForwardDiagonal;
			this.gbSeleccionImagen.BorderColor = System.Drawing.Color.White;
			this.gbSeleccionImagen.BorderThickness = 1F;
			this.gbSeleccionImagen.Controls.Add(this.btnCargar);
			this.gbSeleccionImagen.Controls.Add(this.pnlImg);
			this.gbSeleccionImagen.CustomGroupBoxColor = System.Drawing.Color.White;
			this.gbSeleccionImagen.GroupImage = null;
			this.gbSeleccionImagen.GroupTitle = "";
			this.gbSeleccionImagen.Location = new System.Drawing.Point(7, 41);
			this.gbSeleccionImagen.Name = "gbSeleccionImagen";
			this.gbSeleccionImagen.Padding = new System.Windows.Forms.Padding(20);
			this.gbSeleccionImagen.PaintGroupBox = false;
			this.gbSeleccionImagen.PaintGroupBoxBorder = false;
			this.gbSeleccionImagen.RoundCorners = 10;
			this.gbSeleccionImagen.ShadowColor = System.Drawing.Color.DarkGray;
			this.gbSeleccionImagen.ShadowControl = false;
			this.gbSeleccionImagen.ShadowThickness = 3;
			this.gbSeleccionImagen.Size = new System.Drawing.Size(1004, 238);
			this.gbSeleccionImagen.TabIndex = 82;
			this.btnCargar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCargar.Image = global::Mantenimientos.Properties.Resources.abrir_imagen;
			this.btnCargar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCargar.Location = new System.Drawing.Point(402, 14);
			this.btnCargar.Name = "btnCargar";
			this.btnCargar.Size = new System.Drawing.Size(200, 37);
			this.btnCargar.TabIndex = 71;
			this.btnCargar.Text = "Seleccionar imagen origen";
			this.btnCargar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCargar.UseVisualStyleBackColor = true;
			this.btnCargar.Click += new System.EventHandler(this.btnCargar_Click);
			this.pnlImg.Controls.Add(this.picImg);
			this.pnlImg.Location = new System.Drawing.Point(402, 55);
			this.pnlImg.Name = "pnlImg";
			this.pnlImg.Size = new System.Drawing.Size(200, 179);
			this.pnlImg.TabIndex = 67;
			this.picImg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picImg.Location = new System.Drawing.Point(2, 2);
			this.picImg.Name = "picImg";
			this.picImg.Size = new System.Drawing.Size(196, 175);
			this.picImg.TabIndex = 62;
			this.picImg.TabStop = false;
			this.tbcAjusteStar.EditValue = 63;
			this.tbcAjusteStar.Location = new System.Drawing.Point(14, 289);
			this.tbcAjusteStar.Name = "tbcAjusteStar";
			this.tbcAjusteStar.Properties.Maximum = 100;
			this.tbcAjusteStar.Properties.Minimum = 1;
			this.tbcAjusteStar.Properties.TickFrequency = 5;
			this.tbcAjusteStar.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbcAjusteStar.Size = new System.Drawing.Size(181, 45);
			this.tbcAjusteStar.TabIndex = 83;
			this.tbcAjusteStar.Value = 63;
			this.tbcAjusteStar.EditValueChanged += new System.EventHandler(this.tbcAjusteStar_EditValueChanged);
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.LightGray;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.ClientSize = new System.Drawing.Size(1018, 766);
			this.ControlBox = false;
			this.Controls.Add(this.pnlD900_15);
			this.Controls.Add(this.lblTitulo);
			this.Controls.Add(this.gbSeleccionImagen);
			this.Controls.Add(this.pnlD900_12);
			this.Controls.Add(this.pnlSerieL);
			this.Controls.Add(this.pnlStar);
			this.Controls.Add(this.pnlSerie500);
			this.Controls.Add(this.lblNombre);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.btnAceptar);
			this.Name = "FrmLogo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.tcg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picImgSerieL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSerieL)).EndInit();
			this.pnlSerieL.ResumeLayout(false);
			this.pnlSerieL.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboOrdenSerieL.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAltoSerieL.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAnchoSerieL.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlImgSerieL)).EndInit();
			this.pnlImgSerieL.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteSerieL.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteSerieL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSerie500)).EndInit();
			this.pnlSerie500.ResumeLayout(false);
			this.pnlSerie500.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboOrden500.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAltoSerie500.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAnchoSerie500.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel500)).EndInit();
			this.panel500.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picImgSerie500)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteSerie500.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteSerie500)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlStar)).EndInit();
			this.pnlStar.ResumeLayout(false);
			this.pnlStar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOrdenStar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAltoSerieStar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAnchoSerieStar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelStar)).EndInit();
			this.panelStar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picImgSerieStar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlD900_12)).EndInit();
			this.pnlD900_12.ResumeLayout(false);
			this.pnlD900_12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOrdenD900_12.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAltoD900_12.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAnchoD900_12.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelD900_12)).EndInit();
			this.panelD900_12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picImgD900_12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlD900_15)).EndInit();
			this.pnlD900_15.ResumeLayout(false);
			this.pnlD900_15.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOrdenD900_15.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAltoD900_15.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAnchoD900_15.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelD900_15)).EndInit();
			this.panelD900_15.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picImgD900_15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
			this.gbSeleccionImagen.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlImg)).EndInit();
			this.pnlImg.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteStar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcAjusteStar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
