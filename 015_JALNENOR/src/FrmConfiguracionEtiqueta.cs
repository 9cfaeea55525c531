/*
 * Shows a modal dialog that loads label-printer settings from the static fields of SerieLP, lets
 * the operator edit them, and writes them back only when the dialog is accepted. The constructor
 * builds the controls, swaps in translated captions, then fills the combos and copies any stored
 * values into the editors. Combo choices are stored as their list position in string form, and
 * numeric fields as the editor text. Accepting runs ValidarDatos first; only when every checked
 * field passes are the values copied to SerieLP and the dialog closed with OK.
 */
using System;
using System.Windows.Forms;
using LN.Designs;
using DevExpress.XtraEditors.DXErrorProvider;

namespace JALNENOR
{
	public class FrmConfiguracionEtiqueta : DevExpress.XtraEditors.XtraForm
	{
		#region Variables
		/// <summary>
		/// Container that owns dxErrorProvider, so disposing it in Dispose also releases the error
		/// provider.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Draws a critical icon beside each text editor that fails ValidarDatos, placed at its
		/// middle right.
		/// </summary>
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
		/// <summary>
		/// Each combo's SelectedIndex is what gets saved, so the order in which Cargar adds items
		/// fixes what a stored number means.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cboModo;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton btnAceptar;
		private DevExpress.XtraEditors.SimpleButton btnCancelar;
		private DevExpress.XtraEditors.LabelControl lblModo;
		private DevExpress.XtraEditors.LabelControl lblModoOpto;
		private DevExpress.XtraEditors.LabelControl lblContraste;
		/// <summary>
		/// The six three-digit editors use the mask \d?\d?\d?, so they hold from zero to three
		/// digits and may be empty.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit txtFrontera;
		private DevExpress.XtraEditors.LabelControl lblFrontera;
		private DevExpress.XtraEditors.TextEdit txtEncabezamiento;
		private DevExpress.XtraEditors.LabelControl lblEncabezamiento;
		private DevExpress.XtraEditors.TextEdit txtDistanciaSalida;
		private DevExpress.XtraEditors.LabelControl lblDistanciaSalida;
		private DevExpress.XtraEditors.ComboBoxEdit cboModoOpto;
		private DevExpress.XtraEditors.ComboBoxEdit cboCentrarEtiqueta;
		private DevExpress.XtraEditors.LabelControl lblCentrarEtiqueta;
		private DevExpress.XtraEditors.ComboBoxEdit cboVelocidad;
		private DevExpress.XtraEditors.LabelControl lblVelocidad;
		private DevExpress.XtraEditors.ComboBoxEdit cboRecogedorRibbon;
		private DevExpress.XtraEditors.LabelControl lblRecogedorRibbon;
		private DevExpress.XtraEditors.ComboBoxEdit cboRecogedorPapel;
		private DevExpress.XtraEditors.LabelControl lblRecogedorPapel;
		private DevExpress.XtraEditors.TextEdit txtCentradoEtiqueta;
		private DevExpress.XtraEditors.LabelControl lblCentradoEtiqueta;
		private DevExpress.XtraEditors.TextEdit txtContraste;
		private DevExpress.XtraEditors.LabelControl lblOffsetIzquierda;
		private DevExpress.XtraEditors.TextEdit txtOffsetAbajo;
		private DevExpress.XtraEditors.LabelControl lblOffsetAbajo;
		private DevExpress.XtraEditors.TextEdit txtOffsetArriba;
		private DevExpress.XtraEditors.LabelControl lblOffsetArriba;
		private DevExpress.XtraEditors.TextEdit txtOffSetDerecha;
		private DevExpress.XtraEditors.LabelControl lblOffsetDerecha;
		private DevExpress.XtraEditors.TextEdit txtOffsetIzquierda;
		#endregion
		#region Constructor

		/// <summary>
		/// The order matters: the controls must exist before they are translated, and Cargar needs
		/// the translated strings to build the combo items.
		/// </summary>
		public FrmConfiguracionEtiqueta()
		{
			InitializeComponent();
			TraducirPantalla();
			Cargar();
		}

		/// <summary>
		/// Replaces the Spanish captions set in InitializeComponent with strings from MensajesDLD;
		/// the four offset labels keep the literal word "Offset" in front of the translated
		/// direction.
		/// </summary>
		private void TraducirPantalla()
		{
			this.Text = JALNENOR.Traducciones.MensajesDLD.FormatoEtiqueta;
			lblCentradoEtiqueta.Text = JALNENOR.Traducciones.MensajesDLD.centradoetiqueta; 
			lblCentrarEtiqueta.Text = JALNENOR.Traducciones.MensajesDLD.centraretiqueta; 
			lblContraste.Text = JALNENOR.Traducciones.MensajesDLD.contraste; 
			lblDistanciaSalida.Text = JALNENOR.Traducciones.MensajesDLD.distanciasalida; 
			lblEncabezamiento.Text = JALNENOR.Traducciones.MensajesDLD.encabezamiento; 
			lblFrontera.Text = JALNENOR.Traducciones.MensajesDLD.frontera; 
			lblModo.Text = JALNENOR.Traducciones.MensajesDLD.Modo; 
			lblModoOpto.Text = JALNENOR.Traducciones.MensajesDLD.modoopto; 
			lblRecogedorPapel.Text = JALNENOR.Traducciones.MensajesDLD.recogedorpapel; 
			lblRecogedorRibbon.Text = JALNENOR.Traducciones.MensajesDLD.recogedorribbon; 
			lblVelocidad.Text = JALNENOR.Traducciones.MensajesDLD.velocidad;
			lblOffsetAbajo.Text = "Offset " + JALNENOR.Traducciones.MensajesDLD.abajo;
			lblOffsetArriba.Text = "Offset " + JALNENOR.Traducciones.MensajesDLD.arriba;
			lblOffsetDerecha.Text = "Offset " + JALNENOR.Traducciones.MensajesDLD.derecha;
			lblOffsetIzquierda.Text = "Offset " + JALNENOR.Traducciones.MensajesDLD.izquierda;
		}

