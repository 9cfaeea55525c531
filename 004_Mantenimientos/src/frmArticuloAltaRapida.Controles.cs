/*
 * Builds the screen: a master grid of articles with two detail views for price tiers and
 * free-quantity tiers, strikes through rows whose Operacion is "B", and lays out the tool panel
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Mantenimientos.Properties;
using GarbeLor.OtherControls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Runtime.ExceptionServices;
using GarbeLor;
using DevExpress.Utils;

namespace Mantenimientos
{
	public partial class frmArticuloAltaRapida : GarbeLor.OtherControls.Form
	{
		/// <summary>
		/// All BeginInit and SuspendLayout calls come before the properties are set, and the
		/// matching EndInit and ResumeLayout calls come after, so each control applies its settings
		/// in one pass.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::DevExpress.XtraGrid.StyleFormatCondition fenceFormatConditionStyle = new global::DevExpress.XtraGrid.StyleFormatCondition();
			global::DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new global::DevExpress.XtraGrid.GridLevelNode();
			global::DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new global::DevExpress.XtraGrid.GridLevelNode();
			global::DevExpress.XtraGrid.StyleFormatCondition fenceFormatConditionStyle2 = new global::DevExpress.XtraGrid.StyleFormatCondition();
			global::DevExpress.XtraGrid.GridGroupSummaryItem gridGroupSummaryItem = new global::DevExpress.XtraGrid.GridGroupSummaryItem();
			global::DevExpress.XtraGrid.StyleFormatCondition fenceFormatConditionStyle3 = new global::DevExpress.XtraGrid.StyleFormatCondition();
			global::DevExpress.Utils.KeyShortcut keyShortcut5 = new global::DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
			global::DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new global::DevExpress.Utils.SerializableAppearanceObject();
			System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Mantenimientos.frmArticuloAltaRapida));
			this.ritTeclaDirecta = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.ritDiasCaducidad = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.rsaOperacion = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Operacion = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.psaOperacion = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Tipo = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.ritComboBox = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.grvRegalosPorSegmentosArticulo = new global::DevExpress.XtraGrid.Views.Grid.GridView();
			this.rsaCantidad = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.ricCalculadora = new global::DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
			this.rsaCantidadRegalada = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.grdDatos = new global::DevExpress.XtraGrid.GridControl();
			this.grvArticulos = new global::DevExpress.XtraGrid.Views.Grid.GridView();
			this.IdArticulo = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.rit6Digitos = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.Descripcion = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.rit20Digitos = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.Tecladirecta = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.DiasCaducidad = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Precio = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Descripcion1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Seccion = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.riCboSeccion = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.IdIva = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.riCboIdIva = new global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.TaraFija = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.ricCalculadoraPeso = new global::DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
			this.FormatoEtiqueta = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.FtoEAN13 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.IVA = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.CodigoSmiley = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.TipoOferta = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.PrecioOferta = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.PrecioCosto = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.TaraPorcentaje = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.EANScanner = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Clase = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.NRP = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Logo = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.AlterarPrecio = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto2 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto3 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto4 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto5 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto6 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto7 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto8 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto9 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto10 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto11 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto12 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto13 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto14 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto15 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto16 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto17 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto18 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto19 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.Texto20 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.TextoG = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.PrecioAnterior = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.FechaModificacionPrecio = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.UsuarioModificacionPrecio = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.grvPreciosPorSegmentosArticulo = new global::DevExpress.XtraGrid.Views.Grid.GridView();
			this.psaCantidad = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.psaPrecio = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.cboIVA = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.risUpdown = new global::DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.pnlHerramientas = new global::System.Windows.Forms.Panel();
			this.gbxAltaArticulo = new global::System.Windows.Forms.GroupBox();
			this.lblArticulos = new global::System.Windows.Forms.Label();
			this.btnAltaArticulo = new global::System.Windows.Forms.Button();
			this.btnBajaArticulo = new global::System.Windows.Forms.Button();
			this.picInfo2 = new global::System.Windows.Forms.PictureBox();
			this.lblInfo2 = new global::System.Windows.Forms.Label();
			this.lblPreciosSegmentos = new global::System.Windows.Forms.Label();
			this.lblInfo1 = new global::System.Windows.Forms.Label();
			this.gbxPreciosSegmentos = new global::System.Windows.Forms.GroupBox();
			this.btnAniadirPrecioSegmento = new global::System.Windows.Forms.Button();
			this.btnBorrarPrecioSegmento = new global::System.Windows.Forms.Button();
			this.gbxRegalosSegmentos = new global::System.Windows.Forms.GroupBox();
			this.btnAniadirRegaloSegmento = new global::System.Windows.Forms.Button();
			this.btnBorrarRegaloSegmento = new global::System.Windows.Forms.Button();
			this.picInfo1 = new global::System.Windows.Forms.PictureBox();
			this.lblModificarPreciosArticulos = new global::System.Windows.Forms.Label();
			this.groupBox8 = new global::System.Windows.Forms.GroupBox();
			this.lblPorcentajePreciosArticulos = new global::System.Windows.Forms.Label();
			this.txtModificarPreciosArticulos = new global::System.Windows.Forms.TextBox();
			this.btnModificarPreciosArticulos = new global::System.Windows.Forms.Button();
			this.lblRegalosSegmentos = new global::System.Windows.Forms.Label();
			this.gbxVista = new global::System.Windows.Forms.GroupBox();
			this.btnContraer = new global::System.Windows.Forms.Button();
			this.btnExpandir = new global::System.Windows.Forms.Button();
			this.btnRestaurar = new global::System.Windows.Forms.Button();
			this.btnMaximizar = new global::System.Windows.Forms.Button();
			this.gbxInforme = new global::System.Windows.Forms.GroupBox();
			this.btnPrevisualizarInforme = new global::System.Windows.Forms.Button();
			this.bCancelar = new global::System.Windows.Forms.Button();
			this.error = new global::DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			((global::System.ComponentModel.ISupportInitialize)(this.ritTeclaDirecta)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ritDiasCaducidad)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ritComboBox)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.grvRegalosPorSegmentosArticulo)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ricCalculadora)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.grvArticulos)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.rit6Digitos)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.rit20Digitos)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.riCboSeccion)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.riCboIdIva)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ricCalculadoraPeso)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.grvPreciosPorSegmentosArticulo)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.cboIVA)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.risUpdown)).BeginInit();
			this.pnlHerramientas.SuspendLayout();
			this.gbxAltaArticulo.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.picInfo2)).BeginInit();
			this.gbxPreciosSegmentos.SuspendLayout();
			this.gbxRegalosSegmentos.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.picInfo1)).BeginInit();
			this.groupBox8.SuspendLayout();
			this.gbxVista.SuspendLayout();
			this.gbxInforme.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			base.SuspendLayout();
			this.ritTeclaDirecta.AutoHeight = false;
			this.ritTeclaDirecta.Mask.EditMask = "-?\\d{0,3}";
			this.ritTeclaDirecta.Mask.MaskType = global::DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.ritTeclaDirecta.MaxLength = 3;
			this.ritTeclaDirecta.Name = "ritTeclaDirecta";
			this.ritTeclaDirecta.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
			this.ritDiasCaducidad.AutoHeight = false;
			this.ritDiasCaducidad.Mask.EditMask = "-?\\d{0,3}";
			this.ritDiasCaducidad.Mask.MaskType = global::DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.ritDiasCaducidad.MaxLength = 3;
			this.ritDiasCaducidad.Name = "ritDiasCaducidad";
			this.ritDiasCaducidad.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
			this.rsaOperacion.Caption = "Operacion";
			this.rsaOperacion.FieldName = "Operacion";
			this.rsaOperacion.Name = "rsaOperacion";
			this.Operacion.Caption = "Operacion";
			this.Operacion.FieldName = "Operacion";
			this.Operacion.Name = "Operacion";
			this.Operacion.OptionsColumn.ShowInCustomizationForm = false;
			this.psaOperacion.Caption = "Operacion";
			this.psaOperacion.FieldName = "Operacion";
			this.psaOperacion.Name = "psaOperacion";
			this.Tipo.Caption = "Tipo";
			this.Tipo.ColumnEdit = this.ritComboBox;
			this.Tipo.FieldName = "IdTipo";
			this.Tipo.Name = "Tipo";
			this.Tipo.UnboundType = global::DevExpress.Data.UnboundColumnType.String;
			this.Tipo.Visible = true;
			this.Tipo.VisibleIndex = 2;
			this.Tipo.Width = 120;
			this.ritComboBox.AutoHeight = false;
			this.ritComboBox.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.ritComboBox.MaxLength = 1;
			this.ritComboBox.Name = "ritComboBox";
			this.ritComboBox.DrawItem += new global::DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.ritComboBox_DrawItem);
			this.ritComboBox.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
			this.grvRegalosPorSegmentosArticulo.Appearance.ColumnFilterButton.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.ColumnFilterButton.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.ColumnFilterButtonActive.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.CustomizationFormHint.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.CustomizationFormHint.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.DetailTip.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.DetailTip.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.Empty.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.Empty.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.EvenRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.EvenRow.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.FilterCloseButton.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.FilterCloseButton.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.FilterPanel.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.FilterPanel.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.FixedLine.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.FixedLine.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.FocusedCell.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.FocusedCell.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.FocusedRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.FocusedRow.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.FooterPanel.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.FooterPanel.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.GroupButton.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.GroupButton.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.GroupFooter.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.GroupFooter.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.GroupPanel.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.GroupPanel.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.GroupRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.GroupRow.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.HeaderPanel.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.HeaderPanel.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.HideSelectionRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.HideSelectionRow.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.HorzLine.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.HorzLine.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.OddRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.OddRow.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.Preview.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.Preview.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.Row.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.Row.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.RowSeparator.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.RowSeparator.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.SelectedRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.SelectedRow.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.TopNewRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.TopNewRow.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.VertLine.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.VertLine.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Appearance.ViewCaption.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvRegalosPorSegmentosArticulo.Appearance.ViewCaption.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.EvenRow.BackColor = global::System.Drawing.Color.FromArgb(235, 235, 255);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.EvenRow.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.EvenRow.Options.UseBackColor = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.EvenRow.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.FilterPanel.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.FilterPanel.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.FooterPanel.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.FooterPanel.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.GroupFooter.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.GroupFooter.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.GroupRow.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.GroupRow.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.HeaderPanel.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.HeaderPanel.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.Lines.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.Lines.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.OddRow.BackColor = global::System.Drawing.Color.FromArgb(195, 205, 255);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.OddRow.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.OddRow.Options.UseBackColor = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.OddRow.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.Preview.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.Preview.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.Row.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvRegalosPorSegmentosArticulo.AppearancePrint.Row.Options.UseFont = true;
			this.grvRegalosPorSegmentosArticulo.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.rsaCantidad,
				this.rsaCantidadRegalada,
				this.rsaOperacion
			});
			this.grvRegalosPorSegmentosArticulo.DetailHeight = 1000;
			fenceFormatConditionStyle.Appearance.Font = new global::System.Drawing.Font("Arial", 9.75f, global::System.Drawing.FontStyle.Strikeout);
			fenceFormatConditionStyle.Appearance.ForeColor = global::System.Drawing.SystemColors.ControlDark;
			fenceFormatConditionStyle.Appearance.Options.HighPriority = true;
			fenceFormatConditionStyle.Appearance.Options.UseFont = true;
			fenceFormatConditionStyle.Appearance.Options.UseForeColor = true;
			fenceFormatConditionStyle.ApplyToRow = true;
			fenceFormatConditionStyle.Column = this.rsaOperacion;
			fenceFormatConditionStyle.Condition = global::DevExpress.XtraGrid.FormatConditionEnum.Equal;
			fenceFormatConditionStyle.Value1 = "B";
			this.grvRegalosPorSegmentosArticulo.FormatConditions.AddRange(new global::DevExpress.XtraGrid.StyleFormatCondition[]
			{
				fenceFormatConditionStyle
			});
			this.grvRegalosPorSegmentosArticulo.GridControl = this.grdDatos;
			this.grvRegalosPorSegmentosArticulo.Name = "grvRegalosPorSegmentosArticulo";
			this.grvRegalosPorSegmentosArticulo.OptionsMenu.EnableColumnMenu = false;
			this.grvRegalosPorSegmentosArticulo.OptionsMenu.EnableGroupPanelMenu = false;
			this.grvRegalosPorSegmentosArticulo.OptionsPrint.AutoWidth = false;
			this.grvRegalosPorSegmentosArticulo.OptionsPrint.EnableAppearanceEvenRow = true;
			this.grvRegalosPorSegmentosArticulo.OptionsPrint.EnableAppearanceOddRow = true;
			this.grvRegalosPorSegmentosArticulo.OptionsPrint.ExpandAllGroups = false;
			this.grvRegalosPorSegmentosArticulo.OptionsPrint.PrintFilterInfo = true;
			this.grvRegalosPorSegmentosArticulo.OptionsPrint.UsePrintStyles = true;
			this.grvRegalosPorSegmentosArticulo.OptionsSelection.MultiSelect = true;
			this.grvRegalosPorSegmentosArticulo.OptionsView.ColumnAutoWidth = false;
			this.grvRegalosPorSegmentosArticulo.OptionsView.RowAutoHeight = true;
			this.grvRegalosPorSegmentosArticulo.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.grvRegalosPorSegmentosArticulo.OptionsView.ShowGroupPanel = false;
			this.grvRegalosPorSegmentosArticulo.CellValueChanged += new global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvSegmentosArticulo_CellValueChanged);
			this.rsaCantidad.Caption = "Cantidad";
			this.rsaCantidad.ColumnEdit = this.ricCalculadora;
			this.rsaCantidad.FieldName = "Cantidad";
			this.rsaCantidad.Name = "rsaCantidad";
			this.rsaCantidad.Visible = true;
			this.rsaCantidad.VisibleIndex = 0;
			this.rsaCantidad.Width = 130;
			this.ricCalculadora.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.ricCalculadora.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.ricCalculadora.Mask.UseMaskAsDisplayFormat = true;
			this.ricCalculadora.Name = "ricCalculadora";
			this.ricCalculadora.Precision = 3;
			this.ricCalculadora.ValidateOnEnterKey = true;
			this.rsaCantidadRegalada.Caption = "Cantidad regalada";
			this.rsaCantidadRegalada.ColumnEdit = this.ricCalculadora;
			this.rsaCantidadRegalada.FieldName = "Precio";
			this.rsaCantidadRegalada.Name = "rsaCantidadRegalada";
			this.rsaCantidadRegalada.Visible = true;
			this.rsaCantidadRegalada.VisibleIndex = 1;
			this.rsaCantidadRegalada.Width = 130;
			this.grdDatos.AllowDrop = true;
			this.grdDatos.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.grdDatos.EmbeddedNavigator.Buttons.First.Visible = false;
			this.grdDatos.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.grdDatos.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.grdDatos.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.grdDatos.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.grdDatos.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.grdDatos.Font = new global::System.Drawing.Font("Verdana", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			gridLevelNode1.LevelTemplate = this.grvPreciosPorSegmentosArticulo;
			gridLevelNode1.RelationName = "Precios por segmentos articulo";
			gridLevelNode3.LevelTemplate = this.grvRegalosPorSegmentosArticulo;
			gridLevelNode3.RelationName = "Regalos por segmentos articulo";
			this.grdDatos.LevelTree.Nodes.AddRange(new global::DevExpress.XtraGrid.GridLevelNode[]
			{
				gridLevelNode1,
				gridLevelNode3
			});
			this.grdDatos.Location = new global::System.Drawing.Point(202, 0);
			this.grdDatos.LookAndFeel.SkinName = "Black";
			this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdDatos.MainView = this.grvArticulos;
			this.grdDatos.Name = "grdDatos";
			this.grdDatos.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.rit6Digitos,
				this.rit20Digitos,
				this.ritTeclaDirecta,
				this.ritDiasCaducidad,
				this.ritComboBox,
				this.riCboSeccion,
				this.riCboIdIva,
				this.ricCalculadora,
				this.ricCalculadoraPeso
			});
			this.grdDatos.ShowOnlyPredefinedDetails = true;
			this.grdDatos.Size = new global::System.Drawing.Size(814, 766);
			this.grdDatos.TabIndex = 14;
			this.grdDatos.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.grvArticulos,
				this.grvPreciosPorSegmentosArticulo,
				this.grvRegalosPorSegmentosArticulo
			});
			this.grdDatos.DragDrop += new global::System.Windows.Forms.DragEventHandler(this.grdDatos_DragDrop);
			this.grdDatos.DragOver += new global::System.Windows.Forms.DragEventHandler(this.grdDatos_DragOver);
			this.grvArticulos.Appearance.ColumnFilterButton.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.ColumnFilterButton.Options.UseFont = true;
			this.grvArticulos.Appearance.ColumnFilterButtonActive.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
			this.grvArticulos.Appearance.CustomizationFormHint.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.CustomizationFormHint.Options.UseFont = true;
			this.grvArticulos.Appearance.DetailTip.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.DetailTip.Options.UseFont = true;
			this.grvArticulos.Appearance.Empty.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.Empty.Options.UseFont = true;
			this.grvArticulos.Appearance.EvenRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.EvenRow.Options.UseFont = true;
			this.grvArticulos.Appearance.FilterCloseButton.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.FilterCloseButton.Options.UseFont = true;
			this.grvArticulos.Appearance.FilterPanel.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.FilterPanel.Options.UseFont = true;
			this.grvArticulos.Appearance.FixedLine.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.FixedLine.Options.UseFont = true;
			this.grvArticulos.Appearance.FocusedCell.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.FocusedCell.Options.UseFont = true;
			this.grvArticulos.Appearance.FocusedRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.FocusedRow.Options.UseFont = true;
			this.grvArticulos.Appearance.FooterPanel.Font = new global::System.Drawing.Font("Arial", 11.25f, global::System.Drawing.FontStyle.Bold | global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, 0);
			this.grvArticulos.Appearance.FooterPanel.Options.UseFont = true;
			this.grvArticulos.Appearance.GroupButton.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.GroupButton.Options.UseFont = true;
			this.grvArticulos.Appearance.GroupFooter.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.GroupFooter.Options.UseFont = true;
			this.grvArticulos.Appearance.GroupPanel.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.GroupPanel.Options.UseFont = true;
			this.grvArticulos.Appearance.GroupRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.GroupRow.Options.UseFont = true;
			this.grvArticulos.Appearance.HeaderPanel.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.HeaderPanel.Options.UseFont = true;
			this.grvArticulos.Appearance.HideSelectionRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.HideSelectionRow.Options.UseFont = true;
			this.grvArticulos.Appearance.HorzLine.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.HorzLine.Options.UseFont = true;
			this.grvArticulos.Appearance.OddRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.OddRow.Options.UseFont = true;
			this.grvArticulos.Appearance.Preview.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.Preview.Options.UseFont = true;
			this.grvArticulos.Appearance.Row.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.Row.Options.UseFont = true;
			this.grvArticulos.Appearance.RowSeparator.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.RowSeparator.Options.UseFont = true;
			this.grvArticulos.Appearance.SelectedRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.SelectedRow.Options.UseFont = true;
			this.grvArticulos.Appearance.TopNewRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.TopNewRow.Options.UseFont = true;
			this.grvArticulos.Appearance.VertLine.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.VertLine.Options.UseFont = true;
			this.grvArticulos.Appearance.ViewCaption.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvArticulos.Appearance.ViewCaption.Options.UseFont = true;
			this.grvArticulos.AppearancePrint.EvenRow.BackColor = global::System.Drawing.Color.AliceBlue;
			this.grvArticulos.AppearancePrint.EvenRow.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvArticulos.AppearancePrint.EvenRow.Options.UseBackColor = true;
			this.grvArticulos.AppearancePrint.EvenRow.Options.UseFont = true;
			this.grvArticulos.AppearancePrint.FilterPanel.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvArticulos.AppearancePrint.FilterPanel.Options.UseFont = true;
			this.grvArticulos.AppearancePrint.FooterPanel.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvArticulos.AppearancePrint.FooterPanel.Options.UseFont = true;
			this.grvArticulos.AppearancePrint.GroupFooter.BackColor = global::System.Drawing.Color.DarkGray;
			this.grvArticulos.AppearancePrint.GroupFooter.BackColor2 = global::System.Drawing.Color.DarkGray;
			this.grvArticulos.AppearancePrint.GroupFooter.BorderColor = global::System.Drawing.Color.DarkGray;
			this.grvArticulos.AppearancePrint.GroupFooter.Font = new global::System.Drawing.Font("Arial", 9f, global::System.Drawing.FontStyle.Bold | global::System.Drawing.FontStyle.Italic);
			this.grvArticulos.AppearancePrint.GroupFooter.Options.UseBackColor = true;
			this.grvArticulos.AppearancePrint.GroupFooter.Options.UseBorderColor = true;
			this.grvArticulos.AppearancePrint.GroupFooter.Options.UseFont = true;
			this.grvArticulos.AppearancePrint.GroupRow.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvArticulos.AppearancePrint.GroupRow.Options.UseFont = true;
			this.grvArticulos.AppearancePrint.HeaderPanel.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvArticulos.AppearancePrint.HeaderPanel.Options.UseFont = true;
			this.grvArticulos.AppearancePrint.Lines.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvArticulos.AppearancePrint.Lines.Options.UseFont = true;
			this.grvArticulos.AppearancePrint.OddRow.BackColor = global::System.Drawing.Color.LightBlue;
			this.grvArticulos.AppearancePrint.OddRow.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvArticulos.AppearancePrint.OddRow.Options.UseBackColor = true;
			this.grvArticulos.AppearancePrint.OddRow.Options.UseFont = true;
			this.grvArticulos.AppearancePrint.Preview.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvArticulos.AppearancePrint.Preview.Options.UseFont = true;
			this.grvArticulos.AppearancePrint.Row.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvArticulos.AppearancePrint.Row.Options.UseFont = true;
			this.grvArticulos.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.IdArticulo,
				this.Descripcion,
				this.Tipo,
				this.Tecladirecta,
				this.DiasCaducidad,
				this.Precio,
				this.Operacion,
				this.Descripcion1,
				this.Seccion,
				this.IdIva,
				this.TaraFija,
				this.FormatoEtiqueta,
				this.FtoEAN13,
				this.IVA,
				this.CodigoSmiley,
				this.TipoOferta,
				this.PrecioOferta,
				this.PrecioCosto,
				this.TaraPorcentaje,
				this.EANScanner,
				this.Clase,
				this.NRP,
				this.Logo,
				this.AlterarPrecio,
				this.Texto1,
				this.Texto2,
				this.Texto3,
				this.Texto4,
				this.Texto5,
				this.Texto6,
				this.Texto7,
				this.Texto8,
				this.Texto9,
				this.Texto10,
				this.Texto11,
				this.Texto12,
				this.Texto13,
				this.Texto14,
				this.Texto15,
				this.Texto16,
				this.Texto17,
				this.Texto18,
				this.Texto19,
				this.Texto20,
				this.TextoG,
				this.PrecioAnterior,
				this.FechaModificacionPrecio,
				this.UsuarioModificacionPrecio
			});
			this.grvArticulos.DetailHeight = 1000;
			fenceFormatConditionStyle2.Appearance.Font = new global::System.Drawing.Font("Arial", 9.75f, global::System.Drawing.FontStyle.Strikeout);
			fenceFormatConditionStyle2.Appearance.ForeColor = global::System.Drawing.Color.Gray;
			fenceFormatConditionStyle2.Appearance.Options.HighPriority = true;
			fenceFormatConditionStyle2.Appearance.Options.UseFont = true;
			fenceFormatConditionStyle2.Appearance.Options.UseForeColor = true;
			fenceFormatConditionStyle2.ApplyToRow = true;
			fenceFormatConditionStyle2.Column = this.Operacion;
			fenceFormatConditionStyle2.Condition = global::DevExpress.XtraGrid.FormatConditionEnum.Equal;
			fenceFormatConditionStyle2.Value1 = "B";
			this.grvArticulos.FormatConditions.AddRange(new global::DevExpress.XtraGrid.StyleFormatCondition[]
			{
				fenceFormatConditionStyle2
			});
			this.grvArticulos.GroupFooterShowMode = global::DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			gridGroupSummaryItem.FieldName = "IdArticulo";
			gridGroupSummaryItem.ShowInGroupColumnFooter = this.IdArticulo;
			gridGroupSummaryItem.SummaryType = global::DevExpress.Data.SummaryItemType.Count;
			this.grvArticulos.GroupSummary.AddRange(new global::DevExpress.XtraGrid.GridSummaryItem[]
			{
				gridGroupSummaryItem
			});
			this.grvArticulos.Name = "grvArticulos";
			this.grvArticulos.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.grvArticulos.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			this.grvArticulos.OptionsDetail.SmartDetailExpandButtonMode = global::DevExpress.XtraGrid.Views.Grid.DetailExpandButtonMode.CheckAllDetails;
			this.grvArticulos.OptionsFilter.AllowFilterEditor = false;
			this.grvArticulos.OptionsPrint.EnableAppearanceEvenRow = true;
			this.grvArticulos.OptionsPrint.EnableAppearanceOddRow = true;
			this.grvArticulos.OptionsPrint.ExpandAllDetails = true;
			this.grvArticulos.OptionsPrint.PrintDetails = true;
			this.grvArticulos.OptionsPrint.PrintFilterInfo = true;
			this.grvArticulos.OptionsPrint.UsePrintStyles = true;
			this.grvArticulos.OptionsSelection.MultiSelect = true;
			this.grvArticulos.OptionsView.ShowFooter = true;
			this.grvArticulos.CustomDrawCell += new global::DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvArticulos_CustomDrawCell);
			this.grvArticulos.RowCellStyle += new global::DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grvArticulos_RowCellStyle);
			this.grvArticulos.RowStyle += new global::DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvArticulos_RowStyle);
			this.grvArticulos.CustomRowCellEdit += new global::DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grvArticulos_CustomRowCellEdit);
			this.grvArticulos.CustomRowCellEditForEditing += new global::DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grvArticulos_CustomRowCellEditForEditing);
			this.grvArticulos.FocusedRowChanged += new global::DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvArticulos_FocusedRowChanged);
			this.grvArticulos.CellValueChanged += new global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grv_CellValueChanged);
			this.grvArticulos.CellValueChanging += new global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvArticulos_CellValueChanging);
			this.grvArticulos.CustomColumnDisplayText += new global::DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvArticulos_CustomColumnDisplayText);
			this.grvArticulos.ValidatingEditor += new global::DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.grvArticulos_ValidatingEditor);
			this.IdArticulo.Caption = "Id. Articulo";
			this.IdArticulo.ColumnEdit = this.rit6Digitos;
			this.IdArticulo.FieldName = "IdArticulo";
			this.IdArticulo.Name = "IdArticulo";
			this.IdArticulo.OptionsFilter.ShowEmptyDateFilter = true;
			this.IdArticulo.SummaryItem.DisplayFormat = "{0}";
			this.IdArticulo.SummaryItem.SummaryType = global::DevExpress.Data.SummaryItemType.Count;
			this.IdArticulo.Visible = true;
			this.IdArticulo.VisibleIndex = 0;
			this.IdArticulo.Width = 94;
			this.rit6Digitos.AutoHeight = false;
			this.rit6Digitos.Mask.EditMask = "######";
			this.rit6Digitos.Mask.MaskType = global::DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.rit6Digitos.MaxLength = 6;
			this.rit6Digitos.Name = "rit6Digitos";
			this.rit6Digitos.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
			this.Descripcion.Caption = "Descripcion";
			this.Descripcion.ColumnEdit = this.rit20Digitos;
			this.Descripcion.DisplayFormat.FormatString = "c";
			this.Descripcion.DisplayFormat.FormatType = FormatType.Numeric;
			this.Descripcion.FieldName = "Descripcion";
			this.Descripcion.Name = "Descripcion";
			this.Descripcion.Visible = true;
			this.Descripcion.VisibleIndex = 1;
			this.Descripcion.Width = 335;
			this.rit20Digitos.AutoHeight = false;
			this.rit20Digitos.MaxLength = 36;
			this.rit20Digitos.Name = "rit20Digitos";
			this.rit20Digitos.EditValueChanging += new global::DevExpress.XtraEditors.Controls.ChangingEventHandler(this.rit20Digitos_EditValueChanging);
			this.Tecladirecta.Caption = "Tecla directa";
			this.Tecladirecta.ColumnEdit = this.ritTeclaDirecta;
			this.Tecladirecta.FieldName = "TeclaDirecta";
			this.Tecladirecta.Name = "Tecladirecta";
			this.Tecladirecta.Visible = true;
			this.Tecladirecta.VisibleIndex = 3;
			this.Tecladirecta.Width = 94;
			this.DiasCaducidad.Caption = "Días de caducidad";
			this.DiasCaducidad.ColumnEdit = this.ritDiasCaducidad;
			this.DiasCaducidad.FieldName = "DiasCaducidad";
			this.DiasCaducidad.Name = "DiasCaducidad";
			this.DiasCaducidad.Visible = true;
			this.DiasCaducidad.VisibleIndex = 4;
			this.DiasCaducidad.Width = 100;
			this.Precio.Caption = "Precio";
			this.Precio.ColumnEdit = this.ricCalculadora;
			this.Precio.FieldName = "PrecioConIVA";
			this.Precio.Name = "Precio";
			this.Precio.Visible = true;
			this.Precio.VisibleIndex = 5;
			this.Precio.Width = 150;
			this.Descripcion1.Caption = "Descripción 1";
			this.Descripcion1.FieldName = "Descripcion1";
			this.Descripcion1.Name = "Descripcion1";
			this.Descripcion1.OptionsColumn.ShowInCustomizationForm = false;
			this.Seccion.Caption = "Sección";
			this.Seccion.ColumnEdit = this.riCboSeccion;
			this.Seccion.FieldName = "IdSeccion";
			this.Seccion.Name = "Seccion";
			this.Seccion.Visible = true;
			this.Seccion.VisibleIndex = 6;
			this.riCboSeccion.AutoHeight = false;
			this.riCboSeccion.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.riCboSeccion.Name = "riCboSeccion";
			this.riCboSeccion.DrawItem += new global::DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCboSeccion_DrawItem);
			this.riCboSeccion.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
			this.IdIva.Caption = "Id IVA";
			this.IdIva.ColumnEdit = this.riCboIdIva;
			this.IdIva.FieldName = "IdIVA";
			this.IdIva.Name = "IdIva";
			this.IdIva.Visible = true;
			this.IdIva.VisibleIndex = 7;
			this.riCboIdIva.AutoHeight = true;
			this.riCboIdIva.Columns.Add(new global::DevExpress.XtraEditors.Controls.LookUpColumnInfo("PorcentajeIVA"));
			this.riCboIdIva.ShowHeader = false;
			this.riCboIdIva.ShowFooter = false;
			this.riCboIdIva.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.riCboIdIva.Name = "riCboIdIva";
			this.riCboIdIva.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
			this.TaraFija.Caption = "Tara fija";
			this.TaraFija.ColumnEdit = this.ricCalculadoraPeso;
			this.TaraFija.FieldName = "TaraFija";
			this.TaraFija.Name = "TaraFija";
			this.TaraFija.Visible = true;
			this.TaraFija.VisibleIndex = 8;
			this.ricCalculadoraPeso.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.ricCalculadoraPeso.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.ricCalculadoraPeso.Mask.UseMaskAsDisplayFormat = true;
			this.ricCalculadoraPeso.Name = "ricCalculadoraPeso";
			this.ricCalculadoraPeso.Precision = 3;
			this.ricCalculadoraPeso.ValidateOnEnterKey = true;
			this.FormatoEtiqueta.Caption = "Formato Etiqueta";
			this.FormatoEtiqueta.FieldName = "FormatoEtiquetaSerieL";
			this.FormatoEtiqueta.Name = "FormatoEtiqueta";
			this.FormatoEtiqueta.OptionsColumn.ShowInCustomizationForm = false;
			this.FtoEAN13.Caption = "Fto. EAN 13";
			this.FtoEAN13.FieldName = "IdCodBarras";
			this.FtoEAN13.Name = "FtoEAN13";
			this.FtoEAN13.OptionsColumn.ShowInCustomizationForm = false;
			this.IVA.Caption = "IVA";
			this.IVA.FieldName = "IdIVA";
			this.IVA.Name = "IVA";
			this.IVA.OptionsColumn.ShowInCustomizationForm = false;
			this.CodigoSmiley.Caption = "Codigo smiley";
			this.CodigoSmiley.FieldName = "CodSmiley";
			this.CodigoSmiley.Name = "CodigoSmiley";
			this.CodigoSmiley.OptionsColumn.ShowInCustomizationForm = false;
			this.TipoOferta.Caption = "Tipo Oferta";
			this.TipoOferta.FieldName = "TipoOferta";
			this.TipoOferta.Name = "TipoOferta";
			this.TipoOferta.OptionsColumn.ShowInCustomizationForm = false;
			this.PrecioOferta.Caption = "Precio oferta";
			this.PrecioOferta.FieldName = "PrecioOferta";
			this.PrecioOferta.Name = "PrecioOferta";
			this.PrecioOferta.OptionsColumn.ShowInCustomizationForm = false;
			this.PrecioCosto.Caption = "Precio costo";
			this.PrecioCosto.FieldName = "PrecioEstandar";
			this.PrecioCosto.Name = "PrecioCosto";
			this.PrecioCosto.OptionsColumn.ShowInCustomizationForm = false;
			this.TaraPorcentaje.Caption = "Tara porcentaje";
			this.TaraPorcentaje.FieldName = "TaraPorcentual";
			this.TaraPorcentaje.Name = "TaraPorcentaje";
			this.TaraPorcentaje.OptionsColumn.ShowInCustomizationForm = false;
			this.EANScanner.Caption = "EAN Scanner";
			this.EANScanner.FieldName = "EANScanner";
			this.EANScanner.Name = "EANScanner";
			this.EANScanner.OptionsColumn.ShowInCustomizationForm = false;
			this.Clase.Caption = "Clase";
			this.Clase.FieldName = "IdClase";
			this.Clase.Name = "Clase";
			this.Clase.OptionsColumn.ShowInCustomizationForm = false;
			this.NRP.Caption = "N.R.P.";
			this.NRP.FieldName = "IdElemAsociado";
			this.NRP.Name = "NRP";
			this.NRP.OptionsColumn.ShowInCustomizationForm = false;
			this.Logo.Caption = "Logo";
			this.Logo.FieldName = "IdLogo";
			this.Logo.Name = "Logo";
			this.Logo.OptionsColumn.ShowInCustomizationForm = false;
			this.AlterarPrecio.Caption = "Alterar precio";
			this.AlterarPrecio.FieldName = "ModificaPV";
			this.AlterarPrecio.Name = "AlterarPrecio";
			this.AlterarPrecio.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto1.Caption = "Texto1";
			this.Texto1.FieldName = "Texto1";
			this.Texto1.Name = "Texto1";
			this.Texto1.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto2.Caption = "Texto2";
			this.Texto2.FieldName = "Texto2";
			this.Texto2.Name = "Texto2";
			this.Texto2.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto3.Caption = "Texto3";
			this.Texto3.FieldName = "Texto3";
			this.Texto3.Name = "Texto3";
			this.Texto3.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto4.Caption = "Texto4";
			this.Texto4.FieldName = "Texto4";
			this.Texto4.Name = "Texto4";
			this.Texto4.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto5.Caption = "Texto5";
			this.Texto5.FieldName = "Texto5";
			this.Texto5.Name = "Texto5";
			this.Texto5.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto6.Caption = "Texto6";
			this.Texto6.FieldName = "Texto6";
			this.Texto6.Name = "Texto6";
			this.Texto6.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto7.Caption = "Texto7";
			this.Texto7.FieldName = "Texto7";
			this.Texto7.Name = "Texto7";
			this.Texto7.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto8.Caption = "Texto8";
			this.Texto8.FieldName = "Texto8";
			this.Texto8.Name = "Texto8";
			this.Texto8.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto9.Caption = "Texto9";
			this.Texto9.FieldName = "Texto9";
			this.Texto9.Name = "Texto9";
			this.Texto9.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto10.Caption = "Texto10";
			this.Texto10.FieldName = "Texto10";
			this.Texto10.Name = "Texto10";
			this.Texto10.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto11.Caption = "Texto11";
			this.Texto11.FieldName = "Texto11";
			this.Texto11.Name = "Texto11";
			this.Texto11.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto12.Caption = "Texto12";
			this.Texto12.FieldName = "Texto12";
			this.Texto12.Name = "Texto12";
			this.Texto12.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto13.Caption = "Texto13";
			this.Texto13.FieldName = "Texto13";
			this.Texto13.Name = "Texto13";
			this.Texto13.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto14.Caption = "Texto14";
			this.Texto14.FieldName = "Texto14";
			this.Texto14.Name = "Texto14";
			this.Texto14.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto15.Caption = "Texto15";
			this.Texto15.FieldName = "Texto15";
			this.Texto15.Name = "Texto15";
			this.Texto15.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto16.Caption = "Texto16";
			this.Texto16.FieldName = "Texto16";
			this.Texto16.Name = "Texto16";
			this.Texto16.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto17.Caption = "Texto17";
			this.Texto17.FieldName = "Texto17";
			this.Texto17.Name = "Texto17";
			this.Texto17.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto18.Caption = "Texto18";
			this.Texto18.FieldName = "Texto18";
			this.Texto18.Name = "Texto18";
			this.Texto18.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto19.Caption = "Texto19";
			this.Texto19.FieldName = "Texto19";
			this.Texto19.Name = "Texto19";
			this.Texto19.OptionsColumn.ShowInCustomizationForm = false;
			this.Texto20.Caption = "Texto20";
			this.Texto20.FieldName = "Texto20";
			this.Texto20.Name = "Texto20";
			this.Texto20.OptionsColumn.ShowInCustomizationForm = false;
			this.TextoG.Caption = "Texto G";
			this.TextoG.FieldName = "TextoLibre";
			this.TextoG.Name = "TextoG";
			this.TextoG.OptionsColumn.ShowInCustomizationForm = false;
			this.PrecioAnterior.Caption = "Precio anterior";
			this.PrecioAnterior.FieldName = "PrecioAnterior";
			this.PrecioAnterior.Name = "PrecioAnterior";
			this.PrecioAnterior.OptionsColumn.AllowEdit = false;
			this.FechaModificacionPrecio.Caption = "Fecha modificacion precio";
			this.FechaModificacionPrecio.DisplayFormat.FormatString = "d";
			this.FechaModificacionPrecio.DisplayFormat.FormatType = FormatType.DateTime;
			this.FechaModificacionPrecio.FieldName = "FechaModificacionPrecio";
			this.FechaModificacionPrecio.Name = "FechaModificacionPrecio";
			this.FechaModificacionPrecio.OptionsColumn.AllowEdit = false;
			this.UsuarioModificacionPrecio.Caption = "Usuario modificacion precio";
			this.UsuarioModificacionPrecio.FieldName = "UsuarioModificacionPrecio";
			this.UsuarioModificacionPrecio.Name = "UsuarioModificacionPrecio";
			this.UsuarioModificacionPrecio.OptionsColumn.AllowEdit = false;
			this.grvPreciosPorSegmentosArticulo.Appearance.ColumnFilterButton.Font = new global::System.Drawing.Font("Arial", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.grvPreciosPorSegmentosArticulo.Appearance.ColumnFilterButton.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.ColumnFilterButtonActive.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.CustomizationFormHint.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.CustomizationFormHint.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.DetailTip.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.DetailTip.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.Empty.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.Empty.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.EvenRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.EvenRow.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.FilterCloseButton.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.FilterCloseButton.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.FilterPanel.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.FilterPanel.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.FixedLine.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.FixedLine.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.FocusedCell.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.FocusedCell.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.FocusedRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.FocusedRow.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.FooterPanel.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.FooterPanel.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.GroupButton.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.GroupButton.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.GroupFooter.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.GroupFooter.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.GroupPanel.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.GroupPanel.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.GroupRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.GroupRow.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.HeaderPanel.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.HeaderPanel.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.HideSelectionRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.HideSelectionRow.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.HorzLine.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.HorzLine.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.OddRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.OddRow.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.Preview.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.Preview.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.Row.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.Row.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.RowSeparator.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.RowSeparator.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.SelectedRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.SelectedRow.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.TopNewRow.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.TopNewRow.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.VertLine.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.VertLine.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Appearance.ViewCaption.Font = new global::System.Drawing.Font("Arial", 9.75f);
			this.grvPreciosPorSegmentosArticulo.Appearance.ViewCaption.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.EvenRow.BackColor = global::System.Drawing.Color.FromArgb(255, 238, 252);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.EvenRow.Font = new global::System.Drawing.Font("Arial", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 178);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.EvenRow.Options.UseBackColor = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.EvenRow.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.FilterPanel.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.FilterPanel.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.FooterPanel.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.FooterPanel.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.GroupFooter.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.GroupFooter.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.GroupRow.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.GroupRow.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.HeaderPanel.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.HeaderPanel.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.Lines.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.Lines.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.OddRow.BackColor = global::System.Drawing.Color.FromArgb(249, 205, 247);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.OddRow.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.OddRow.Options.UseBackColor = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.OddRow.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.Preview.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.Preview.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.Row.Font = new global::System.Drawing.Font("Arial", 9f);
			this.grvPreciosPorSegmentosArticulo.AppearancePrint.Row.Options.UseFont = true;
			this.grvPreciosPorSegmentosArticulo.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.psaCantidad,
				this.psaPrecio,
				this.psaOperacion
			});
			this.grvPreciosPorSegmentosArticulo.DetailHeight = 1000;
			fenceFormatConditionStyle3.Appearance.Font = new global::System.Drawing.Font("Arial", 9.75f, global::System.Drawing.FontStyle.Strikeout);
			fenceFormatConditionStyle3.Appearance.ForeColor = global::System.Drawing.SystemColors.ControlDark;
			fenceFormatConditionStyle3.Appearance.Options.HighPriority = true;
			fenceFormatConditionStyle3.Appearance.Options.UseFont = true;
			fenceFormatConditionStyle3.Appearance.Options.UseForeColor = true;
			fenceFormatConditionStyle3.ApplyToRow = true;
			fenceFormatConditionStyle3.Column = this.psaOperacion;
			fenceFormatConditionStyle3.Condition = global::DevExpress.XtraGrid.FormatConditionEnum.Equal;
			fenceFormatConditionStyle3.Value1 = "B";
			this.grvPreciosPorSegmentosArticulo.FormatConditions.AddRange(new global::DevExpress.XtraGrid.StyleFormatCondition[]
			{
				fenceFormatConditionStyle3
			});
			this.grvPreciosPorSegmentosArticulo.GridControl = this.grdDatos;
			this.grvPreciosPorSegmentosArticulo.Name = "grvPreciosPorSegmentosArticulo";
			this.grvPreciosPorSegmentosArticulo.OptionsMenu.EnableColumnMenu = false;
			this.grvPreciosPorSegmentosArticulo.OptionsMenu.EnableGroupPanelMenu = false;
			this.grvPreciosPorSegmentosArticulo.OptionsPrint.AutoWidth = false;
			this.grvPreciosPorSegmentosArticulo.OptionsPrint.EnableAppearanceEvenRow = true;
			this.grvPreciosPorSegmentosArticulo.OptionsPrint.EnableAppearanceOddRow = true;
			this.grvPreciosPorSegmentosArticulo.OptionsPrint.ExpandAllGroups = false;
			this.grvPreciosPorSegmentosArticulo.OptionsPrint.PrintFilterInfo = true;
			this.grvPreciosPorSegmentosArticulo.OptionsPrint.UsePrintStyles = true;
			this.grvPreciosPorSegmentosArticulo.OptionsSelection.MultiSelect = true;
			this.grvPreciosPorSegmentosArticulo.OptionsView.ColumnAutoWidth = false;
			this.grvPreciosPorSegmentosArticulo.OptionsView.RowAutoHeight = true;
			this.grvPreciosPorSegmentosArticulo.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.grvPreciosPorSegmentosArticulo.OptionsView.ShowGroupPanel = false;
			this.grvPreciosPorSegmentosArticulo.CellValueChanged += new global::DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvSegmentosArticulo_CellValueChanged);
			this.psaCantidad.Caption = "Cantidad";
			this.psaCantidad.ColumnEdit = this.ricCalculadora;
			this.psaCantidad.FieldName = "Cantidad";
			this.psaCantidad.Name = "psaCantidad";
			this.psaCantidad.Visible = true;
			this.psaCantidad.VisibleIndex = 0;
			this.psaCantidad.Width = 130;
			this.psaPrecio.Caption = "Precio";
			this.psaPrecio.ColumnEdit = this.ricCalculadora;
			this.psaPrecio.FieldName = "Precio";
			this.psaPrecio.Name = "psaPrecio";
			this.psaPrecio.Visible = true;
			this.psaPrecio.VisibleIndex = 1;
			this.psaPrecio.Width = 130;
			this.cboIVA.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.cboIVA.AutoComplete = false;
			this.cboIVA.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.cboIVA.ImmediatePopup = true;
			this.cboIVA.Name = "cboIVA";
			this.cboIVA.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboIVA.ValidateOnEnterKey = true;
			this.risUpdown.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.risUpdown.AutoHeight = false;
			this.risUpdown.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Up, string.Empty, -1, true, true, false, global::DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, keyShortcut5, serializableAppearanceObject5, string.Empty, null, null, false)
			});
			this.risUpdown.Name = "risUpdown";
			this.risUpdown.ValidateOnEnterKey = true;
			this.pnlHerramientas.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
			this.pnlHerramientas.BackColor = global::System.Drawing.Color.LightGray;
			this.pnlHerramientas.Controls.Add(this.gbxAltaArticulo);
			this.pnlHerramientas.Controls.Add(this.picInfo2);
			this.pnlHerramientas.Controls.Add(this.lblInfo2);
			this.pnlHerramientas.Controls.Add(this.lblPreciosSegmentos);
			this.pnlHerramientas.Controls.Add(this.lblInfo1);
			this.pnlHerramientas.Controls.Add(this.gbxPreciosSegmentos);
			this.pnlHerramientas.Controls.Add(this.gbxRegalosSegmentos);
			this.pnlHerramientas.Controls.Add(this.picInfo1);
			this.pnlHerramientas.Controls.Add(this.lblModificarPreciosArticulos);
			this.pnlHerramientas.Controls.Add(this.groupBox8);
			this.pnlHerramientas.Controls.Add(this.lblRegalosSegmentos);
			this.pnlHerramientas.Controls.Add(this.gbxVista);
			this.pnlHerramientas.Controls.Add(this.gbxInforme);
			this.pnlHerramientas.Font = new global::System.Drawing.Font("Tahoma", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.pnlHerramientas.Location = new global::System.Drawing.Point(0, 0);
			this.pnlHerramientas.Name = "pnlHerramientas";
			this.pnlHerramientas.Size = new global::System.Drawing.Size(202, 721);
			this.pnlHerramientas.TabIndex = 1;
			this.gbxAltaArticulo.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
			this.gbxAltaArticulo.Controls.Add(this.lblArticulos);
			this.gbxAltaArticulo.Controls.Add(this.btnAltaArticulo);
			this.gbxAltaArticulo.Controls.Add(this.btnBajaArticulo);
			this.gbxAltaArticulo.Font = new global::System.Drawing.Font("Tahoma", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.gbxAltaArticulo.Location = new global::System.Drawing.Point(7, 22);
			this.gbxAltaArticulo.Name = "gbxAltaArticulo";
			this.gbxAltaArticulo.Size = new global::System.Drawing.Size(189, 127);
			this.gbxAltaArticulo.TabIndex = 0;
			this.gbxAltaArticulo.TabStop = false;
			this.lblArticulos.Font = new global::System.Drawing.Font("Tahoma", 14.25f, global::System.Drawing.FontStyle.Bold | global::System.Drawing.FontStyle.Underline, global::System.Drawing.GraphicsUnit.Point, 0);
			this.lblArticulos.ForeColor = global::System.Drawing.Color.RoyalBlue;
			this.lblArticulos.Location = new global::System.Drawing.Point(14, 11);
			this.lblArticulos.Name = "lblArticulos";
			this.lblArticulos.Size = new global::System.Drawing.Size(168, 33);
			this.lblArticulos.TabIndex = 39;
			this.lblArticulos.Text = "Artículos";
			this.lblArticulos.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			this.btnAltaArticulo.Image = global::Mantenimientos.Properties.Resources.row_add_after;
			this.btnAltaArticulo.Location = new global::System.Drawing.Point(10, 55);
			this.btnAltaArticulo.Name = "btnAltaArticulo";
			this.btnAltaArticulo.Size = new global::System.Drawing.Size(70, 63);
			this.btnAltaArticulo.TabIndex = 1;
			this.btnAltaArticulo.UseVisualStyleBackColor = true;
			this.btnAltaArticulo.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.btnAltaArticulo_MouseMove);
			this.btnAltaArticulo.Click += new global::System.EventHandler(this.btnAltaArticulo_Click);
			this.btnBajaArticulo.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
			this.btnBajaArticulo.Font = new global::System.Drawing.Font("Tahoma", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.btnBajaArticulo.Image = global::Mantenimientos.Properties.Resources.row_delete;
			this.btnBajaArticulo.Location = new global::System.Drawing.Point(112, 55);
			this.btnBajaArticulo.Name = "btnBajaArticulo";
			this.btnBajaArticulo.Size = new global::System.Drawing.Size(70, 63);
			this.btnBajaArticulo.TabIndex = 2;
			this.btnBajaArticulo.UseVisualStyleBackColor = true;
			this.btnBajaArticulo.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.btnBajaArticulo_MouseMove);
			this.btnBajaArticulo.Click += new global::System.EventHandler(this.btnBajaArticulo_Click);
			this.picInfo2.Image = global::Mantenimientos.Properties.Resources.information;
			this.picInfo2.Location = new global::System.Drawing.Point(17, 444);
			this.picInfo2.Name = "picInfo2";
			this.picInfo2.Size = new global::System.Drawing.Size(24, 24);
			this.picInfo2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picInfo2.TabIndex = 37;
			this.picInfo2.TabStop = false;
			this.lblInfo2.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblInfo2.Location = new global::System.Drawing.Point(44, 438);
			this.lblInfo2.Name = "lblInfo2";
			this.lblInfo2.Size = new global::System.Drawing.Size(147, 42);
			this.lblInfo2.TabIndex = 35;
			this.lblInfo2.Text = "La tecla F4 ayuda a rellenar la celda.";
			this.lblPreciosSegmentos.AutoSize = true;
			this.lblPreciosSegmentos.Location = new global::System.Drawing.Point(13, 515);
			this.lblPreciosSegmentos.Name = "lblPreciosSegmentos";
			this.lblPreciosSegmentos.Size = new global::System.Drawing.Size(138, 16);
			this.lblPreciosSegmentos.TabIndex = 27;
			this.lblPreciosSegmentos.Text = "Precios por segmentos";
			this.lblPreciosSegmentos.Visible = false;
			this.lblInfo1.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblInfo1.Location = new global::System.Drawing.Point(44, 391);
			this.lblInfo1.Name = "lblInfo1";
			this.lblInfo1.Size = new global::System.Drawing.Size(147, 38);
			this.lblInfo1.TabIndex = 34;
			this.lblInfo1.Text = "La tecla tabulador cambia de celda.";
			this.gbxPreciosSegmentos.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.gbxPreciosSegmentos.Controls.Add(this.btnAniadirPrecioSegmento);
			this.gbxPreciosSegmentos.Controls.Add(this.btnBorrarPrecioSegmento);
			this.gbxPreciosSegmentos.Location = new global::System.Drawing.Point(9, 515);
			this.gbxPreciosSegmentos.Name = "gbxPreciosSegmentos";
			this.gbxPreciosSegmentos.Size = new global::System.Drawing.Size(189, 63);
			this.gbxPreciosSegmentos.TabIndex = 7;
			this.gbxPreciosSegmentos.TabStop = false;
			this.gbxPreciosSegmentos.Visible = false;
			this.btnAniadirPrecioSegmento.Image = global::Mantenimientos.Properties.Resources.navigate_plus;
			this.btnAniadirPrecioSegmento.Location = new global::System.Drawing.Point(7, 21);
			this.btnAniadirPrecioSegmento.Name = "btnAniadirPrecioSegmento";
			this.btnAniadirPrecioSegmento.Size = new global::System.Drawing.Size(70, 37);
			this.btnAniadirPrecioSegmento.TabIndex = 7;
			this.btnAniadirPrecioSegmento.UseVisualStyleBackColor = true;
			this.btnAniadirPrecioSegmento.Click += new global::System.EventHandler(this.btnAniadirPrecioSegmento_Click);
			this.btnBorrarPrecioSegmento.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
			this.btnBorrarPrecioSegmento.Image = global::Mantenimientos.Properties.Resources.navigate_minus;
			this.btnBorrarPrecioSegmento.Location = new global::System.Drawing.Point(112, 21);
			this.btnBorrarPrecioSegmento.Name = "btnBorrarPrecioSegmento";
			this.btnBorrarPrecioSegmento.Size = new global::System.Drawing.Size(70, 37);
			this.btnBorrarPrecioSegmento.TabIndex = 8;
			this.btnBorrarPrecioSegmento.UseVisualStyleBackColor = true;
			this.btnBorrarPrecioSegmento.Click += new global::System.EventHandler(this.btnBorrarPrecioSegmento_Click);
			this.gbxRegalosSegmentos.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.gbxRegalosSegmentos.Controls.Add(this.btnAniadirRegaloSegmento);
			this.gbxRegalosSegmentos.Controls.Add(this.btnBorrarRegaloSegmento);
			this.gbxRegalosSegmentos.Location = new global::System.Drawing.Point(9, 578);
			this.gbxRegalosSegmentos.Name = "gbxRegalosSegmentos";
			this.gbxRegalosSegmentos.Size = new global::System.Drawing.Size(189, 63);
			this.gbxRegalosSegmentos.TabIndex = 9;
			this.gbxRegalosSegmentos.TabStop = false;
			this.gbxRegalosSegmentos.Visible = false;
			this.btnAniadirRegaloSegmento.Image = global::Mantenimientos.Properties.Resources.navigate_plus;
			this.btnAniadirRegaloSegmento.Location = new global::System.Drawing.Point(7, 21);
			this.btnAniadirRegaloSegmento.Name = "btnAniadirRegaloSegmento";
			this.btnAniadirRegaloSegmento.Size = new global::System.Drawing.Size(70, 37);
			this.btnAniadirRegaloSegmento.TabIndex = 9;
			this.btnAniadirRegaloSegmento.UseVisualStyleBackColor = true;
			this.btnAniadirRegaloSegmento.Click += new global::System.EventHandler(this.btnAniadirRegaloSegmento_Click);
			this.btnBorrarRegaloSegmento.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
			this.btnBorrarRegaloSegmento.Image = global::Mantenimientos.Properties.Resources.navigate_minus;
			this.btnBorrarRegaloSegmento.Location = new global::System.Drawing.Point(112, 21);
			this.btnBorrarRegaloSegmento.Name = "btnBorrarRegaloSegmento";
			this.btnBorrarRegaloSegmento.Size = new global::System.Drawing.Size(70, 37);
			this.btnBorrarRegaloSegmento.TabIndex = 10;
			this.btnBorrarRegaloSegmento.UseVisualStyleBackColor = true;
			this.btnBorrarRegaloSegmento.Click += new global::System.EventHandler(this.btnBorrarRegaloSegmento_Click);
			this.picInfo1.Image = global::Mantenimientos.Properties.Resources.information;
			this.picInfo1.Location = new global::System.Drawing.Point(17, 396);
			this.picInfo1.Name = "picInfo1";
			this.picInfo1.Size = new global::System.Drawing.Size(24, 24);
			this.picInfo1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picInfo1.TabIndex = 36;
			this.picInfo1.TabStop = false;
			this.lblModificarPreciosArticulos.AutoSize = true;
			this.lblModificarPreciosArticulos.Location = new global::System.Drawing.Point(13, 656);
			this.lblModificarPreciosArticulos.Name = "lblModificarPreciosArticulos";
			this.lblModificarPreciosArticulos.Size = new global::System.Drawing.Size(157, 16);
			this.lblModificarPreciosArticulos.TabIndex = 31;
			this.lblModificarPreciosArticulos.Text = "Modificar precios artículos";
			this.lblModificarPreciosArticulos.Visible = false;
			this.groupBox8.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.groupBox8.Controls.Add(this.lblPorcentajePreciosArticulos);
			this.groupBox8.Controls.Add(this.txtModificarPreciosArticulos);
			this.groupBox8.Controls.Add(this.btnModificarPreciosArticulos);
			this.groupBox8.Location = new global::System.Drawing.Point(9, 656);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new global::System.Drawing.Size(189, 54);
			this.groupBox8.TabIndex = 11;
			this.groupBox8.TabStop = false;
			this.groupBox8.Visible = false;
			this.lblPorcentajePreciosArticulos.AutoSize = true;
			this.lblPorcentajePreciosArticulos.Location = new global::System.Drawing.Point(111, 25);
			this.lblPorcentajePreciosArticulos.Name = "lblPorcentajePreciosArticulos";
			this.lblPorcentajePreciosArticulos.Size = new global::System.Drawing.Size(20, 16);
			this.lblPorcentajePreciosArticulos.TabIndex = 34;
			this.lblPorcentajePreciosArticulos.Text = "%";
			this.txtModificarPreciosArticulos.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.txtModificarPreciosArticulos.Location = new global::System.Drawing.Point(7, 22);
			this.txtModificarPreciosArticulos.Name = "txtModificarPreciosArticulos";
			this.txtModificarPreciosArticulos.Size = new global::System.Drawing.Size(103, 23);
			this.txtModificarPreciosArticulos.TabIndex = 11;
			this.txtModificarPreciosArticulos.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			this.btnModificarPreciosArticulos.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
			this.btnModificarPreciosArticulos.Image = global::Mantenimientos.Properties.Resources.view_next;
			this.btnModificarPreciosArticulos.Location = new global::System.Drawing.Point(137, 22);
			this.btnModificarPreciosArticulos.Name = "btnModificarPreciosArticulos";
			this.btnModificarPreciosArticulos.Size = new global::System.Drawing.Size(46, 23);
			this.btnModificarPreciosArticulos.TabIndex = 12;
			this.btnModificarPreciosArticulos.UseVisualStyleBackColor = true;
			this.btnModificarPreciosArticulos.Click += new global::System.EventHandler(this.btnModificarPreciosArticulos_Click);
			this.lblRegalosSegmentos.AutoSize = true;
			this.lblRegalosSegmentos.Location = new global::System.Drawing.Point(13, 578);
			this.lblRegalosSegmentos.Name = "lblRegalosSegmentos";
			this.lblRegalosSegmentos.Size = new global::System.Drawing.Size(142, 16);
			this.lblRegalosSegmentos.TabIndex = 28;
			this.lblRegalosSegmentos.Text = "Regalos por segmentos";
			this.lblRegalosSegmentos.Visible = false;
			this.gbxVista.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.gbxVista.Controls.Add(this.btnContraer);
			this.gbxVista.Controls.Add(this.btnExpandir);
			this.gbxVista.Controls.Add(this.btnRestaurar);
			this.gbxVista.Controls.Add(this.btnMaximizar);
			this.gbxVista.Location = new global::System.Drawing.Point(8, 169);
			this.gbxVista.Name = "gbxVista";
			this.gbxVista.Size = new global::System.Drawing.Size(189, 106);
			this.gbxVista.TabIndex = 2;
			this.gbxVista.TabStop = false;
			this.gbxVista.Text = "Vista";
			this.btnContraer.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
			this.btnContraer.Image = global::Mantenimientos.Properties.Resources.text_align_justified;
			this.btnContraer.Location = new global::System.Drawing.Point(9, 64);
			this.btnContraer.Name = "btnContraer";
			this.btnContraer.Size = new global::System.Drawing.Size(70, 37);
			this.btnContraer.TabIndex = 5;
			this.btnContraer.UseVisualStyleBackColor = true;
			this.btnContraer.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.btnContraer_MouseMove);
			this.btnContraer.Click += new global::System.EventHandler(this.btnContraer_Click);
			this.btnExpandir.Image = global::Mantenimientos.Properties.Resources.text_tree;
			this.btnExpandir.Location = new global::System.Drawing.Point(9, 22);
			this.btnExpandir.Name = "btnExpandir";
			this.btnExpandir.Size = new global::System.Drawing.Size(70, 37);
			this.btnExpandir.TabIndex = 3;
			this.btnExpandir.UseVisualStyleBackColor = true;
			this.btnExpandir.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.btnExpandir_MouseMove);
			this.btnExpandir.Click += new global::System.EventHandler(this.btnExpandir_Click);
			this.btnRestaurar.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
			this.btnRestaurar.Image = global::Mantenimientos.Properties.Resources.windows1;
			this.btnRestaurar.Location = new global::System.Drawing.Point(111, 64);
			this.btnRestaurar.Name = "btnRestaurar";
			this.btnRestaurar.Size = new global::System.Drawing.Size(70, 37);
			this.btnRestaurar.TabIndex = 5;
			this.btnRestaurar.UseVisualStyleBackColor = true;
			this.btnRestaurar.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.btnRestaurar_MouseMove);
			this.btnRestaurar.Click += new global::System.EventHandler(this.btnRestaurar_Click);
			this.btnMaximizar.Image = global::Mantenimientos.Properties.Resources.window;
			this.btnMaximizar.Location = new global::System.Drawing.Point(111, 21);
			this.btnMaximizar.Name = "btnMaximizar";
			this.btnMaximizar.Size = new global::System.Drawing.Size(70, 37);
			this.btnMaximizar.TabIndex = 4;
			this.btnMaximizar.UseVisualStyleBackColor = true;
			this.btnMaximizar.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.btnMaximizar_MouseMove);
			this.btnMaximizar.Click += new global::System.EventHandler(this.btnMaximizar_Click);
			this.gbxInforme.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.gbxInforme.Controls.Add(this.btnPrevisualizarInforme);
			this.gbxInforme.Location = new global::System.Drawing.Point(3, 293);
			this.gbxInforme.Name = "gbxInforme";
			this.gbxInforme.Size = new global::System.Drawing.Size(189, 63);
			this.gbxInforme.TabIndex = 6;
			this.gbxInforme.TabStop = false;
			this.gbxInforme.Text = "Impresión";
			this.btnPrevisualizarInforme.Image = global::Mantenimientos.Properties.Resources.printer_view1;
			this.btnPrevisualizarInforme.Location = new global::System.Drawing.Point(14, 21);
			this.btnPrevisualizarInforme.Name = "btnPrevisualizarInforme";
			this.btnPrevisualizarInforme.Size = new global::System.Drawing.Size(70, 37);
			this.btnPrevisualizarInforme.TabIndex = 6;
			this.btnPrevisualizarInforme.UseVisualStyleBackColor = true;
			this.btnPrevisualizarInforme.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.btnPrevisualizarInforme_MouseMove);
			this.btnPrevisualizarInforme.Click += new global::System.EventHandler(this.btnPrevisualizarInforme_Click);
			this.bCancelar.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
			this.bCancelar.BackgroundImage = global::Mantenimientos.Properties.Resources.RojoTecla80x40;
			this.bCancelar.BackgroundImageLayout = ImageLayout.Stretch;
			this.bCancelar.FlatStyle = FlatStyle.Flat;
			this.bCancelar.Font = new global::System.Drawing.Font("Arial", 20.25f, global::System.Drawing.FontStyle.Bold);
			this.bCancelar.Image = (global::System.Drawing.Image)resources.GetObject("bCancelar.Image");
			this.bCancelar.ImeMode = ImeMode.NoControl;
			this.bCancelar.Location = new global::System.Drawing.Point(-1, 727);
			this.bCancelar.Name = "bCancelar";
			this.bCancelar.Size = new global::System.Drawing.Size(203, 40);
			this.bCancelar.TabIndex = 13;
			this.bCancelar.Tag = "F";
			this.bCancelar.UseVisualStyleBackColor = true;
			this.bCancelar.Click += new global::System.EventHandler(this.btnSalir_Click);
			this.error.ContainerControl = this;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.LightGray;
			base.ClientSize = new global::System.Drawing.Size(1022, 766);
			base.ControlBox = false;
			base.Controls.Add(this.grdDatos);
			base.Controls.Add(this.pnlHerramientas);
			base.Controls.Add(this.bCancelar);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "frmArticuloAltaRapida";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.WindowState = FormWindowState.Maximized;
			this.Shown += new global::System.EventHandler(this.FrmTarifasPorArticulo_Shown);
			this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.Frm_FormClosed);
			((global::System.ComponentModel.ISupportInitialize)(this.ritTeclaDirecta)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ritDiasCaducidad)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ritComboBox)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.grvRegalosPorSegmentosArticulo)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ricCalculadora)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.grvArticulos)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.rit6Digitos)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.rit20Digitos)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.riCboSeccion)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.riCboIdIva)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ricCalculadoraPeso)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.grvPreciosPorSegmentosArticulo)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.cboIVA)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.risUpdown)).EndInit();
			this.pnlHerramientas.ResumeLayout(false);
			this.pnlHerramientas.PerformLayout();
			this.gbxAltaArticulo.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.picInfo2)).EndInit();
			this.gbxPreciosSegmentos.ResumeLayout(false);
			this.gbxRegalosSegmentos.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.picInfo1)).EndInit();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.gbxVista.ResumeLayout(false);
			this.gbxInforme.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
