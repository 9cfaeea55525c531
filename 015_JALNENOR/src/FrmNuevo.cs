/*
 * Collects the scale model, unit and label size for a new design, and returns them through
 * read-only properties once the dialog closes with OK. The constructor builds the controls, sets
 * their captions and then fills the combos. The model list depends on the FrmPrincipal flags.
 * ValidarDatos checks the entries against the model limits and sets error icons. The accept
 * handler runs it before closing, and for SERIE_LP it first resets the SerieLP settings.
 */
namespace JALNENOR
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using LN.Designs;
    using static LN.Designs.Design;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmNuevo : XtraForm
    {
        /// <summary>
        /// Owns dxErrorProvider, so Dispose releases it with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Shows the error icons that ValidarDatos sets and clears on each run.
        /// </summary>
        private DXErrorProvider dxErrorProvider;
        /// <summary>
        /// Unit suffix next to the height box; it always copies lblUnidad1.
        /// </summary>
        private LabelControl lblUnidad2;
        private LabelControl lblUnidad1;
        private ComboBoxEdit cboUnidad;
        private ComboBoxEdit cboBalanza;
        private PanelControl panelControl1;
        private SimpleButton btnAceptar;
        private SimpleButton btnCancelar;
        private LabelControl lblBalanza;
        private LabelControl lblAlto;
        private TextEdit txtAlto;
        private LabelControl lblUnidad;
        private TextEdit txtAncho;
        private LabelControl lblAncho;

        /// <summary>
        /// Only two items are added to cboUnidad, so PUNTOS is returned only when nothing is
        /// selected (index -1).
        /// </summary>
        public LN.Designs.Design.UNIDAD_MEDIDA Unidad
        {
            get
            {
                if (this.cboUnidad.SelectedIndex != 0)
                {
                    if (this.cboUnidad.SelectedIndex == 1)
                    {
                        return LN.Designs.Design.UNIDAD_MEDIDA.DOTS;
                    }
                    return LN.Designs.Design.UNIDAD_MEDIDA.PL;
                }
                return LN.Designs.Design.UNIDAD_MEDIDA.MM;
            }
        }

        /// <summary>
        /// The FrmPrincipal flags override the combo because their lists hold a single entry. In
        /// the default list, index 0 is SERIE_L, 1 and 3 (the Evolis entry) are SERIE_500, and 2 or
        /// no selection (-1) fall through to BALANZAPC.
        /// </summary>
        public LN.Designs.Balanza.MODELO Balanza
        {
            get
            {
                if (FrmPrincipal.EsValrorex)
                {
                    return LN.Designs.Balanza.MODELO.SERIE_500;
                }
                if (FrmPrincipal.EsEvlanix)
                {
                    return LN.Designs.Balanza.MODELO.SERIE_500;
                }
                if (FrmPrincipal.EsIndutrial)
                {
                    return LN.Designs.Balanza.MODELO.SERIE_LP;
                }
                if (cboBalanza.SelectedIndex == 0)
                {
                    return LN.Designs.Balanza.MODELO.SERIE_L;
                }
                if (cboBalanza.SelectedIndex == 1 || cboBalanza.SelectedIndex == 3)
                {
                    return LN.Designs.Balanza.MODELO.SERIE_500;
                }
                return LN.Designs.Balanza.MODELO.BALANZA_PC;
            }
        }

        public int Ancho 
        {           
            get
            {
                int value = 0;
                // A failed parse leaves value at 0, so empty or non-numeric text reads as 0.
                int.TryParse(this.txtAncho.Text, out value);
                return value;
            }
        }

        public int Alto
        {
            get
            {
                int value = 0;
                int.TryParse(this.txtAlto.Text, out value);
                return value;
            }
        }

        public FrmNuevo()
        {
            // The order matters: Cargar and TraducirPantalla need the controls that
            // InitializeComponent creates.
            this.InitializeComponent();
            this.TraducirPantalla();
            this.Cargar();
        }

        private void TraducirPantalla()
        {
            this.Text = Traducciones.MensajesDLD.NuevaEtiqueta;
            this.lblBalanza.Text = Traducciones.MensajesDLD.Modelo + ":";
            this.lblUnidad.Text = Traducciones.MensajesDLD.Unidad;
            this.lblAncho.Text = Traducciones.MensajesDLD.NuevoAncho;
            this.lblAlto.Text = Traducciones.MensajesDLD.NuevoAlto;
        }

        /// <summary>
        /// Item order must stay in step with the index mapping in Unidad and Balanza.
        /// </summary>
        private void Cargar() 
        {
             
            this.cboUnidad.Properties.Items.Add(Traducciones.MensajesDLD.Milimetros);
            this.cboUnidad.Properties.Items.Add(Traducciones.MensajesDLD.Pixeles);

            if (FrmPrincipal.EsValrorex)
            {
                this.cboBalanza.Properties.Items.Add(FrmPrincipal.Modelo500Cliente);
            }
            else if (FrmPrincipal.EsEvlanix)
            {
                this.cboBalanza.Properties.Items.Add(Traducciones.MensajesDLD.Serie500D900);
            }
            else if (FrmPrincipal.EsIndutrial)
            {
                this.cboBalanza.Properties.Items.Add(Traducciones.MensajesDLD.SerieLP);
            }
            else
            {
                this.cboBalanza.Properties.Items.Add(Traducciones.MensajesDLD.SerieL);
                this.cboBalanza.Properties.Items.Add(Traducciones.MensajesDLD.Serie500D900);
                this.cboBalanza.Properties.Items.Add(Traducciones.MensajesDLD.CS1100W);
                this.cboBalanza.Properties.Items.Add(Traducciones.MensajesDLD.EtiquetaEvolis);
            }
        }

        /// <summary>
        /// Returns false if any check fails. Every failing control gets an error icon, so all
        /// problems show at once rather than only the first.
        /// </summary>
        private bool ValidarDatos()
        {
            bool valido = true;
            this.dxErrorProvider.ClearErrors();
            // The width check is in the same else-if chain, so it is skipped when no model is
            // chosen.
            if (this.cboBalanza.SelectedIndex < 0)
            {
                this.dxErrorProvider.SetError(this.cboBalanza, Traducciones.MensajesDLD.SeleccioneModelo, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                this.dxErrorProvider.SetIconAlignment(this.cboBalanza, ErrorIconAlignment.MiddleRight);
                valido = false;
            }
            else if (string.IsNullOrEmpty(this.txtAncho.Text))
            {
                this.dxErrorProvider.SetError(this.txtAncho, Traducciones.MensajesDLD.IntroduzcaValor, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                this.dxErrorProvider.SetIconAlignment(this.txtAncho, ErrorIconAlignment.MiddleRight);
                valido = false;
            }
            else
            {
                // The mask allows at most three digits, so the text fits Int16.
                int ancho = Convert.ToInt16(this.txtAncho.Text);
                int anchoMaximo = 0;
                int anchoMinimo = 240;
                if (this.Balanza == LN.Designs.Balanza.MODELO.SERIE_500)
                {
                    anchoMaximo = LN.Designs.Serie500.ANCHO;
                }
                else if (this.Balanza == LN.Designs.Balanza.MODELO.SERIE_L)
                {
                    anchoMaximo = LN.Designs.SerieL.ANCHO;
                }
                else if (this.Balanza == LN.Designs.Balanza.MODELO.BALANZA_PC)
                {
                    anchoMaximo = LN.Designs.SerieBalanzaPC.ANCHO;
                }
                else if (this.Balanza == LN.Designs.Balanza.MODELO.SERIE_LP)
                {
                    anchoMaximo = LN.Designs.SerieLP.ANCHO;
                }
                // Limits are in pixels and are divided by 8 for millimetres. For example, the
                // minimum 240 becomes 30 mm. If no unit is selected, Unidad reads PUNTOS and no
                // division happens.
                if (this.Unidad == LN.Designs.Design.UNIDAD_MEDIDA.MM)
                {
                    anchoMaximo /= 8;
                    anchoMinimo /= 8;
                }
                // The Evolis entry skips the width range check. Its size is fixed by
                // cboBalanza_SelectedValueChanged.
                if (!this.cboBalanza.SelectedItem.ToString().Equals(Traducciones.MensajesDLD.EtiquetaEvolis) && ((ancho > anchoMaximo) || (ancho < anchoMinimo)))
                {                    
                    // In the message, "*" becomes the maximum and "+" the minimum.
                    this.dxErrorProvider.SetError(this.txtAncho, Traducciones.MensajesDLD.AnchoNoValido.Replace("*", anchoMaximo.ToString()).Replace("+", anchoMinimo.ToString()), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                    this.dxErrorProvider.SetIconAlignment(this.txtAncho, ErrorIconAlignment.MiddleRight);
                    valido = false;
                }
            }
            if (this.cboUnidad.SelectedIndex < 0)
            {
                this.dxErrorProvider.SetError(this.cboUnidad, Traducciones.MensajesDLD.SeleccioneUnidad, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                this.dxErrorProvider.SetIconAlignment(this.cboUnidad, ErrorIconAlignment.MiddleRight);
                valido = false;
            }
            // The height is checked even when no model is selected. In that case Balanza reads
            // BALANZAPC, unless a FrmPrincipal flag is set.
            if (string.IsNullOrEmpty(this.txtAlto.Text))
            {
                this.dxErrorProvider.SetError(this.txtAlto, Traducciones.MensajesDLD.IntroduzcaValor, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                this.dxErrorProvider.SetIconAlignment(this.txtAlto, ErrorIconAlignment.MiddleRight);
                valido = false;
            }
            else
            {
                int alto = Convert.ToInt16(this.txtAlto.Text);
                // The height range is 240..1200 pixels, or 240..3200 for SERIE_LP. In millimetres
                // this is 30..150, or 30..400 for SERIE_LP.
                int altoMaximo = 1200;                
                int altoMinimo = 240;
                if (this.Balanza == LN.Designs.Balanza.MODELO.SERIE_LP)
                {
                    altoMaximo = 3200;
                }
                if (this.Unidad == LN.Designs.Design.UNIDAD_MEDIDA.MM)
                {
                    altoMaximo /= 8;
                    altoMinimo /= 8;
                }

                if ((alto > altoMaximo) || (alto < altoMinimo))
                {
                    this.dxErrorProvider.SetError(this.txtAlto, Traducciones.MensajesDLD.AltoNoValido.Replace("*",altoMaximo.ToString()).Replace("+", altoMinimo.ToString()), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                    this.dxErrorProvider.SetIconAlignment(this.txtAlto, ErrorIconAlignment.MiddleRight);
                    valido = false;
                }

            }
            return valido;
        }

        private void cboBalanza_SelectedValueChanged(object sender, EventArgs e)
        {
            // Choosing Evolis fixes the size at 648 by 1016 pixels and locks the fields. Setting
            // SelectedIndex first also fires cboUnidad_SelectedValueChanged, which updates the
            // unit labels.
            if (this.cboBalanza.SelectedItem.ToString().Equals(Traducciones.MensajesDLD.EtiquetaEvolis))
            {
                this.cboUnidad.SelectedIndex = 1;
                this.cboUnidad.Enabled = false;
                this.txtAlto.Text = "1016";
                this.txtAlto.Enabled = false;
                this.txtAncho.Text = "648";
                this.txtAncho.Enabled = false;
            }
            else
            {
                // Other models unlock the fields but keep whatever values the Evolis choice left
                // in them.
                this.cboUnidad.Enabled = true;
                this.txtAlto.Enabled = true;
                this.txtAncho.Enabled = true;
            }

        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // If validation fails, the dialog stays open with its error icons.
            if (this.ValidarDatos())
            {
                // For SERIE_LP, the shared SerieLP settings are set to null and UNIDAD takes the
                // chosen unit. These are static members, so the change applies beyond this dialog.
                if (this.Balanza == LN.Designs.Balanza.MODELO.SERIE_LP)
                {
                    LN.Designs.SerieLP.CONTRASTE = null;
                    LN.Designs.SerieLP.FRONTERA = null;
                    LN.Designs.SerieLP.DISTANCIA_SALIDA = null;
                    LN.Designs.SerieLP.ENCABEZAMIENTO = null;
                    LN.Designs.SerieLP.CENTRADO_ETIQUETA = null;
                    LN.Designs.SerieLP.MODO_OPTO = null;
                    LN.Designs.SerieLP.MODO = null;
                    LN.Designs.SerieLP.RECOGEDOR_RIBBON = null;
                    LN.Designs.SerieLP.RECOGEDOR_PAPEL = null;
                    LN.Designs.SerieLP.VELOCIDAD = null;
                    LN.Designs.SerieLP.CENTRAR_ETIQUETA = null;
                    LN.Designs.SerieLP.UNIDAD = this.Unidad;
                    LN.Designs.SerieLP.OFFSET_DERECHA = null;
                    LN.Designs.SerieLP.OFFSET_ARRIBA = null;
                    LN.Designs.SerieLP.OFFSET_ABAJO = null;
                    LN.Designs.SerieLP.OFFSET_IZQUIERDA = null;

                }
               
                // Setting DialogResult closes the modal dialog, and the caller then reads Unidad,
                // Balanza, Ancho and Alto.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // btnCancelar also has DialogResult Cancel set in InitializeComponent, so this
            // assignment repeats that result.
            this.DialogResult = DialogResult.Cancel;
        }

        private void cboUnidad_SelectedValueChanged(object sender, EventArgs e)
        {
            // This also runs when SelectedIndex is set from code, for example by the Evolis
            // handler.
            if (this.Unidad == LN.Designs.Design.UNIDAD_MEDIDA.MM)
            {
                this.lblUnidad1.Text = Traducciones.MensajesDLD.mm;
            }
            else if (this.Unidad == LN.Designs.Design.UNIDAD_MEDIDA.DOTS)
            {
                this.lblUnidad1.Text = Traducciones.MensajesDLD.px;
            }
            else if (this.Unidad == LN.Designs.Design.UNIDAD_MEDIDA.PL)
            {
                // PUNTOS has a literal suffix, while the other units use translated strings.
                this.lblUnidad1.Text = "pl";
            }
            this.lblUnidad2.Text = this.lblUnidad1.Text;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The regex masks limit width to one to three digits and height to one to four digits.
        /// AcceptButton makes Enter run the accept handler, and because ControlBox is off, the
        /// dialog closes only through its two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.lblUnidad2 = new DevExpress.XtraEditors.LabelControl();
            this.lblUnidad1 = new DevExpress.XtraEditors.LabelControl();
            this.cboUnidad = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboBalanza = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.lblBalanza = new DevExpress.XtraEditors.LabelControl();
            this.lblAlto = new DevExpress.XtraEditors.LabelControl();
            this.txtAlto = new DevExpress.XtraEditors.TextEdit();
            this.lblUnidad = new DevExpress.XtraEditors.LabelControl();
            this.txtAncho = new DevExpress.XtraEditors.TextEdit();
            this.lblAncho = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUnidad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBalanza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAncho.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // lblUnidad2
            // 
            this.lblUnidad2.Location = new System.Drawing.Point(284, 139);
            this.lblUnidad2.Name = "lblUnidad2";
            this.lblUnidad2.Size = new System.Drawing.Size(0, 13);
            this.lblUnidad2.TabIndex = 27;
            // 
            // lblUnidad1
            // 
            this.lblUnidad1.Location = new System.Drawing.Point(284, 104);
            this.lblUnidad1.Name = "lblUnidad1";
            this.lblUnidad1.Size = new System.Drawing.Size(0, 13);
            this.lblUnidad1.TabIndex = 26;
            // 
            // cboUnidad
            // 
            this.cboUnidad.Location = new System.Drawing.Point(158, 64);
            this.cboUnidad.Name = "cboUnidad";
            this.cboUnidad.Properties.Appearance.Options.UseTextOptions = true;
            this.cboUnidad.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cboUnidad.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.cboUnidad.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cboUnidad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboUnidad.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cboUnidad.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboUnidad.Size = new System.Drawing.Size(120, 20);
            this.cboUnidad.TabIndex = 25;
            this.cboUnidad.SelectedValueChanged += new System.EventHandler(this.cboUnidad_SelectedValueChanged);
            // 
            // cboBalanza
            // 
            this.cboBalanza.Location = new System.Drawing.Point(158, 27);
            this.cboBalanza.Name = "cboBalanza";
            this.cboBalanza.Properties.Appearance.Options.UseTextOptions = true;
            this.cboBalanza.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cboBalanza.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.cboBalanza.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cboBalanza.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBalanza.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cboBalanza.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboBalanza.SelectedValueChanged += new System.EventHandler(this.cboBalanza_SelectedValueChanged);
            this.cboBalanza.Size = new System.Drawing.Size(120, 20);
            this.cboBalanza.TabIndex = 24;
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Location = new System.Drawing.Point(0, 174);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(383, 6);
            this.panelControl1.TabIndex = 23;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.Image = JALNENOR.Properties.Resources.check2;
            this.btnAceptar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnAceptar.Location = new System.Drawing.Point(12, 193);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(85, 44);
            this.btnAceptar.TabIndex = 20;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = JALNENOR.Properties.Resources.RibbonUserDesigner_HtmlStopLarge;
            this.btnCancelar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCancelar.Location = new System.Drawing.Point(286, 193);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(85, 44);
            this.btnCancelar.TabIndex = 19;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblBalanza
            // 
            this.lblBalanza.Location = new System.Drawing.Point(98, 30);
            this.lblBalanza.Name = "lblBalanza";
            this.lblBalanza.Size = new System.Drawing.Size(41, 13);
            this.lblBalanza.TabIndex = 22;
            this.lblBalanza.Text = "Balanza:";
            // 
            // lblAlto
            // 
            this.lblAlto.Location = new System.Drawing.Point(98, 139);
            this.lblAlto.Name = "lblAlto";
            this.lblAlto.Size = new System.Drawing.Size(23, 13);
            this.lblAlto.TabIndex = 17;
            this.lblAlto.Text = "Alto:";
            // 
            // txtAlto
            // 
            this.txtAlto.Location = new System.Drawing.Point(158, 136);
            this.txtAlto.Name = "txtAlto";
            this.txtAlto.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAlto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAlto.Properties.Mask.EditMask = "[0-9]?[0-9]?[0-9]?[0-9]";
            this.txtAlto.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAlto.Properties.Mask.ShowPlaceHolders = false;
            this.txtAlto.Size = new System.Drawing.Size(120, 20);
            this.txtAlto.TabIndex = 18;
            // 
            // lblUnidad
            // 
            this.lblUnidad.Location = new System.Drawing.Point(98, 67);
            this.lblUnidad.Name = "lblUnidad";
            this.lblUnidad.Size = new System.Drawing.Size(37, 13);
            this.lblUnidad.TabIndex = 21;
            this.lblUnidad.Text = "Unidad:";
            // 
            // txtAncho
            // 
            this.txtAncho.Location = new System.Drawing.Point(158, 101);
            this.txtAncho.Name = "txtAncho";
            this.txtAncho.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAncho.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAncho.Properties.Mask.EditMask = "[0-9]?[0-9]?[0-9]";
            this.txtAncho.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAncho.Properties.Mask.ShowPlaceHolders = false;
            this.txtAncho.Size = new System.Drawing.Size(120, 20);
            this.txtAncho.TabIndex = 15;
            // 
            // lblAncho
            // 
            this.lblAncho.Location = new System.Drawing.Point(98, 104);
            this.lblAncho.Name = "lblAncho";
            this.lblAncho.Size = new System.Drawing.Size(34, 13);
            this.lblAncho.TabIndex = 16;
            this.lblAncho.Text = "Ancho:";
            // 
            // FrmNuevo
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 248);
            this.ControlBox = false;
            this.Controls.Add(this.lblUnidad2);
            this.Controls.Add(this.lblUnidad1);
            this.Controls.Add(this.cboUnidad);
            this.Controls.Add(this.cboBalanza);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.lblBalanza);
            this.Controls.Add(this.lblAlto);
            this.Controls.Add(this.txtAlto);
            this.Controls.Add(this.lblUnidad);
            this.Controls.Add(this.txtAncho);
            this.Controls.Add(this.lblAncho);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmNuevo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNuevo";
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUnidad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBalanza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAncho.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