		/// <summary>
		/// Every combo first gets its items and index 0, then any non-null stored value overrides
		/// that default; a null stored value leaves the editor at its designer default such as
		/// "000".
		/// </summary>
		private void Cargar()
		{
			cboModo.Properties.Items.Add("General");
			cboModo.Properties.Items.Add("Particular");
			cboModo.SelectedIndex=0;

			cboModoOpto.Properties.Items.Add(JALNENOR.Traducciones.MensajesDLD.normal); 
			cboModoOpto.Properties.Items.Add(JALNENOR.Traducciones.MensajesDLD.inverso);
			cboModoOpto.SelectedIndex=0;

			cboRecogedorPapel.Properties.Items.Add("No"); 
			cboRecogedorPapel.Properties.Items.Add(JALNENOR.Traducciones.MensajesDLD.si); 
			// The paper take-up combo has four entries, so its stored index runs from 0 to 3,
			// while the ribbon and centring combos only go from 0 to 1.
			cboRecogedorPapel.Properties.Items.Add("+2sg");
			cboRecogedorPapel.Properties.Items.Add("-DS");
			cboRecogedorPapel.SelectedIndex=0;

			cboRecogedorRibbon.Properties.Items.Add("No");
			cboRecogedorRibbon.Properties.Items.Add(JALNENOR.Traducciones.MensajesDLD.si);
			cboRecogedorRibbon.SelectedIndex=0;

			// Items are added in the order normal, media, baja, alta, so a stored VELOCIDAD of "2"
			// selects baja and "3" selects alta.
			cboVelocidad.Properties.Items.Add(JALNENOR.Traducciones.MensajesDLD.normal);
			cboVelocidad.Properties.Items.Add(JALNENOR.Traducciones.MensajesDLD.media);
			cboVelocidad.Properties.Items.Add(JALNENOR.Traducciones.MensajesDLD.baja);
			cboVelocidad.Properties.Items.Add(JALNENOR.Traducciones.MensajesDLD.alta);

			cboVelocidad.SelectedIndex=0;

			cboCentrarEtiqueta.Properties.Items.Add("No"); 
			cboCentrarEtiqueta.Properties.Items.Add(JALNENOR.Traducciones.MensajesDLD.si); 
			cboCentrarEtiqueta.SelectedIndex=0;

			if(LN.Designs.SerieLP.CONTRASTE!=null)
			{
				txtContraste.Text = LN.Designs.SerieLP.CONTRASTE;
			}
			if(LN.Designs.SerieLP.CENTRADO_ETIQUETA!=null)
			{
				txtCentradoEtiqueta.Text = LN.Designs.SerieLP.CENTRADO_ETIQUETA;
			}
			if(LN.Designs.SerieLP.DISTANCIA_SALIDA!=null)
			{
				txtDistanciaSalida.Text = LN.Designs.SerieLP.DISTANCIA_SALIDA;
			}
			if(LN.Designs.SerieLP.ENCABEZAMIENTO!=null)
			{
				txtEncabezamiento.Text = LN.Designs.SerieLP.ENCABEZAMIENTO;
			}
			if(LN.Designs.SerieLP.OFFSET_DERECHA!=null)
			{
				txtOffSetDerecha.Text = LN.Designs.SerieLP.OFFSET_DERECHA;
			}
			if(LN.Designs.SerieLP.OFFSET_IZQUIERDA!=null)
			{
				txtOffsetIzquierda.Text = LN.Designs.SerieLP.OFFSET_IZQUIERDA;
			}
			if(LN.Designs.SerieLP.OFFSET_ARRIBA!=null)
			{
				txtOffsetArriba.Text = LN.Designs.SerieLP.OFFSET_ARRIBA;
			}
			if(LN.Designs.SerieLP.OFFSET_ABAJO!=null)
			{
				txtOffsetAbajo.Text = LN.Designs.SerieLP.OFFSET_ABAJO;
			}
			if(LN.Designs.SerieLP.FRONTERA!=null)
			{
				txtFrontera.Text = LN.Designs.SerieLP.FRONTERA;
			}
			// These stored strings are parsed as list positions, which is why the items have to be
			// added above before any index is set from them.
			if(LN.Designs.SerieLP.CENTRAR_ETIQUETA!=null)
			{
				cboCentrarEtiqueta.SelectedIndex = int.Parse(LN.Designs.SerieLP.CENTRAR_ETIQUETA);
			}
			if(LN.Designs.SerieLP.MODO!=null)
			{
				cboModo.SelectedIndex = int.Parse(LN.Designs.SerieLP.MODO);
			}
			if(LN.Designs.SerieLP.MODO_OPTO!=null)
			{
				cboModoOpto.SelectedIndex = int.Parse(LN.Designs.SerieLP.MODO_OPTO);
			}
			if(LN.Designs.SerieLP.RECOGEDOR_PAPEL!=null)
			{
				cboRecogedorPapel.SelectedIndex = int.Parse(LN.Designs.SerieLP.RECOGEDOR_PAPEL);
			}
			if(LN.Designs.SerieLP.RECOGEDOR_RIBBON!=null)
			{
				cboRecogedorRibbon.SelectedIndex = int.Parse(LN.Designs.SerieLP.RECOGEDOR_RIBBON);
			}
			if(LN.Designs.SerieLP.VELOCIDAD!=null)
			{
				cboVelocidad.SelectedIndex = int.Parse(LN.Designs.SerieLP.VELOCIDAD);
			}
		}

