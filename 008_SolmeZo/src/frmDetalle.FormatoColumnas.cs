/*
 * Sets up the grvDatos grid of frmDetalle for the table whose name is held in tabla. It first
 * hides every column and turns off editing, then a switch on tabla shows a chosen set of columns
 * in a fixed order. The same switch attaches editors, masks or a tooltip and hides toolbar buttons
 * that do not apply to that table. After the switch it applies settings shared by every table:
 * bookkeeping columns are kept out of the customization form, TimeStamp gets a culture-based date
 * and time format, and column widths are adjusted. A saved layout file, if one exists, is restored
 * last, and then AniadirEventosColumnaCheck runs.
 */
namespace SolmeZo
{
	partial class frmDetalle
	{
    /// <summary>
    /// Columns are looked up by field name throughout, so the grid must already hold the columns of
    /// the bound table, and every name used by the chosen case must be among them. The method is
    /// virtual, so a derived form can replace the whole per-table layout.
    /// </summary>
    public virtual void FormatearColumnas()
    {
      int i;
      // Starts from a blank state: every column is hidden, so only the columns a case turns back
      // on are shown.
      for (i = 0; i < this.grvDatos.Columns.Count; i++)
      {
        // Hiding comes before the table check so that every table, including the temporary offers
        // table, starts with nothing visible.
        this.grvDatos.Columns[i].Visible = false;
        if (tabla != "dat_ofertas_temporales")
        {
          // Outside the temporary offers table, every column becomes read-only and rows cannot be
          // resized. For the offers table only the first column is locked and the others keep
          // their editing state, which lets its cells be edited in the grid.
          this.grvDatos.Columns[i].OptionsColumn.AllowEdit = false;
          this.grvDatos.OptionsCustomization.AllowRowSizing = false;
        }
        else
          this.grvDatos.Columns[0].OptionsColumn.AllowEdit = false;
      }
      // Default that fits the visible columns to the grid width; the sys_seg_usuario block near
      // the end turns it off again.
      this.grvDatos.OptionsView.ColumnAutoWidth = true;

      // A tabla value that matches no case leaves every column hidden, and only the shared
      // settings after the switch apply to it.
      switch (tabla)
      {
        case "dat_articulo":
          this.grvDatos.Columns["IdArticulo"].Visible = true;
          this.grvDatos.Columns["Descripcion"].Visible = true;
          this.grvDatos.Columns["TeclaDirecta"].Visible = true;
          this.grvDatos.Columns["IdTipo"].Visible = true;
          this.grvDatos.Columns["PrecioConIVA"].Visible = true;
          // Prices use a calculator editor whose mask comes from the shared price-with-VAT mask.
          // UseMaskAsDisplayFormat makes cells that are not being edited show the same format.
          DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit rip = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
          rip.Mask.EditMask = GarbeLor.FuncionesGenerales.GetMascara(GarbeLor.FuncionesGenerales.TipoMascara.PrecioConIVA);
          rip.Mask.UseMaskAsDisplayFormat = true;
          this.grvDatos.Columns["PrecioConIVA"].ColumnEdit = rip;
          this.grvDatos.Columns["IdSeccion"].Visible = true;
          // Visible indexes 0 to 5 fix the left-to-right order of the six shown columns, whatever
          // their order in the data source.
          this.grvDatos.Columns["IdArticulo"].VisibleIndex = 0;
          this.grvDatos.Columns["Descripcion"].VisibleIndex = 1;
          this.grvDatos.Columns["TeclaDirecta"].VisibleIndex = 2;
          this.grvDatos.Columns["IdTipo"].VisibleIndex = 3;
          this.grvDatos.Columns["PrecioConIVA"].VisibleIndex = 4;
          this.grvDatos.Columns["IdSeccion"].VisibleIndex = 5;
          // Caps the two short columns so that auto width gives the spare room to the other
          // columns.
          this.grvDatos.Columns["TeclaDirecta"].MaxWidth = 100;
          this.grvDatos.Columns["PrecioConIVA"].MaxWidth = 100;
          // Date and time of the last price change, shown as the culture's short date, a space and
          // its short time. Under en-US this gives a pattern such as "M/d/yyyy h:mm tt".
          this.grvDatos.Columns["FechaModificacionPrecio"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
          this.grvDatos.Columns["FechaModificacionPrecio"].DisplayFormat.FormatString =  System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
          // These hidden columns are also removed from the customization form, so the user cannot
          // show them again from the grid.
          this.grvDatos.Columns["DiaSemanaOferta"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["IdFamilia"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["IdSubFamilia"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["FechaCaducidadActivada"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["FechaEnvasadoActivada"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["FechaExtraActivada"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["FechaCongelacionActivada"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["LogoPantalla"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["ModificadoEAN"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["ModificadoTextoG"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["ModificadoTextos"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["ModificadoNutricionales"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["FechaEnvasado"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["DiasEnvasado"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["HorasEnvasado"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["IdEtiqueta"].OptionsColumn.ShowInCustomizationForm = false;
          break;
        case "dat_vendedor":
          this.grvDatos.Columns["IdVendedor"].Visible = true;
          this.grvDatos.Columns["Nombre"].Visible = true;
          this.grvDatos.Columns["MemoriaSerieL"].Visible = true;
          this.grvDatos.Columns["IdGrupo"].Visible = true;
          this.grvDatos.Columns["IdVendedor"].VisibleIndex = 0;
          this.grvDatos.Columns["Nombre"].VisibleIndex = 1;
          this.grvDatos.Columns["MemoriaSerieL"].VisibleIndex = 2;
          this.grvDatos.Columns["IdGrupo"].VisibleIndex = 3;
          // The photo column stays hidden and cannot be picked from the customization form.
          this.grvDatos.Columns["Foto"].OptionsColumn.ShowInCustomizationForm = false;
          break;
        case "dat_configuracion":
          this.grvDatos.Columns["IdConfiguracion"].Visible = true;
          this.grvDatos.Columns["NombreConfiguracion"].Visible = true;
          this.grvDatos.Columns["IdModeloBalanza"].Visible = true;
          this.grvDatos.Columns["IdConfiguracion"].VisibleIndex = 0;
          this.grvDatos.Columns["NombreConfiguracion"].VisibleIndex = 1;
          this.grvDatos.Columns["IdModeloBalanza"].VisibleIndex = 2;
          break;
        case "dat_publicidad_alfanumerica":
          this.grvDatos.Columns["IdPublicidad"].Visible = true;
          this.grvDatos.Columns["NombrePublicidad"].Visible = true;
          this.grvDatos.Columns["IdPublicidad"].VisibleIndex = 0;
          this.grvDatos.Columns["NombrePublicidad"].VisibleIndex = 1;
          break;
        case "dat_publicidad_grafica":
          this.grvDatos.Columns["IdNumeroPantalla"].Visible = true;
          this.grvDatos.Columns["NombrePublicidad"].Visible = true;
          this.grvDatos.Columns["IdNumeroPantalla"].VisibleIndex = 0;
          this.grvDatos.Columns["NombrePublicidad"].VisibleIndex = 1;
          break;
        case "dat_seccion":
          this.grvDatos.Columns["IdSeccion"].Visible = true;
          this.grvDatos.Columns["NombreSeccion"].Visible = true;
          this.grvDatos.Columns["IdLogo"].Visible = true;
          this.grvDatos.Columns["IdSeccion"].VisibleIndex = 0;
          this.grvDatos.Columns["NombreSeccion"].VisibleIndex = 1;
          this.grvDatos.Columns["IdLogo"].VisibleIndex = 2;
          break;
        case "dat_datadicional":
          this.grvDatos.Columns["IdDatAdicional"].Visible = true;
          this.grvDatos.Columns["ValorDatAdicional"].Visible = true;
          this.grvDatos.Columns["IdDatAdicional"].VisibleIndex = 0;
          this.grvDatos.Columns["ValorDatAdicional"].VisibleIndex = 1;
          // GroupIndex 0 groups the rows by IdDatAdicional, so values are listed under each
          // additional-data identifier.
          this.grvDatos.Columns["IdDatAdicional"].GroupIndex = 0;
          break;
        case "dat_clase":
          this.grvDatos.Columns["IdClase"].Visible = true;
          this.grvDatos.Columns["NombreClase"].Visible = true;
          this.grvDatos.Columns["IdClase"].VisibleIndex = 0;
          this.grvDatos.Columns["NombreClase"].VisibleIndex = 1;
          break;
        case "dat_elem_asociado":
          this.grvDatos.Columns["Activo"].Visible = true;
          // With auto width on, these small widths act as proportions: the check and identifier
          // columns stay narrow next to the name columns.
          this.grvDatos.Columns["Activo"].Width = 20;
          this.grvDatos.Columns["IdElemAsociado"].Visible = true;
          this.grvDatos.Columns["IdElemAsociado"].Width = 30;
          this.grvDatos.Columns["NombreElemAsociado"].Visible = true;
          this.grvDatos.Columns["NombreClase"].Visible = true;
          this.grvDatos.Columns["Activo"].VisibleIndex = 0;
          this.grvDatos.Columns["IdElemAsociado"].VisibleIndex = 1;
          this.grvDatos.Columns["NombreElemAsociado"].VisibleIndex = 2;
          this.grvDatos.Columns["NombreClase"].VisibleIndex = 3;
          this.grvDatos.Columns["IdClase"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Activo1"].OptionsColumn.ShowInCustomizationForm = false;
          // The ESTADO column is created only if the grid does not have one yet, so calling
          // FormatearColumnas again does not add a second status column.
          if (this.grvDatos.Columns.ColumnByFieldName("ESTADO") == null)
          {
            // ESTADO is not a field of the data source. It is an unbound integer column, so the
            // grid expects its values from outside the bound rows, and the user cannot edit it.
            DevExpress.XtraGrid.Columns.GridColumn estado = new DevExpress.XtraGrid.Columns.GridColumn();
            estado.Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLEstado");
            estado.FieldName = "ESTADO";
            estado.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            estado.VisibleIndex = 0;
            estado.OptionsColumn.AllowEdit = false;
            //tratamiento de estado para los elementos que no estan en la fdb pero existen en la bal
            DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox estadoRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            estadoRepositoryItemImageComboBox.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(0, 0));
            estadoRepositoryItemImageComboBox.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(1, 1));
            estadoRepositoryItemImageComboBox.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(2, 2));
            System.Windows.Forms.ImageList estadoImageList = new System.Windows.Forms.ImageList();
            // Index 0 is the error icon and index 1 the warning icon. Index 2 is a blank 16x16
            // bitmap, so status 2 shows no visible icon but keeps the cell's layout.
            estadoImageList.Images.Add(global::SolmeZo.Properties.Resources.error);
            estadoImageList.Images.Add(global::SolmeZo.Properties.Resources.warning);
            // The bitmap is cleared to transparent through a Graphics object that the using block
            // disposes. The bitmap itself is kept, because the image list holds it.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(16, 16);
            using (System.Drawing.Graphics stringMeasureGraphics = System.Drawing.Graphics.FromImage(bitmap))
            {
              stringMeasureGraphics.Clear(System.Drawing.Color.Transparent);
            }
            estadoImageList.Images.Add(bitmap);
            // The combo box takes its glyphs from this list, centred in the cell.
            estadoRepositoryItemImageComboBox.LargeImages = estadoImageList;
            estadoRepositoryItemImageComboBox.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            estado.ColumnEdit = estadoRepositoryItemImageComboBox;
            
            // The tooltip controller is added to the form's components, so it is disposed with the
            // form. The GetActiveObjectInfo handler provides the tooltip text shown over grid
            // cells, and the controller is attached to the whole grid control.
            DevExpress.Utils.ToolTipController toolTipEstado = new DevExpress.Utils.ToolTipController(this.components);
            toolTipEstado.Rounded = true;
            toolTipEstado.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(toolTipEstado_GetActiveObjectInfo);
            this.grdDatos.ToolTipController = toolTipEstado;

            // Inserted at position 0 of the column collection. After this, Columns[0] in the
            // shared width setting below refers to this status column.
            this.grvDatos.Columns.Insert(0, estado);
          }
          break;
        case "dat_receta":
          this.grvDatos.Columns["IdReceta"].Visible = true;
          this.grvDatos.Columns["TextoTitulo"].Visible = true;
          this.grvDatos.Columns["IdReceta"].VisibleIndex = 0;
          this.grvDatos.Columns["TextoTitulo"].VisibleIndex = 1;
          // Title, line and logo layout settings of the recipe stay hidden and cannot be picked
          // from the customization form.
          this.grvDatos.Columns["ModoTitulo"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["FuenteTitulo"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["MagnificacionTitulo"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["ModoLineas"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["FuenteLineas"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["MagnificacionLineas"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["ModoLogo"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["IdLogo"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["RotacionLogo"].OptionsColumn.ShowInCustomizationForm = false;
          break;
        case "dat_iva":
          this.grvDatos.Columns["IdIVA"].Visible = true;
          this.grvDatos.Columns["PorcentajeIVA"].Visible = true;
          this.grvDatos.Columns["IdIVA"].VisibleIndex = 0;
          this.grvDatos.Columns["PorcentajeIVA"].VisibleIndex = 1;
          break;
        case "dat_divisas":
          this.grvDatos.Columns["IdDivisa"].Visible = true;
          this.grvDatos.Columns["Nombre"].Visible = true;
          this.grvDatos.Columns["Simbolo"].Visible = true;
          this.grvDatos.Columns["Cambio"].Visible = true;
          // Shows the active-currency flag next to its exchange rate.
          this.grvDatos.Columns["DivisaActiva"].Visible = true;
          this.grvDatos.Columns["IdDivisa"].VisibleIndex = 0;
          this.grvDatos.Columns["Nombre"].VisibleIndex = 1;
          this.grvDatos.Columns["Simbolo"].VisibleIndex = 2;
          this.grvDatos.Columns["Cambio"].VisibleIndex = 3;
          this.grvDatos.Columns["DivisaActiva"].VisibleIndex = 4;
          break;
        case "dat_taras":
          this.grvDatos.Columns["IdTara"].Visible = true;
          this.grvDatos.Columns["Tara"].Visible = true;
          this.grvDatos.Columns["IdTara"].VisibleIndex = 0;
          this.grvDatos.Columns["Tara"].VisibleIndex = 1;
          break;
        case "dat_puntos_fidelidad":
          this.grvDatos.Columns["IdPuntosFidelidad"].Visible = true;
          this.grvDatos.Columns["PuntosFidelidad"].Visible = true;
          this.grvDatos.Columns["TextoPuntosFidelidad"].Visible = true;
          this.grvDatos.Columns["IdPuntosFidelidad"].VisibleIndex = 0;
          this.grvDatos.Columns["PuntosFidelidad"].VisibleIndex = 1;
          this.grvDatos.Columns["TextoPuntosFidelidad"].VisibleIndex = 2;
          break;
        case "dat_grupo_cabeceras":
          this.grvDatos.Columns["IdGrupo"].Visible = true;
          this.grvDatos.Columns["Descripcion"].Visible = true;
          this.grvDatos.Columns["IdGrupo"].VisibleIndex = 0;
          this.grvDatos.Columns["Descripcion"].VisibleIndex = 1;
          break;
        case "dat_cod_barras":
          this.grvDatos.Columns["IdCodBarras"].Visible = true;
          this.grvDatos.Columns["NombreCodBarras"].Visible = true;
          this.grvDatos.Columns["Plantilla"].Visible = true;
          this.grvDatos.Columns["IdFormatosBarras"].Visible = true;
          this.grvDatos.Columns["IdCodBarras"].VisibleIndex = 0;
          this.grvDatos.Columns["NombreCodBarras"].VisibleIndex = 1;
          this.grvDatos.Columns["Plantilla"].VisibleIndex = 2;
          this.grvDatos.Columns["IdFormatosBarras"].VisibleIndex = 3;
          this.grvDatos.Columns["TratamientoNegativos"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["UsarEAN"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["AEnviar"].OptionsColumn.ShowInCustomizationForm = false;
          break;
        case "dat_estado":
          // No visible indexes are set here, so the order of the two columns is left to the grid.
          this.grvDatos.Columns["IdEstado"].Visible = true;
          this.grvDatos.Columns["NombreEstado"].Visible = true;
          break;
        case "dat_grupo_articulos":
          this.grvDatos.Columns["IdGrupo"].Visible = true;
          this.grvDatos.Columns["NombreGrupo"].Visible = true;
          break;
        case "dat_grupo_vendedores":
          this.grvDatos.Columns["IdGrupo"].Visible = true;
          this.grvDatos.Columns["NombreGrupo"].Visible = true;
          break;
        case "dat_grupo_publicidad_grafica":
          this.grvDatos.Columns["IdGrupo"].Visible = true;
          this.grvDatos.Columns["NombreGrupo"].Visible = true;
          break;
        case "dat_tabla_teclas_vendedor":
          this.grvDatos.Columns["IdTabla"].Visible = true;
          this.grvDatos.Columns["NombreTabla"].Visible = true;
          this.grvDatos.Columns["IdTabla"].VisibleIndex = 0;
          this.grvDatos.Columns["NombreTabla"].VisibleIndex = 1;
          break;
        case "dat_teclado_tradicional":
          this.grvDatos.Columns["IdTeclado"].Visible = true;
          this.grvDatos.Columns["NombreTeclado"].Visible = true;
          break;
        case "dat_macro":
          this.grvDatos.Columns["IdMacro"].Visible = true;
          this.grvDatos.Columns["NombreMacro"].Visible = true;
          // Visible indexes start at 1 here rather than 0; the two columns are still the only
          // visible ones.
          this.grvDatos.Columns["IdMacro"].VisibleIndex = 1;
          this.grvDatos.Columns["NombreMacro"].VisibleIndex = 2;
          // Key, key combination and password columns of a macro stay hidden and cannot be picked
          // from the customization form.
          this.grvDatos.Columns["Tecla"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Combinacion"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Password"].OptionsColumn.ShowInCustomizationForm = false;
          break;
        case "dat_grupo_macros":
          this.grvDatos.Columns["IdGrupo"].Visible = true;
          this.grvDatos.Columns["NombreGrupo"].Visible = true;
          this.grvDatos.Columns["IdGrupo"].VisibleIndex = 0;
          this.grvDatos.Columns["NombreGrupo"].VisibleIndex = 1;
          break;
        case "dat_publicidad_grafica_simple":
          this.grvDatos.Columns["IdPublicidad"].Visible = true;
          this.grvDatos.Columns["NombrePublicidad"].Visible = true;
          this.grvDatos.Columns["IdPublicidad"].VisibleIndex = 1;
          this.grvDatos.Columns["NombrePublicidad"].VisibleIndex = 2;
          // The scene text fields, five scenes of three texts each, are all kept out of the
          // customization form; only the identifier and name are shown.
          this.grvDatos.Columns["Escena1Texto1"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena1Texto2"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena1Texto3"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena2Texto1"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena2Texto2"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena2Texto3"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena3Texto1"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena3Texto2"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena3Texto3"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena4Texto1"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena4Texto2"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena4Texto3"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena5Texto1"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena5Texto2"].OptionsColumn.ShowInCustomizationForm = false;
          this.grvDatos.Columns["Escena5Texto3"].OptionsColumn.ShowInCustomizationForm = false;
          break;
        case "dat_nutricionales_preguntas":
          // hay limite de preguntas, por eso no existen nueva pregunta, editar ni borrar
          this.grvDatos.Columns["IdPregunta"].Visible = true;
          // The question number is read-only and given a fixed light background so it looks
          // different from the editable question text.
          this.grvDatos.Columns["IdPregunta"].OptionsColumn.AllowEdit = false;
          this.grvDatos.Columns["IdPregunta"].VisibleIndex = 0;
          this.grvDatos.Columns["IdPregunta"].AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
          this.grvDatos.Columns["IdPregunta"].AppearanceCell.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 192); ;
          this.grvDatos.Columns["Pregunta"].Visible = true;
          // Re-enables editing that the first loop switched off, so questions are changed directly
          // in their cells.
          this.grvDatos.Columns["Pregunta"].OptionsColumn.AllowEdit = true;
          this.grvDatos.Columns["Pregunta"].VisibleIndex = 1;
          // With a fixed set of questions, the buttons to create, modify and delete are hidden,
          // together with the expand and collapse buttons.
          btnNuevo.Visible = false;
          btnModificar.Visible = false;
          btnBorrar.Visible = false;
          btnContraer.Visible = false;
          btnExpandir.Visible = false;
          // A plain text editor that limits typed question text to 40 characters.
          DevExpress.XtraEditors.Repository.RepositoryItemTextEdit MaskboxPregunta = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          MaskboxPregunta.MaxLength = 40;
          this.grvDatos.Columns["Pregunta"].ColumnEdit = MaskboxPregunta;
          this.grvDatos.Columns["IdPregunta"].MaxWidth = 100;
          break;
        case "dat_numero_ticket":
          this.grvDatos.Columns["IdNumTicket"].Visible = true;
          this.grvDatos.Columns["NombreNumTicket"].Visible = true;
          this.grvDatos.Columns["NumeroFinDia"].Visible = true;
          this.grvDatos.Columns["NumeroTicket"].Visible = true;
          this.grvDatos.Columns["IdNumTicket"].VisibleIndex = 0;
          this.grvDatos.Columns["NombreNumTicket"].VisibleIndex = 1;
          this.grvDatos.Columns["NumeroFinDia"].VisibleIndex = 2;
          this.grvDatos.Columns["NumeroTicket"].VisibleIndex = 3;
          break;
        case "dat_cliente":
          this.grvDatos.Columns["Activo"].Visible = true;
          this.grvDatos.Columns["Activo"].Width = 20;
          this.grvDatos.Columns["IdCliente"].Visible = true;
          this.grvDatos.Columns["IdCliente"].Width = 30;
          this.grvDatos.Columns["Nombre"].Visible = true;
          this.grvDatos.Columns["NombreLargo"].Visible = true;
          this.grvDatos.Columns["TimeStamp"].Visible = true;
          this.grvDatos.Columns["Activo"].VisibleIndex = 0;
          this.grvDatos.Columns["IdCliente"].VisibleIndex = 1;
          this.grvDatos.Columns["Nombre"].VisibleIndex = 2;
          this.grvDatos.Columns["NombreLargo"].VisibleIndex = 3;
          this.grvDatos.Columns["TimeStamp"].VisibleIndex = 4;
          break;
        case "dat_txtextendido":
          this.grvDatos.Columns["IdTextoExtendido"].Visible = true;
          this.grvDatos.Columns["NombreTexto"].Visible = true;
          this.grvDatos.Columns["TextoExtendido"].Visible = true;
          this.grvDatos.Columns["IdTextoExtendido"].VisibleIndex = 0;
          this.grvDatos.Columns["NombreTexto"].VisibleIndex = 1;
          this.grvDatos.Columns["TextoExtendido"].VisibleIndex = 2;
          //Traducciones Nombres Columnas
          this.grvDatos.Columns["IdTextoExtendido"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_txtextendido_IdTxtExtendido");
          this.grvDatos.Columns["NombreTexto"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("nombre");
          this.grvDatos.Columns["TextoExtendido"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_txtextendido_TxtExtendido");
          break;
        case "dat_ofertas_temporales":
          this.grvDatos.Columns["IdOfertaTemporal"].Visible = true;
          // Each width has two values depending on FormularioDetalle; the larger value is used
          // when it is true.
          if (FormularioDetalle == true)
          {
            this.grvDatos.Columns["IdOfertaTemporal"].Width = 30;
          }
          else
          {
            this.grvDatos.Columns["IdOfertaTemporal"].Width = 20;
          }
          // The offer identifier stays read-only. Because of the first loop's exception for this
          // table, the other offer columns remain editable.
          this.grvDatos.Columns["IdOfertaTemporal"].OptionsColumn.AllowEdit = false;

          this.grvDatos.Columns["IdOfertaTemporal"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_ofertas_temporales_IdOferta");
          // Limits a typed offer name to 50 characters.
          DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemMaskBoxNombreOfertaTemporal = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          repositoryItemMaskBoxNombreOfertaTemporal.MaxLength = 50;
          this.grvDatos.Columns["NombreOfertaTemporal"].Visible = true;
          if (FormularioDetalle == true)
          {
            this.grvDatos.Columns["NombreOfertaTemporal"].Width = 90;
          }
          else
          {
            this.grvDatos.Columns["NombreOfertaTemporal"].Width = 50;
          }
          this.grvDatos.Columns["NombreOfertaTemporal"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_ofertas_temporales_IdNombre");
          this.grvDatos.Columns["NombreOfertaTemporal"].ColumnEdit = repositoryItemMaskBoxNombreOfertaTemporal;
          this.grvDatos.Columns["FechaInicio"].Visible = true;
          // ShowAlways shows the date editor's button in every cell, not only in the focused one.
          this.grvDatos.Columns["FechaInicio"].ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
          if (FormularioDetalle == true)
          {
            this.grvDatos.Columns["FechaInicio"].Width = 40;
          }
          else
          {
            this.grvDatos.Columns["FechaInicio"].Width = 30;
          }
          this.grvDatos.Columns["FechaInicio"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_ofertas_temporales_FechaInicio");
          this.grvDatos.Columns["FechaFin"].Visible = true;
          this.grvDatos.Columns["FechaFin"].ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
          if (FormularioDetalle == true)
          {
            this.grvDatos.Columns["FechaFin"].Width = 40;
          }
          else
          {
            this.grvDatos.Columns["FechaFin"].Width = 30;
          }
          this.grvDatos.Columns["FechaFin"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_ofertas_temporales_FechaFin");

          DevExpress.XtraEditors.Repository.RepositoryItemTextEdit dateMasked = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          DevExpress.XtraEditors.Repository.RepositoryItemTextEdit dateMaskedTime = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
          // With the Persian culture, both date columns use a regular-expression mask built from
          // "yyyy/MM/dd". d is replaced first: "yyyy/MM/dd" becomes "yyyy/MM/\d?\d?", then
          // "yyyy/\d?\d?/\d?\d?", then "\d?\d?\d?\d?/\d?\d?/\d?\d?". Each digit is optional. The
          // order matters because a later replacement of d would also change the "\d?" already
          // inserted.
          if (GarbeLor.FuncionesGenerales.CulturaPersa == true)
          {
            string mask = "yyyy/MM/dd".Replace("d", @"\d?");
            mask = mask.Replace("M", @"\d?");
            mask = mask.Replace("y", @"\d?");
            dateMasked.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            dateMasked.Mask.EditMask = mask;
            dateMasked.Mask.UseMaskAsDisplayFormat = true;
            // formato_FormatEditValue turns the value typed under this mask into the cell's value.
            // One editor instance is shared by both date columns.
            dateMasked.FormatEditValue += formato_FormatEditValue;
            this.grvDatos.Columns["FechaInicio"].ColumnEdit = dateMasked;
            this.grvDatos.Columns["FechaFin"].ColumnEdit = dateMasked;
          }
          // A second column bound to the FechaInicio field. It gets its own name, HoraInicio, so
          // it can sit next to the date column, and it shows only the time through the "t" mask,
          // the culture's short time format.
          DevExpress.XtraGrid.Columns.GridColumn col1 = new DevExpress.XtraGrid.Columns.GridColumn();
          col1.FieldName = "FechaInicio";
          col1.Name = "HoraInicio";
          col1.Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_ofertas_temporales_HoraInicio");
          dateMaskedTime.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
          dateMaskedTime.Mask.EditMask = "t";
          dateMaskedTime.Mask.UseMaskAsDisplayFormat = true;
          // Insertion happens only while the collection has at most 10 columns. For example, 10
          // data columns become 11 after col1 and 12 after col2, so a second call finds 12 and
          // inserts neither. A col1 that is not inserted is still configured, but it never appears
          // in the grid.
          if (this.grvDatos.Columns.Count <= 10)
            this.grvDatos.Columns.Insert(3, col1);

          col1.ColumnEdit = dateMaskedTime;
          col1.Visible = true;
          if (FormularioDetalle == true)
          {
            col1.Width = 40;
          }
          else
          {
            col1.Width = 30;
          }

          DevExpress.XtraGrid.Columns.GridColumn col2 = new DevExpress.XtraGrid.Columns.GridColumn();
          col2.FieldName = "FechaFin";
          col2.Name = "HoraFin";
          col2.Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_ofertas_temporales_HoraFin");
          // The limit is 11 rather than 10 because inserting col1 has already added one column. It
          // uses the same time editor as col1, bound to FechaFin.
          if (this.grvDatos.Columns.Count <= 11)
            this.grvDatos.Columns.Insert(5, col2);

          col2.ColumnEdit = dateMaskedTime;
          col2.Visible = true;
          if (FormularioDetalle == true)
          {
            col2.Width = 40;
          }
          else
          {
            col2.Width = 30;
          }

          // Final order: identifier, name, start date, start time, end date, end time, with the
          // days column placed after them. These indexes decide the display order, whatever
          // positions Insert used in the collection.
          this.grvDatos.Columns["IdOfertaTemporal"].VisibleIndex = 0;
          this.grvDatos.Columns["NombreOfertaTemporal"].VisibleIndex = 1;
          this.grvDatos.Columns["FechaInicio"].VisibleIndex = 2;
          col1.VisibleIndex = 3;
          this.grvDatos.Columns["FechaFin"].VisibleIndex = 4;
          col2.VisibleIndex = 5;

          
          DevExpress.XtraGrid.Columns.GridColumn Dias = this.grvDatos.Columns["Dias"];
          Dias.Visible = true;
          Dias.VisibleIndex = 7;
          

          // The days of the week become a checked list with values 1 (Monday) through 7 (Sunday).
          // Each day starts checked and enabled.
          DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit riCheckedComboBoxDias
             = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
          riCheckedComboBoxDias.Items.Clear();
          riCheckedComboBoxDias.Items.Add(1, GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Lunes"), System.Windows.Forms.CheckState.Checked, true); ;
          riCheckedComboBoxDias.Items.Add(2, GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Martes"), System.Windows.Forms.CheckState.Checked, true);
          riCheckedComboBoxDias.Items.Add(3, GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Miercoles"), System.Windows.Forms.CheckState.Checked, true);
          riCheckedComboBoxDias.Items.Add(4, GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Jueves"), System.Windows.Forms.CheckState.Checked, true);
          riCheckedComboBoxDias.Items.Add(5, GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Viernes"), System.Windows.Forms.CheckState.Checked, true);
          riCheckedComboBoxDias.Items.Add(6, GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Sabado"), System.Windows.Forms.CheckState.Checked, true);
          riCheckedComboBoxDias.Items.Add(7, GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Domingo"), System.Windows.Forms.CheckState.Checked, true);
          Dias.ColumnEdit = riCheckedComboBoxDias;
          // riDias_CustomDisplayText decides what the cell shows for the checked days, and
          // riDias_EditValueChanged reacts when the checked set changes.
          riCheckedComboBoxDias.CustomDisplayText += riDias_CustomDisplayText;
          riCheckedComboBoxDias.EditValueChanged += riDias_EditValueChanged;

          // Offers are edited directly in the grid, so the modify, refresh, copy, expand, collapse
          // and preview buttons are hidden.
          btnModificar.Visible = false;
          btnRefrescar.Visible = false;
          btnExpandir.Visible = false;
          btnCopiar.Visible = false;

          btnContraer.Visible = false;
          btnPrevisualizar.Visible = false;
          break;
        case "dat_pwd_balanza":
          this.grvDatos.Columns["IdPwd"].Visible = true;
          this.grvDatos.Columns["Tipo"].Visible = true;
          this.grvDatos.Columns["PwdActual"].Visible = true;
          this.grvDatos.Columns["IdPwd"].VisibleIndex = 0;
          this.grvDatos.Columns["Tipo"].VisibleIndex = 1;
          this.grvDatos.Columns["PwdActual"].VisibleIndex = 2;
          break;
        case "sys_seg_usuario":
          this.grvDatos.Columns["IdUsuario"].Visible = true;
          this.grvDatos.Columns["NombreUsuario"].Visible = true;
          this.grvDatos.Columns["IdPerfilSeguridad"].Visible = true;
          this.grvDatos.Columns["IdUsuario"].VisibleIndex = 0;
          this.grvDatos.Columns["NombreUsuario"].VisibleIndex = 1;
          this.grvDatos.Columns["IdPerfilSeguridad"].VisibleIndex = 2;
          break;
        case "dat_plantilla":
          this.grvDatos.Columns["IdPlantilla"].Visible = true;
          this.grvDatos.Columns["Nombre"].Visible = true;
          this.grvDatos.Columns["IdPlantilla"].VisibleIndex = 0;
          this.grvDatos.Columns["Nombre"].VisibleIndex = 1;
          // Templates can only be changed, not created, deleted or copied here, so those buttons
          // are hidden together with the view, expand and collapse buttons.
          btnVisualizar.Visible = false;
          btnNuevo.Visible = false;
          btnBorrar.Visible = false;
          btnCopiar.Visible = false;
          btnContraer.Visible = false;
          btnExpandir.Visible = false;
          break;
        case "dat_forma_pago":
          this.grvDatos.Columns["IdFormaPago"].Visible = true;
          this.grvDatos.Columns["Descripcion"].Visible = true;
          this.grvDatos.Columns["IdFormaPago"].VisibleIndex = 0;
          this.grvDatos.Columns["Descripcion"].VisibleIndex = 1;
          break;
        case "sys_seg_perfil":
        case "sys_seg_menu":
        case "sys_seg_ventana":
        case "sys_seg_controles":
        case "sys_seg_listado":
          // the profile's and the permissions' own columns; a menu entry's Visible is changed in its cell
          foreach (DevExpress.XtraGrid.Columns.GridColumn c in this.grvDatos.Columns)
            c.Visible = c.FieldName.StartsWith("Id") && c.FieldName != "IdEmpresa" || c.FieldName.StartsWith("Descrip") || c.FieldName == "Accion" || c.FieldName == "Visible";
          // Only the menu table lets the Visible column be edited; it must exist in that table's
          // data.
          if (tabla == "sys_seg_menu")
            this.grvDatos.Columns["Visible"].OptionsColumn.AllowEdit = true;
          break;
      }
      // Audit and company columns are kept out of the customization form for every table. The
      // lookups assume that all four columns exist in every table shown here.
      this.grvDatos.Columns["IdEmpresa"].OptionsColumn.ShowInCustomizationForm = false;
      this.grvDatos.Columns["Modificado"].OptionsColumn.ShowInCustomizationForm = false;
      this.grvDatos.Columns["Operacion"].OptionsColumn.ShowInCustomizationForm = false;
      this.grvDatos.Columns["Usuario"].OptionsColumn.ShowInCustomizationForm = false;

      // Same short date and short time pattern as FechaModificacionPrecio, taken from the current
      // thread culture, so the display follows the user's regional settings.
      this.grvDatos.Columns["TimeStamp"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.grvDatos.Columns["TimeStamp"].DisplayFormat.FormatString = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
      if (FormularioDetalle == true)
      {
        // Columns[0] is the first column in the collection, not the first visible one. For
        // dat_elem_asociado it is the inserted ESTADO column.
        this.grvDatos.Columns[0].Width = 30;
      }
      if (tabla.Equals("sys_seg_usuario"))
      {
        // For users, auto width is turned off. The name and profile columns share equally the
        // space left after the 70-pixel identifier and the row indicator. For example, a grid 600
        // wide with a 20-pixel indicator gives (600 - 70 - 20) / 2 = 255 for each, using integer
        // division. The auto filter row is also hidden.
        this.grvDatos.Columns["IdUsuario"].Width = 70;
        this.grvDatos.Columns["NombreUsuario"].Width = (grdDatos.Size.Width - this.grvDatos.Columns["IdUsuario"].Width - this.grvDatos.IndicatorWidth ) / 2;
        this.grvDatos.Columns["IdPerfilSeguridad"].Width = this.grvDatos.Columns["NombreUsuario"].Width;
        this.grvDatos.OptionsView.ColumnAutoWidth = false;
        this.grvDatos.OptionsView.ShowAutoFilterRow = false;
      }
      else
      {
        // Every other table keeps auto width, including any that had it changed by an earlier call
        // for sys_seg_usuario.
        this.grvDatos.OptionsView.ColumnAutoWidth = true;
      }

      // The saved layout is restored after all the defaults, so the user's saved column layout
      // overrides the settings made above. When the file is missing, the defaults stay.
      if (System.IO.File.Exists(fileConfigGrid))
      {
        this.grvDatos.RestoreLayoutFromXml(fileConfigGrid);
      }

      // Runs after the layout has been restored, so it works on the columns as they finally stand.
      AniadirEventosColumnaCheck();
    }
  }
}