		/// <summary>
		/// Checks border, exit distance and the four offsets; contrast, header and centring rely
		/// only on their input masks of two, one and two digits. A flag collects the result instead
		/// of returning at the first failure, so every bad field gets its icon in one pass.
		/// </summary>
		private bool ValidarDatos()
		{
			bool correcto = true;
			int valorMin = 0;
			int valorMax = 255;
			int valorTxt = 0;

			dxErrorProvider.ClearErrors();

			if(string.IsNullOrEmpty(txtFrontera.Text))
			{
				dxErrorProvider.SetError(txtFrontera, JALNENOR.Traducciones.MensajesDLD.IntroduzcaValor, ErrorType.Critical);
				dxErrorProvider.SetIconAlignment(txtFrontera, ErrorIconAlignment.MiddleRight);
				correcto = false;
			}
			else
			{
				// The mask allows at most three digits, so the largest value here is 999, which
				// fits in Int16 before being compared with 255.
				valorTxt = Convert.ToInt16(txtFrontera.Text);
				// For example, "300" becomes 300, which is above valorMax, so the field gets
				// ValorNoValido followed by " Min:0 Max:255"; "255" and "0" both pass.
				if(valorTxt>valorMax || valorTxt<valorMin)
				{
					dxErrorProvider.SetError(txtFrontera, JALNENOR.Traducciones.MensajesDLD.ValorNoValido + " Min:0 Max:255", ErrorType.Critical);
					dxErrorProvider.SetIconAlignment(txtFrontera, ErrorIconAlignment.MiddleRight);
					correcto = false;
				}
			}

			if(string.IsNullOrEmpty(txtDistanciaSalida.Text))
			{
				dxErrorProvider.SetError(txtDistanciaSalida, JALNENOR.Traducciones.MensajesDLD.IntroduzcaValor, ErrorType.Critical);
				dxErrorProvider.SetIconAlignment(txtDistanciaSalida, ErrorIconAlignment.MiddleRight);
				correcto = false;
			}
			else
			{
				valorTxt = Convert.ToInt16(txtDistanciaSalida.Text);
				if(valorTxt>valorMax || valorTxt<valorMin)
				{
					dxErrorProvider.SetError(txtDistanciaSalida,  JALNENOR.Traducciones.MensajesDLD.ValorNoValido + " Min:0 Max:255", ErrorType.Critical);
					dxErrorProvider.SetIconAlignment(txtDistanciaSalida, ErrorIconAlignment.MiddleRight);
					correcto = false;
				}
			}

			if(string.IsNullOrEmpty(txtOffSetDerecha.Text))
			{
				dxErrorProvider.SetError(txtOffSetDerecha, JALNENOR.Traducciones.MensajesDLD.IntroduzcaValor, ErrorType.Critical);
				dxErrorProvider.SetIconAlignment(txtOffSetDerecha, ErrorIconAlignment.MiddleRight);
				correcto = false;
			}
			else
			{
				valorTxt = Convert.ToInt16(txtOffSetDerecha.Text);
				if(valorTxt>valorMax || valorTxt<valorMin)
				{
					dxErrorProvider.SetError(txtOffSetDerecha,  JALNENOR.Traducciones.MensajesDLD.ValorNoValido + " Min:0 Max:255", ErrorType.Critical);
					dxErrorProvider.SetIconAlignment(txtOffSetDerecha, ErrorIconAlignment.MiddleRight);
					correcto = false;
				}
			}

			if(string.IsNullOrEmpty(txtOffsetIzquierda.Text))
			{
				dxErrorProvider.SetError(txtOffsetIzquierda, JALNENOR.Traducciones.MensajesDLD.IntroduzcaValor, ErrorType.Critical);
				dxErrorProvider.SetIconAlignment(txtOffsetIzquierda, ErrorIconAlignment.MiddleRight);
				correcto = false;
			}
			else
			{
				valorTxt = Convert.ToInt16(txtOffsetIzquierda.Text);
				if(valorTxt>valorMax || valorTxt<valorMin)
				{
					dxErrorProvider.SetError(txtOffsetIzquierda,  JALNENOR.Traducciones.MensajesDLD.ValorNoValido + " Min:0 Max:255", ErrorType.Critical);
					dxErrorProvider.SetIconAlignment(txtOffsetIzquierda, ErrorIconAlignment.MiddleRight);
					correcto = false;
				}
			}

			if(string.IsNullOrEmpty(txtOffsetAbajo.Text))
			{
				dxErrorProvider.SetError(txtOffsetAbajo, JALNENOR.Traducciones.MensajesDLD.IntroduzcaValor, ErrorType.Critical);
				dxErrorProvider.SetIconAlignment(txtOffsetAbajo, ErrorIconAlignment.MiddleRight);
				correcto = false;
			}
			else
			{
				valorTxt = Convert.ToInt16(txtOffsetAbajo.Text);
				if(valorTxt>valorMax || valorTxt<valorMin)
				{
					dxErrorProvider.SetError(txtOffsetAbajo, JALNENOR.Traducciones.MensajesDLD.ValorNoValido + " Min:0 Max:255", ErrorType.Critical);
					dxErrorProvider.SetIconAlignment(txtOffsetAbajo, ErrorIconAlignment.MiddleRight);
					correcto = false;
				}
			}

			if(string.IsNullOrEmpty(txtOffsetArriba.Text))
			{
				dxErrorProvider.SetError(txtOffsetArriba, JALNENOR.Traducciones.MensajesDLD.IntroduzcaValor, ErrorType.Critical);
				dxErrorProvider.SetIconAlignment(txtOffsetArriba, ErrorIconAlignment.MiddleRight);
				correcto = false;
			}
			else
			{
				valorTxt = Convert.ToInt16(txtOffsetArriba.Text);
				if(valorTxt>valorMax || valorTxt<valorMin)
				{
					dxErrorProvider.SetError(txtOffsetArriba,  JALNENOR.Traducciones.MensajesDLD.ValorNoValido + " Min:0 Max:255", ErrorType.Critical);
					dxErrorProvider.SetIconAlignment(txtOffsetArriba, ErrorIconAlignment.MiddleRight);
					correcto = false;
				}
			}

			return correcto;
		}

		#region Eventos
		/// <summary>
		/// Because AcceptButton is this button, pressing Enter also runs this handler. When
		/// validation fails, nothing is written and the dialog stays open with the error icons
		/// shown.
		/// </summary>
		private void btnAceptar_Click(object sender, System.EventArgs e)
		{
			if(ValidarDatos())
			{
				// Text editors are saved from EditValue and combos as SelectedIndex.ToString(),
				// which is the same form Cargar reads back with int.Parse.
				SerieLP.CONTRASTE = txtContraste.EditValue.ToString();
				SerieLP.FRONTERA = txtFrontera.EditValue.ToString();
				SerieLP.DISTANCIA_SALIDA = txtDistanciaSalida.EditValue.ToString();
				SerieLP.ENCABEZAMIENTO = txtEncabezamiento.EditValue.ToString();
				SerieLP.CENTRADO_ETIQUETA = txtCentradoEtiqueta.EditValue.ToString();
				SerieLP.MODO = cboModo.SelectedIndex.ToString();
				SerieLP.MODO_OPTO = cboModoOpto.SelectedIndex.ToString();
				SerieLP.RECOGEDOR_PAPEL = cboRecogedorPapel.SelectedIndex.ToString();
				SerieLP.RECOGEDOR_RIBBON = cboRecogedorRibbon.SelectedIndex.ToString();
				SerieLP.VELOCIDAD = cboVelocidad.SelectedIndex.ToString();
				SerieLP.CENTRAR_ETIQUETA = cboCentrarEtiqueta.SelectedIndex.ToString();
				SerieLP.OFFSET_DERECHA = txtOffSetDerecha.EditValue.ToString();
				SerieLP.OFFSET_IZQUIERDA = txtOffsetIzquierda.EditValue.ToString();
				SerieLP.OFFSET_ARRIBA = txtOffsetArriba.EditValue.ToString();
				SerieLP.OFFSET_ABAJO = txtOffsetAbajo.EditValue.ToString();
				// Set to "1" on every accept, whatever the offset values are.
				SerieLP.CTRL_OFFSET = "1";

				// Setting DialogResult on a modal form closes it and returns OK to the caller.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Closes the dialog without touching SerieLP, so anything edited is discarded; the
		/// designer also gives this button DialogResult.Cancel, which on its own would close the
		/// dialog the same way.
		/// </summary>
		private void btnCancelar_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		#endregion

		#endregion


		#region Dispose
		/// <summary>
		/// Disposes the designer container when called with disposing true, which also releases the
		/// error provider it owns, then lets the base form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Codigo generado por el Diseñador de Windows Forms
		/// <summary>
		/// Creates and positions every control, sets the masks and default texts such as "000", and
		/// wires the two button handlers; the BeginInit and EndInit pairs keep the editor
		/// properties from applying until all of them are set.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.cboModo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
			this.lblModo = new DevExpress.XtraEditors.LabelControl();
			this.lblModoOpto = new DevExpress.XtraEditors.LabelControl();
			this.lblContraste = new DevExpress.XtraEditors.LabelControl();
			this.txtFrontera = new DevExpress.XtraEditors.TextEdit();
			this.lblFrontera = new DevExpress.XtraEditors.LabelControl();
			this.cboModoOpto = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtDistanciaSalida = new DevExpress.XtraEditors.TextEdit();
			this.lblDistanciaSalida = new DevExpress.XtraEditors.LabelControl();
			this.txtEncabezamiento = new DevExpress.XtraEditors.TextEdit();
			this.lblEncabezamiento = new DevExpress.XtraEditors.LabelControl();
			this.txtCentradoEtiqueta = new DevExpress.XtraEditors.TextEdit();
			this.lblCentradoEtiqueta = new DevExpress.XtraEditors.LabelControl();
			this.cboRecogedorPapel = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblRecogedorPapel = new DevExpress.XtraEditors.LabelControl();
			this.cboRecogedorRibbon = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblRecogedorRibbon = new DevExpress.XtraEditors.LabelControl();
			this.cboVelocidad = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblVelocidad = new DevExpress.XtraEditors.LabelControl();
			this.cboCentrarEtiqueta = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblCentrarEtiqueta = new DevExpress.XtraEditors.LabelControl();
			this.txtContraste = new DevExpress.XtraEditors.TextEdit();
			this.lblOffsetIzquierda = new DevExpress.XtraEditors.LabelControl();
			this.txtOffsetIzquierda = new DevExpress.XtraEditors.TextEdit();
			this.txtOffSetDerecha = new DevExpress.XtraEditors.TextEdit();
			this.lblOffsetDerecha = new DevExpress.XtraEditors.LabelControl();
			this.txtOffsetArriba = new DevExpress.XtraEditors.TextEdit();
			this.lblOffsetArriba = new DevExpress.XtraEditors.LabelControl();
			this.txtOffsetAbajo = new DevExpress.XtraEditors.TextEdit();
			this.lblOffsetAbajo = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboModo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFrontera.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboModoOpto.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDistanciaSalida.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncabezamiento.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCentradoEtiqueta.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboRecogedorPapel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboRecogedorRibbon.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboVelocidad.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboCentrarEtiqueta.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContraste.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOffsetIzquierda.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOffSetDerecha.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOffsetArriba.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOffsetAbajo.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// dxErrorProvider
			// 
			this.dxErrorProvider.ContainerControl = this;
			// 
			// cboModo
			// 
			this.cboModo.Location = new System.Drawing.Point(122, 20);
			this.cboModo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboModo.Name = "cboModo";
			this.cboModo.Properties.Appearance.Options.UseTextOptions = true;
			this.cboModo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboModo.Properties.AppearanceDropDown.Options.UseTextOptions = true;
			this.cboModo.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboModo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboModo.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
			this.cboModo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboModo.Size = new System.Drawing.Size(140, 22);
			this.cboModo.TabIndex = 2;
			// 
			// panelControl1
			// 
			this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelControl1.Location = new System.Drawing.Point(0, 375);
			this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(668, 7);
			this.panelControl1.TabIndex = 23;
			// 
			// btnAceptar
			// 
			this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAceptar.Image = global::JALNENOR.Properties.Resources.check2;
			this.btnAceptar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnAceptar.Location = new System.Drawing.Point(122, 399);
			this.btnAceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnAceptar.Name = "btnAceptar";
			this.btnAceptar.Size = new System.Drawing.Size(140, 54);
			this.btnAceptar.TabIndex = 13;
			this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
			// 
			// btnCancelar
			// 
			this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancelar.Image = global::JALNENOR.Properties.Resources.RibbonUserDesigner_HtmlStopLarge;
			this.btnCancelar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnCancelar.Location = new System.Drawing.Point(474, 399);
			this.btnCancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(140, 54);
			this.btnCancelar.TabIndex = 14;
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			// 
			// lblModo
			// 
			this.lblModo.Location = new System.Drawing.Point(20, 23);
			this.lblModo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblModo.Name = "lblModo";
			this.lblModo.Size = new System.Drawing.Size(36, 16);
			this.lblModo.TabIndex = 1;
			this.lblModo.Text = "Modo:";
			// 
			// lblModoOpto
			// 
			this.lblModoOpto.Location = new System.Drawing.Point(20, 158);
			this.lblModoOpto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblModoOpto.Name = "lblModoOpto";
			this.lblModoOpto.Size = new System.Drawing.Size(67, 16);
			this.lblModoOpto.TabIndex = 17;
			this.lblModoOpto.Text = "Modo Opto:";
			// 
			// lblContraste
			// 
			this.lblContraste.Location = new System.Drawing.Point(20, 69);
			this.lblContraste.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblContraste.Name = "lblContraste";
			this.lblContraste.Size = new System.Drawing.Size(60, 16);
			this.lblContraste.TabIndex = 21;
			this.lblContraste.Text = "Contraste:";
			// 
			// txtFrontera
			// 
			this.txtFrontera.EditValue = "000";
			this.txtFrontera.Location = new System.Drawing.Point(122, 111);
			this.txtFrontera.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtFrontera.Name = "txtFrontera";
			this.txtFrontera.Properties.Appearance.Options.UseTextOptions = true;
			this.txtFrontera.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.txtFrontera.Properties.Mask.EditMask = "\\d?\\d?\\d?";
			this.txtFrontera.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtFrontera.Properties.Mask.ShowPlaceHolders = false;
			this.txtFrontera.Size = new System.Drawing.Size(140, 22);
			this.txtFrontera.TabIndex = 4;
			// 
			// lblFrontera
			// 
			this.lblFrontera.Location = new System.Drawing.Point(20, 114);
			this.lblFrontera.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblFrontera.Name = "lblFrontera";
			this.lblFrontera.Size = new System.Drawing.Size(54, 16);
			this.lblFrontera.TabIndex = 16;
			this.lblFrontera.Text = "Frontera:";
			// 
			// cboModoOpto
			// 
			this.cboModoOpto.Location = new System.Drawing.Point(122, 154);
			this.cboModoOpto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboModoOpto.Name = "cboModoOpto";
			this.cboModoOpto.Properties.Appearance.Options.UseTextOptions = true;
			this.cboModoOpto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboModoOpto.Properties.AppearanceDropDown.Options.UseTextOptions = true;
			this.cboModoOpto.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboModoOpto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboModoOpto.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
			this.cboModoOpto.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboModoOpto.Size = new System.Drawing.Size(140, 22);
			this.cboModoOpto.TabIndex = 5;
			// 
			// txtDistanciaSalida
			// 
			this.txtDistanciaSalida.EditValue = "000";
			this.txtDistanciaSalida.Location = new System.Drawing.Point(122, 202);
			this.txtDistanciaSalida.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtDistanciaSalida.Name = "txtDistanciaSalida";
			this.txtDistanciaSalida.Properties.Appearance.Options.UseTextOptions = true;
			this.txtDistanciaSalida.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.txtDistanciaSalida.Properties.Mask.EditMask = "\\d?\\d?\\d?";
			this.txtDistanciaSalida.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtDistanciaSalida.Properties.Mask.ShowPlaceHolders = false;
			this.txtDistanciaSalida.Size = new System.Drawing.Size(140, 22);
			this.txtDistanciaSalida.TabIndex = 6;
			// 
			// lblDistanciaSalida
			// 
			this.lblDistanciaSalida.Location = new System.Drawing.Point(20, 206);
			this.lblDistanciaSalida.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblDistanciaSalida.Name = "lblDistanciaSalida";
			this.lblDistanciaSalida.Size = new System.Drawing.Size(95, 16);
			this.lblDistanciaSalida.TabIndex = 28;
			this.lblDistanciaSalida.Text = "Distancia Salida:";
			// 
			// txtEncabezamiento
			// 
			this.txtEncabezamiento.EditValue = "0";
			this.txtEncabezamiento.Location = new System.Drawing.Point(122, 247);
			this.txtEncabezamiento.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtEncabezamiento.Name = "txtEncabezamiento";
			this.txtEncabezamiento.Properties.Appearance.Options.UseTextOptions = true;
			this.txtEncabezamiento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.txtEncabezamiento.Properties.Mask.EditMask = "\\d?";
			this.txtEncabezamiento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtEncabezamiento.Properties.Mask.ShowPlaceHolders = false;
			this.txtEncabezamiento.Size = new System.Drawing.Size(140, 22);
			this.txtEncabezamiento.TabIndex = 7;
			// 
			// lblEncabezamiento
			// 
			this.lblEncabezamiento.Location = new System.Drawing.Point(20, 251);
			this.lblEncabezamiento.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblEncabezamiento.Name = "lblEncabezamiento";
			this.lblEncabezamiento.Size = new System.Drawing.Size(98, 16);
			this.lblEncabezamiento.TabIndex = 30;
			this.lblEncabezamiento.Text = "Encabezamiento:";
			// 
			// txtCentradoEtiqueta
			// 
			this.txtCentradoEtiqueta.EditValue = "00";
			this.txtCentradoEtiqueta.Location = new System.Drawing.Point(474, 20);
			this.txtCentradoEtiqueta.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtCentradoEtiqueta.Name = "txtCentradoEtiqueta";
			this.txtCentradoEtiqueta.Properties.Appearance.Options.UseTextOptions = true;
			this.txtCentradoEtiqueta.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.txtCentradoEtiqueta.Properties.Mask.EditMask = "\\d?\\d?";
			this.txtCentradoEtiqueta.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtCentradoEtiqueta.Properties.Mask.ShowPlaceHolders = false;
			this.txtCentradoEtiqueta.Size = new System.Drawing.Size(140, 22);
			this.txtCentradoEtiqueta.TabIndex = 8;
			// 
			// lblCentradoEtiqueta
			// 
			this.lblCentradoEtiqueta.Location = new System.Drawing.Point(359, 23);
			this.lblCentradoEtiqueta.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblCentradoEtiqueta.Name = "lblCentradoEtiqueta";
			this.lblCentradoEtiqueta.Size = new System.Drawing.Size(107, 16);
			this.lblCentradoEtiqueta.TabIndex = 32;
			this.lblCentradoEtiqueta.Text = "Centrado Etiqueta:";
			// 
			// cboRecogedorPapel
			// 
			this.cboRecogedorPapel.Location = new System.Drawing.Point(474, 65);
			this.cboRecogedorPapel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboRecogedorPapel.Name = "cboRecogedorPapel";
			this.cboRecogedorPapel.Properties.Appearance.Options.UseTextOptions = true;
			this.cboRecogedorPapel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboRecogedorPapel.Properties.AppearanceDropDown.Options.UseTextOptions = true;
			this.cboRecogedorPapel.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboRecogedorPapel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboRecogedorPapel.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
			this.cboRecogedorPapel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboRecogedorPapel.Size = new System.Drawing.Size(140, 22);
			this.cboRecogedorPapel.TabIndex = 9;
			// 
			// lblRecogedorPapel
			// 
			this.lblRecogedorPapel.Location = new System.Drawing.Point(359, 69);
			this.lblRecogedorPapel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblRecogedorPapel.Name = "lblRecogedorPapel";
			this.lblRecogedorPapel.Size = new System.Drawing.Size(101, 16);
			this.lblRecogedorPapel.TabIndex = 33;
			this.lblRecogedorPapel.Text = "Recogedor Papel:";
			// 
			// cboRecogedorRibbon
			// 
			this.cboRecogedorRibbon.Location = new System.Drawing.Point(474, 111);
			this.cboRecogedorRibbon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboRecogedorRibbon.Name = "cboRecogedorRibbon";
			this.cboRecogedorRibbon.Properties.Appearance.Options.UseTextOptions = true;
			this.cboRecogedorRibbon.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboRecogedorRibbon.Properties.AppearanceDropDown.Options.UseTextOptions = true;
			this.cboRecogedorRibbon.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboRecogedorRibbon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboRecogedorRibbon.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
			this.cboRecogedorRibbon.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboRecogedorRibbon.Size = new System.Drawing.Size(140, 22);
			this.cboRecogedorRibbon.TabIndex = 10;
			// 
			// lblRecogedorRibbon
			// 
			this.lblRecogedorRibbon.Location = new System.Drawing.Point(359, 114);
			this.lblRecogedorRibbon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblRecogedorRibbon.Name = "lblRecogedorRibbon";
			this.lblRecogedorRibbon.Size = new System.Drawing.Size(109, 16);
			this.lblRecogedorRibbon.TabIndex = 35;
			this.lblRecogedorRibbon.Text = "Recogedor Ribbon:";
			// 
			// cboVelocidad
			// 
			this.cboVelocidad.Location = new System.Drawing.Point(474, 154);
			this.cboVelocidad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboVelocidad.Name = "cboVelocidad";
			this.cboVelocidad.Properties.Appearance.Options.UseTextOptions = true;
			this.cboVelocidad.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboVelocidad.Properties.AppearanceDropDown.Options.UseTextOptions = true;
			this.cboVelocidad.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboVelocidad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboVelocidad.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
			this.cboVelocidad.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboVelocidad.Size = new System.Drawing.Size(140, 22);
			this.cboVelocidad.TabIndex = 11;
			// 
			// lblVelocidad
			// 
			this.lblVelocidad.Location = new System.Drawing.Point(359, 158);
			this.lblVelocidad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblVelocidad.Name = "lblVelocidad";
			this.lblVelocidad.Size = new System.Drawing.Size(60, 16);
			this.lblVelocidad.TabIndex = 37;
			this.lblVelocidad.Text = "Velocidad:";
			// 
			// cboCentrarEtiqueta
			// 
			this.cboCentrarEtiqueta.Location = new System.Drawing.Point(474, 197);
			this.cboCentrarEtiqueta.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboCentrarEtiqueta.Name = "cboCentrarEtiqueta";
			this.cboCentrarEtiqueta.Properties.Appearance.Options.UseTextOptions = true;
			this.cboCentrarEtiqueta.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboCentrarEtiqueta.Properties.AppearanceDropDown.Options.UseTextOptions = true;
			this.cboCentrarEtiqueta.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cboCentrarEtiqueta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboCentrarEtiqueta.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
			this.cboCentrarEtiqueta.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboCentrarEtiqueta.Size = new System.Drawing.Size(140, 22);
			this.cboCentrarEtiqueta.TabIndex = 12;
			// 
			// lblCentrarEtiqueta
			// 
			this.lblCentrarEtiqueta.Location = new System.Drawing.Point(359, 201);
			this.lblCentrarEtiqueta.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblCentrarEtiqueta.Name = "lblCentrarEtiqueta";
			this.lblCentrarEtiqueta.Size = new System.Drawing.Size(98, 16);
			this.lblCentrarEtiqueta.TabIndex = 39;
			this.lblCentrarEtiqueta.Text = "Centrar Etiqueta:";
			// 
			// txtContraste
			// 
			this.txtContraste.EditValue = "00";
			this.txtContraste.Location = new System.Drawing.Point(122, 65);
			this.txtContraste.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtContraste.Name = "txtContraste";
			this.txtContraste.Properties.Appearance.Options.UseTextOptions = true;
			this.txtContraste.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.txtContraste.Properties.Mask.EditMask = "\\d?\\d?";
			this.txtContraste.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtContraste.Properties.Mask.ShowPlaceHolders = false;
			this.txtContraste.Size = new System.Drawing.Size(140, 22);
			this.txtContraste.TabIndex = 3;
			// 
			// lblOffsetIzquierda
			// 
			this.lblOffsetIzquierda.Location = new System.Drawing.Point(359, 250);
			this.lblOffsetIzquierda.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblOffsetIzquierda.Name = "lblOffsetIzquierda";
			this.lblOffsetIzquierda.Size = new System.Drawing.Size(96, 16);
			this.lblOffsetIzquierda.TabIndex = 41;
			this.lblOffsetIzquierda.Text = "Offset Izquierda:";
			// 
			// txtOffsetIzquierda
			// 
			this.txtOffsetIzquierda.EditValue = "000";
			this.txtOffsetIzquierda.Location = new System.Drawing.Point(474, 245);
			this.txtOffsetIzquierda.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtOffsetIzquierda.Name = "txtOffsetIzquierda";
			this.txtOffsetIzquierda.Properties.Appearance.Options.UseTextOptions = true;
			this.txtOffsetIzquierda.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.txtOffsetIzquierda.Properties.Mask.EditMask = "\\d?\\d?\\d?";
			this.txtOffsetIzquierda.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtOffsetIzquierda.Properties.Mask.ShowPlaceHolders = false;
			this.txtOffsetIzquierda.Size = new System.Drawing.Size(140, 22);
			this.txtOffsetIzquierda.TabIndex = 42;
			// 
			// txtOffSetDerecha
			// 
			this.txtOffSetDerecha.EditValue = "000";
			this.txtOffSetDerecha.Location = new System.Drawing.Point(122, 292);
			this.txtOffSetDerecha.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtOffSetDerecha.Name = "txtOffSetDerecha";
			this.txtOffSetDerecha.Properties.Appearance.Options.UseTextOptions = true;
			this.txtOffSetDerecha.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.txtOffSetDerecha.Properties.Mask.EditMask = "\\d?\\d?\\d?";
			this.txtOffSetDerecha.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtOffSetDerecha.Properties.Mask.ShowPlaceHolders = false;
			this.txtOffSetDerecha.Size = new System.Drawing.Size(140, 22);
			this.txtOffSetDerecha.TabIndex = 44;
			// 
			// lblOffsetDerecha
			// 
			this.lblOffsetDerecha.Location = new System.Drawing.Point(20, 295);
			this.lblOffsetDerecha.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblOffsetDerecha.Name = "lblOffsetDerecha";
			this.lblOffsetDerecha.Size = new System.Drawing.Size(90, 16);
			this.lblOffsetDerecha.TabIndex = 43;
			this.lblOffsetDerecha.Text = "Offset Derecha:";
			// 
			// txtOffsetArriba
			// 
			this.txtOffsetArriba.EditValue = "000";
			this.txtOffsetArriba.Location = new System.Drawing.Point(474, 289);
			this.txtOffsetArriba.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtOffsetArriba.Name = "txtOffsetArriba";
			this.txtOffsetArriba.Properties.Appearance.Options.UseTextOptions = true;
			this.txtOffsetArriba.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.txtOffsetArriba.Properties.Mask.EditMask = "\\d?\\d?\\d?";
			this.txtOffsetArriba.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtOffsetArriba.Properties.Mask.ShowPlaceHolders = false;
			this.txtOffsetArriba.Size = new System.Drawing.Size(140, 22);
			this.txtOffsetArriba.TabIndex = 46;
			// 
			// lblOffsetArriba
			// 
			this.lblOffsetArriba.Location = new System.Drawing.Point(359, 295);
			this.lblOffsetArriba.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblOffsetArriba.Name = "lblOffsetArriba";
			this.lblOffsetArriba.Size = new System.Drawing.Size(78, 16);
			this.lblOffsetArriba.TabIndex = 45;
			this.lblOffsetArriba.Text = "Offset Arriba:";
			// 
			// txtOffsetAbajo
			// 
			this.txtOffsetAbajo.EditValue = "000";
			this.txtOffsetAbajo.Location = new System.Drawing.Point(122, 336);
			this.txtOffsetAbajo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtOffsetAbajo.Name = "txtOffsetAbajo";
			this.txtOffsetAbajo.Properties.Appearance.Options.UseTextOptions = true;
			this.txtOffsetAbajo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.txtOffsetAbajo.Properties.Mask.EditMask = "\\d?\\d?\\d?";
			this.txtOffsetAbajo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtOffsetAbajo.Properties.Mask.ShowPlaceHolders = false;
			this.txtOffsetAbajo.Size = new System.Drawing.Size(140, 22);
			this.txtOffsetAbajo.TabIndex = 48;
			// 
			// lblOffsetAbajo
			// 
			this.lblOffsetAbajo.Location = new System.Drawing.Point(20, 338);
			this.lblOffsetAbajo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblOffsetAbajo.Name = "lblOffsetAbajo";
			this.lblOffsetAbajo.Size = new System.Drawing.Size(76, 16);
			this.lblOffsetAbajo.TabIndex = 47;
			this.lblOffsetAbajo.Text = "Offset Abajo:";
			// 
			// FrmConfiguracionEtiqueta
			// 
			this.AcceptButton = this.btnAceptar;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(668, 466);
			this.ControlBox = false;
			this.Controls.Add(this.txtOffsetAbajo);
			this.Controls.Add(this.lblOffsetAbajo);
			this.Controls.Add(this.txtOffsetArriba);
			this.Controls.Add(this.lblOffsetArriba);
			this.Controls.Add(this.txtOffSetDerecha);
			this.Controls.Add(this.lblOffsetDerecha);
			this.Controls.Add(this.txtOffsetIzquierda);
			this.Controls.Add(this.lblOffsetIzquierda);
			this.Controls.Add(this.txtContraste);
			this.Controls.Add(this.cboCentrarEtiqueta);
			this.Controls.Add(this.lblCentrarEtiqueta);
			this.Controls.Add(this.cboVelocidad);
			this.Controls.Add(this.lblVelocidad);
			this.Controls.Add(this.cboRecogedorRibbon);
			this.Controls.Add(this.lblRecogedorRibbon);
			this.Controls.Add(this.cboRecogedorPapel);
			this.Controls.Add(this.lblRecogedorPapel);
			this.Controls.Add(this.txtCentradoEtiqueta);
			this.Controls.Add(this.lblCentradoEtiqueta);
			this.Controls.Add(this.txtEncabezamiento);
			this.Controls.Add(this.lblEncabezamiento);
			this.Controls.Add(this.txtDistanciaSalida);
			this.Controls.Add(this.lblDistanciaSalida);
			this.Controls.Add(this.cboModoOpto);
			this.Controls.Add(this.cboModo);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.btnAceptar);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.lblModo);
			this.Controls.Add(this.lblModoOpto);
			this.Controls.Add(this.lblContraste);
			this.Controls.Add(this.txtFrontera);
			this.Controls.Add(this.lblFrontera);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "FrmConfiguracionEtiqueta";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Formato Etiqueta";
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboModo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFrontera.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboModoOpto.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDistanciaSalida.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEncabezamiento.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCentradoEtiqueta.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboRecogedorPapel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboRecogedorRibbon.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboVelocidad.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboCentrarEtiqueta.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContraste.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOffsetIzquierda.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOffSetDerecha.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOffsetArriba.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOffsetAbajo.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
