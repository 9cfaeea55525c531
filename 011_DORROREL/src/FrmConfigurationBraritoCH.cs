/*
 * Lets staff edit the item-import settings held in Globales.clientConfig and turns them into a
 * file-layout definition for the import service. On construction the combo boxes are filled from
 * FileConfig option lists, the saved settings are loaded into the controls, and the dirty flag is
 * cleared. Saving runs ChequeaConfig, which copies control values into clientConfig and into this
 * form's width and decimal fields. It then runs GeneraXmlBraritoChina, which reads those fields
 * to build up to three layouts (delete, combined, master) and writes them to one file.
 * clientConfig itself is saved only when that write succeeds. The path boxes show folders only:
 * the file name is stripped on load and appended again on save.
 */
using System;
using System.Windows.Forms;
using CommonClasses;
using BackupConfig;
using GeneralIntegration;
using System.IO;

namespace DORROREL
{
    public partial class FrmConfigurationBraritoCH : FrmBase
    {
        /// <summary>
        /// Target file for the generated layouts, resolved once under the application's startup
        /// folder and shared by every instance of the form.
        /// </summary>
        private static string rutaFileDatosLinea = System.Windows.Forms.Application.StartupPath + GeneralConfig.fileLineData;
        /// <summary>
        /// Used only to fetch the option lists that fill the combo boxes.
        /// </summary>
        private FileConfig datosLinea;
        /// <summary>
        /// Array sizes for the master, delete and combined layouts. Each must equal the number of
        /// fields GeneraXmlBraritoChina fills for that file; if a field is added without raising
        /// its count, the index runs past the array, the catch reports the exception, and no
        /// layout is saved.
        /// </summary>
        private int contNumeroCamposMaster = 12;
        private int contNumeroCamposDelete = 2;
        private int contNumeroCamposCombinado = 15;

        /// <summary>
        /// Parsed from the combos by ChequeaConfig and read by GeneraXmlBraritoChina for master
        /// field widths and types; they stay 0 until ChequeaConfig has run.
        /// </summary>
        private int digitosPrecio;
        private int decimalesPrecioCompra;
        private int decimalesPrecioVenta;
        private int longitudDescripcion;
        /// <summary>
        /// Dirty flag that decides whether closing asks to save. Every change handler sets it,
        /// including the events raised while the form loads its own data.
        /// </summary>
        private bool modificado;

        public FrmConfigurationBraritoCH()
        {
            this.InitializeComponent();
            TraducirPantalla();
            CargarDatosDefecto();
            // Must follow CargarDatosDefecto: binding data sources and setting Text and Checked
            // there raise the change handlers, which would otherwise leave the form marked as
            // modified before the user touches anything.
            modificado = false;
        }
        public FrmConfigurationBraritoCH(string titulo): base(titulo)
        {
            this.InitializeComponent();
            TraducirPantalla();
            CargarDatosDefecto();
            modificado = false;
        }

        /// <summary>
        /// Replaces every visible caption with its translation by key, so the designer texts are
        /// only defaults.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();

            lblTitulo.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("DesignTitle");

            //Horas
            gbHoras.Text = AccesoMensajes.ObtenerTraduccion("TimesConfiguration");
            optTodoElDia.Text = AccesoMensajes.ObtenerTraduccion("AllTime");
            optRangoHoras.Text = AccesoMensajes.ObtenerTraduccion("TimesRange");

            //Integración 1
            tabPage1.Text = AccesoMensajes.ObtenerTraduccion("Integration1");

            gbCampos.Text = AccesoMensajes.ObtenerTraduccion("FieldsConfiguration");
            lblNDigitosPrecio.Text = AccesoMensajes.ObtenerTraduccion("LenghtPrice");
            lblNDecimalesCompra.Text = AccesoMensajes.ObtenerTraduccion("PurchasePriceDecimal");
            lblNDecimalesVenta.Text = AccesoMensajes.ObtenerTraduccion("SellingPriceDecimal");
            lblLongitudDescripcion.Text = AccesoMensajes.ObtenerTraduccion("LenghtItemShortName");
            lblformatoEANScanner.Text = AccesoMensajes.ObtenerTraduccion("BarcodeFormat");

            gbPaths.Text = AccesoMensajes.ObtenerTraduccion("PathFiles");
            lblPathMaster.Text = AccesoMensajes.ObtenerTraduccion("PathMaster");
            lblPathDelete.Text = AccesoMensajes.ObtenerTraduccion("PathDelete");

            //Integración 2
            tabPage2.Text = AccesoMensajes.ObtenerTraduccion("Integration2");

            gbCamposCombined.Text = AccesoMensajes.ObtenerTraduccion("FieldsConfiguration");
            lblformatoEANScannerCombined.Text = AccesoMensajes.ObtenerTraduccion("BarcodeFormat");

            gbPathsCombined.Text = AccesoMensajes.ObtenerTraduccion("PathFiles");    
            lblPathCombined.Text = AccesoMensajes.ObtenerTraduccion("PathCombined");
        }

        /// <summary>
        /// Saves without checking the dirty flag, then closes.
        /// </summary>
        public override void btnAceptar_Click(object sender, EventArgs e)
        {
            this.GuardarConfiguracionParametros();
            this.Close();
        }

        /// <summary>
        /// Asks to save only when something changed; whether the answer is Yes or No, the form
        /// closes.
        /// </summary>
        protected override void btnClose_Click(object sender, EventArgs e)
        {
            if (modificado)
            {
                if (CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("SaveConfiguration"), CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    GuardarConfiguracionParametros();
                }
            }
            this.Close();
        }

        /// <summary>
        /// Builds the full layout set from clientConfig and the width/decimal fields, writes it to
        /// rutaFileDatosLinea, and returns true. Any exception anywhere, from time parsing to the
        /// write, shows its message and yields false. Each file's layout is added only when its path in
        /// clientConfig is non-empty, so an empty folder box drops that layout entirely. Layouts
        /// are added in the order delete, combined, master.
        /// </summary>
        public bool GeneraXmlBraritoChina()
        {
            bool ret = false;
            GeneralConfig g = new GeneralConfig();
            try
            {
                // IniTime and EndTime are the strings ChequeaConfig wrote with DateTime.ToString,
                // parsed back with the current culture; in all-day mode both hold
                // DateTime.MinValue.
                g.iniTime = Convert.ToDateTime(Globales.clientConfig.IniTime);
                g.endTime = Convert.ToDateTime(Globales.clientConfig.EndTime);

                FileConfig.TipoDato tipoDato;
                int pos, len, cont;

                #region Definición del fichero borrado de artículos
                if (!string.IsNullOrEmpty(Globales.clientConfig.DeleteFilePath))
                {
                    FileConfig dlDelete = new FileConfig();
                    dlDelete.operation = FileConfig.OPERATION_FLAG.DELETE;
                    dlDelete.PATH_FILE = Globales.clientConfig.DeleteFilePath;
                    dlDelete.separator = string.Empty;                            

                    dlDelete.listFields = new FileConfig.Field[contNumeroCamposDelete];
                    // Fixed-width record with no separator; each start is the previous start plus
                    // the previous length, so the record is 6 + 2 = 8 characters: IdArticulo at 0
                    // and IdSeccion at 6.
                    pos = 0; len = 6; cont = 0;
                    dlDelete.listFields[cont].name = "IdArticulo";
                    dlDelete.listFields[cont].initialLocation = pos;
                    dlDelete.listFields[cont].lenght = len;
                    dlDelete.listFields[cont].type = FileConfig.TipoDato.INTEGER.ToString();

                    pos = pos + len; len = 2; cont++;
                    dlDelete.listFields[cont].name = "IdSeccion";
                    dlDelete.listFields[cont].initialLocation = pos;
                    dlDelete.listFields[cont].lenght = len;
                    dlDelete.listFields[cont].type = FileConfig.TipoDato.INTEGER.ToString();

                    g.lstFileConfig.Add(dlDelete);
                }
                #endregion
                #region Definición del fichero combinado de artículos
                if (!string.IsNullOrEmpty(Globales.clientConfig.CombinedFilePath))
                {
                    FileConfig dlCombined = new FileConfig();
                    dlCombined.operation = FileConfig.OPERATION_FLAG.COMBINE;
                    dlCombined.PATH_FILE = Globales.clientConfig.CombinedFilePath;
                    // Comma-separated record: only initialLocation is set, never lenght. The
                    // positions jump (for example from 5 to 11 and from 13 to 19), so the
                    // positions in between are not mapped to any field.
                    dlCombined.separator = ",";

                    dlCombined.listFields = new FileConfig.Field[contNumeroCamposCombinado];
                    pos = 0; cont = 0;
                    dlCombined.listFields[cont].name = "IdArticulo";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.INTEGER.ToString();

                    pos = 1; cont++;
                    dlCombined.listFields[cont].name = "IdSeccion";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.INTEGER.ToString();

                    pos = 3; cont++;
                    dlCombined.listFields[cont].name = "UploadFlag";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.BOOL.ToString();

                    pos = 4; cont++;
                    dlCombined.listFields[cont].name = "Operacion";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.STRING_1.ToString();

                    pos = 5; cont++;
                    dlCombined.listFields[cont].name = "IdTipo";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.INTEGER.ToString();

                    pos = 11; cont++;
                    dlCombined.listFields[cont].name = "Descripcion";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.STRING.ToString();

                    pos = 12; cont++;
                    dlCombined.listFields[cont].name = "PrecioConIVA";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.DECIMAL.ToString();

                    pos = 13; cont++;
                    dlCombined.listFields[cont].name = "PrecioEstandar";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.DECIMAL.ToString();

                    pos = 19; cont++;
                    dlCombined.listFields[cont].name = "DiasCaducidad";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.INTEGER.ToString();

                    pos = 24; cont++;
                    // The barcode field's type comes from the combined tab's own barcode format,
                    // separate from the master one.
                    tipoDato = dlCombined.GetTipoEAN13(Globales.clientConfig.BarcodeFormatCombined);
                    dlCombined.listFields[cont].name = "EANScanner";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = tipoDato.ToString();

                    pos = 25; cont++;
                    dlCombined.listFields[cont].name = "FechaInicioOferta";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.DATE.ToString();

                    pos = 26; cont++;
                    dlCombined.listFields[cont].name = "HoraInicioOferta";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.TIME.ToString();

                    pos = 27; cont++;
                    dlCombined.listFields[cont].name = "FechaFinOferta";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.DATE.ToString();

                    pos = 28; cont++;
                    dlCombined.listFields[cont].name = "HoraFinOferta";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.TIME.ToString();

                    pos = 30; cont++;
                    dlCombined.listFields[cont].name = "PrecioOferta";
                    dlCombined.listFields[cont].initialLocation = pos;
                    dlCombined.listFields[cont].type = FileConfig.TipoDato.DECIMAL.ToString();

                    // The combined and master layouts get the IdTipo transformation; the delete
                    // layout has no IdTipo field and gets none.
                    GeneraXMLTransformaciones(dlCombined);
                    g.lstFileConfig.Add(dlCombined);
                }
                #endregion
                #region Definición del fichero maestro de artículos
                if (!string.IsNullOrEmpty(Globales.clientConfig.MasterFilePath))
                {
                    FileConfig dl = new FileConfig();
                    dl.operation = FileConfig.OPERATION_FLAG.INSERT;
                    dl.PATH_FILE = Globales.clientConfig.MasterFilePath;
                    // Fixed-width record whose offsets accumulate from the chosen price width P
                    // and description length D. With P = 8: IdArticulo 0, IdTipo 6, PrecioEstandar
                    // 7, PrecioConIVA 15, IdSeccion 23, EANScanner 25, offer dates and times
                    // 38/44/48/54, PrecioOferta 58, Descripcion 66. In general Descripcion starts
                    // at 42 + 3P and a record is 42 + 3P + D characters long.
                    dl.separator = string.Empty;

                    dl.listFields = new FileConfig.Field[contNumeroCamposMaster];
                    pos = 0; len = 6; cont = 0;
                    dl.listFields[cont].name = "IdArticulo";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    dl.listFields[cont].type = FileConfig.TipoDato.INTEGER.ToString();

                    pos = pos + len; len = 1; cont++;
                    dl.listFields[cont].name = "IdTipo";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    dl.listFields[cont].type = FileConfig.TipoDato.INTEGER.ToString();

                    pos = pos + len; len = digitosPrecio; cont++;
                    // Purchase and selling prices take their type from their own decimal counts;
                    // PrecioOferta below reuses the selling-price decimals.
                    tipoDato = dl.GetTipoDecimal(decimalesPrecioCompra);
                    dl.listFields[cont].name = "PrecioEstandar";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    dl.listFields[cont].type = tipoDato.ToString();

                    pos = pos + len; len = digitosPrecio; cont++;
                    tipoDato = dl.GetTipoDecimal(decimalesPrecioVenta);
                    dl.listFields[cont].name = "PrecioConIVA";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    dl.listFields[cont].type = tipoDato.ToString();

                    pos = pos + len; len = 2; cont++;
                    dl.listFields[cont].name = "IdSeccion";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    dl.listFields[cont].type = FileConfig.TipoDato.INTEGER.ToString();

                    pos = pos + len; len = 13; cont++;
                    tipoDato = dl.GetTipoEAN13(Globales.clientConfig.BarcodeFormat);
                    dl.listFields[cont].name = "EANScanner";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    dl.listFields[cont].type = tipoDato.ToString();

                    pos = pos + len; len = 6; cont++;
                    dl.listFields[cont].name = "FechaInicioOferta";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    // Offer dates are typed Bcd in this layout, while the combined layout uses
                    // Date for the same fields.
                    dl.listFields[cont].type = FileConfig.TipoDato.DATE.ToString();

                    pos = pos + len; len = 4; cont++;
                    dl.listFields[cont].name = "HoraInicioOferta";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    dl.listFields[cont].type = FileConfig.TipoDato.TIME.ToString();

                    pos = pos + len; len = 6; cont++;
                    dl.listFields[cont].name = "FechaFinOferta";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    dl.listFields[cont].type = FileConfig.TipoDato.DATE.ToString();

                    pos = pos + len; len = 4; cont++;
                    dl.listFields[cont].name = "HoraFinOferta";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    dl.listFields[cont].type = FileConfig.TipoDato.TIME.ToString();

                    pos = pos + len; len = digitosPrecio; cont++;
                    tipoDato = dl.GetTipoDecimal(decimalesPrecioVenta);
                    dl.listFields[cont].name = "PrecioOferta";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    dl.listFields[cont].type = tipoDato.ToString();

                    pos = pos + len; len = longitudDescripcion; cont++;
                    dl.listFields[cont].name = "Descripcion";
                    dl.listFields[cont].initialLocation = pos;
                    dl.listFields[cont].lenght = len;
                    dl.listFields[cont].type = FileConfig.TipoDato.STRING.ToString();

                    GeneraXMLTransformaciones(dl);
                    g.lstFileConfig.Add(dl);
                }
                #endregion

                // Writes every layout in one call; ret becomes true only if this completes without
                // throwing.
                g.Guardar(rutaFileDatosLinea);
                ret = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }
            return ret;
        }

        #region Métodos privados
        /// <summary>
        /// Fills the combos and then pushes saved settings into them. The Text assignments at the
        /// end rely on the DataSource already being bound, so the binding blocks must stay first.
        /// Each option list is indexed at [0], so an empty list throws here.
        /// </summary>
        private void CargarDatosDefecto()
        {
            DateTime fechaDefecto = DateTime.MinValue;
            string[] valoresDigitos; string[] valoresDecimales;
            datosLinea = new FileConfig();

            #region Campos
            valoresDigitos = datosLinea.CargarValoresNDigitosPrecio();
            cboNDigitosPrecio.ValueMember = valoresDigitos[0].ToString();
            cboNDigitosPrecio.DisplayMember = valoresDigitos[0].ToString();
            cboNDigitosPrecio.DataSource = valoresDigitos;

            valoresDecimales = datosLinea.CargarValoresNDecimalesCompra();
            cboNDecimalesCompra.ValueMember = valoresDecimales[0].ToString();
            cboNDecimalesCompra.DisplayMember = valoresDecimales[0].ToString();
            cboNDecimalesCompra.DataSource = valoresDecimales;

            valoresDecimales = datosLinea.CargarValoresNDecimalesVenta();
            cboNDecimalesVenta.ValueMember = valoresDecimales[0].ToString();
            cboNDecimalesVenta.DisplayMember = valoresDecimales[0].ToString();
            cboNDecimalesVenta.DataSource = valoresDecimales;

            string[] valoresDescripcion = datosLinea.CargarValoresLongitudDescripcion();
            cboLongitudDescripcion.ValueMember = valoresDescripcion[0].ToString();
            cboLongitudDescripcion.DisplayMember = valoresDescripcion[0].ToString();
            cboLongitudDescripcion.DataSource = valoresDescripcion;

            string[] valoresFormatoEAN = datosLinea.CargarValoresEANScanner();
            cboformatoEANScanner.ValueMember = valoresFormatoEAN[0].ToString();
            cboformatoEANScanner.DisplayMember = valoresFormatoEAN[0].ToString();
            cboformatoEANScanner.DataSource = valoresFormatoEAN;

            string[] valoresFormatoEAN_P4CM = datosLinea.CargarValoresEANScanner_P4CMPlus();
            cboformatoEANScannerCombined.ValueMember = valoresFormatoEAN_P4CM[0].ToString();
            cboformatoEANScannerCombined.DisplayMember = valoresFormatoEAN_P4CM[0].ToString();
            cboformatoEANScannerCombined.DataSource = valoresFormatoEAN_P4CM;
            #endregion

            #region Horas
            // Empty or DateTime.MinValue means all-day mode, matching what ChequeaConfig stores
            // when the all-day option is chosen.
            if (string.IsNullOrEmpty(Globales.clientConfig.IniTime) || fechaDefecto.Equals(Convert.ToDateTime(Globales.clientConfig.IniTime)))
            {
                optTodoElDia.Checked = true;
            }
            else
            {
                // A stored time that fails to parse inside this block falls back to all-day mode
                // instead of stopping the form.
                try
                {
                    DateTime hoy = DateTime.Now;
                    // Only hour and minute are kept and placed on today's date, because the stored
                    // value carries year 1 and DateTimePicker rejects dates before its MinDate
                    // (1753).
                    DateTime horaDesdeInicializada = new DateTime(hoy.Year, hoy.Month, hoy.Day, Convert.ToDateTime(Globales.clientConfig.IniTime).TimeOfDay.Hours, Convert.ToDateTime(Globales.clientConfig.IniTime).TimeOfDay.Minutes, 0);
                    dtpHoraDesde.Value = horaDesdeInicializada;
                    DateTime horaHastaInicializada = new DateTime(hoy.Year, hoy.Month, hoy.Day, Convert.ToDateTime(Globales.clientConfig.EndTime).TimeOfDay.Hours, Convert.ToDateTime(Globales.clientConfig.EndTime).TimeOfDay.Minutes, 0);
                    dtpHoraHasta.Value = horaHastaInicializada;
                    optRangoHoras.Checked = true;
                }
                catch (Exception)
                {
                    optTodoElDia.Checked = true;
                }
            }
            #endregion

            // Numbers are shown as text to pick the matching entry in each drop-down list; the
            // barcode formats are stored as plain strings.
            cboNDigitosPrecio.Text = Globales.clientConfig.LenghtPrice.ToString();
            cboNDecimalesCompra.Text = Globales.clientConfig.PurchasePriceDecimal.ToString();
            cboNDecimalesVenta.Text = Globales.clientConfig.SellingPriceDecimal.ToString();
            cboLongitudDescripcion.Text = Globales.clientConfig.LenghtItemShortName.ToString();
            cboformatoEANScanner.Text = Globales.clientConfig.BarcodeFormat;

            // clientConfig holds full file paths; only their folder is shown.
            txtFicheroMaster.Text = ObtenerPathFichero(Globales.clientConfig.MasterFilePath);
            txtFicheroDelete.Text = ObtenerPathFichero(Globales.clientConfig.DeleteFilePath);
            cboformatoEANScannerCombined.Text = Globales.clientConfig.BarcodeFormatCombined;
            txtFicheroCombined.Text = ObtenerPathFichero(Globales.clientConfig.CombinedFilePath);
        }

        /// <summary>
        /// Returns the folder part of a stored file path, or empty when the path is empty or that
        /// folder does not exist now. For example "C:\Import\master.dat" gives "C:\Import" only
        /// while C:\Import exists, so a removed folder loads as an empty box and is then saved as
        /// empty.
        /// </summary>
        private string ObtenerPathFichero(string pathCompleto)
        {
            string ret = string.Empty;
            if (!string.IsNullOrEmpty(pathCompleto) && Directory.Exists(Path.GetDirectoryName(pathCompleto)))
            {
                ret = Path.GetDirectoryName(pathCompleto);                
            }
            return ret;
        }

        /// <summary>
        /// Order matters: ChequeaConfig must fill the width and decimal fields before the layout is
        /// built. clientConfig in memory is already updated even when the layout write fails; only
        /// its Guardar call is skipped.
        /// </summary>
        private void GuardarConfiguracionParametros()
        {
            this.Cursor = Cursors.WaitCursor;

            ChequeaConfig();
            if (GeneraXmlBraritoChina() == true)
            {
                Globales.clientConfig.Guardar();                
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies every control value into clientConfig and the width/decimal fields without
        /// validating ranges or checking that the start time is before the end time.
        /// </summary>
        private void ChequeaConfig()
        {
            DateTime horaDesdeInicializada, horaHastaInicializada;
            if (optRangoHoras.Checked)
            {
                // Times are stored on date 1/1/1. The end time gets second 59 so the whole last
                // minute counts: a range of 08:00–20:30 is stored as 08:00:00 and 20:30:59.
                horaDesdeInicializada = new DateTime(1, 1, 1, dtpHoraDesde.Value.TimeOfDay.Hours, dtpHoraDesde.Value.TimeOfDay.Minutes, 0);
                horaHastaInicializada = new DateTime(1, 1, 1, dtpHoraHasta.Value.TimeOfDay.Hours, dtpHoraHasta.Value.TimeOfDay.Minutes, 59);
                Globales.clientConfig.IniTime = horaDesdeInicializada.ToString();
                Globales.clientConfig.EndTime = horaHastaInicializada.ToString();
            }
            else
            {
                // All-day is stored as DateTime.MinValue for both bounds, the value
                // CargarDatosDefecto checks for.
                Globales.clientConfig.IniTime = DateTime.MinValue.ToString();
                Globales.clientConfig.EndTime = DateTime.MinValue.ToString();
            }

            // A combo whose text does not parse leaves its field at 0, which then becomes a
            // zero-width field in the master layout.
            int.TryParse(cboNDigitosPrecio.Text, out digitosPrecio);
            int.TryParse(cboNDecimalesCompra.Text, out decimalesPrecioCompra);
            int.TryParse(cboNDecimalesVenta.Text, out decimalesPrecioVenta);
            int.TryParse(cboLongitudDescripcion.Text, out longitudDescripcion);

            Globales.clientConfig.LenghtPrice = digitosPrecio;
            Globales.clientConfig.PurchasePriceDecimal = decimalesPrecioCompra;
            Globales.clientConfig.SellingPriceDecimal = decimalesPrecioVenta;
            Globales.clientConfig.LenghtItemShortName = longitudDescripcion;
            Globales.clientConfig.BarcodeFormat = cboformatoEANScanner.Text;

            // Builds full file paths from the chosen folders. An empty folder gives an empty path,
            // which makes GeneraXmlBraritoChina leave out that file's layout.
            Globales.clientConfig.MasterFilePath = ObtenerPathCompuestoFichero(txtFicheroMaster.Text, Globales.fileMaster);
            Globales.clientConfig.DeleteFilePath = ObtenerPathCompuestoFichero(txtFicheroDelete.Text, Globales.fileDelete);
            Globales.clientConfig.CombinedFilePath = ObtenerPathCompuestoFichero(txtFicheroCombined.Text, Globales.fileCombined);
            Globales.clientConfig.BarcodeFormatCombined = cboformatoEANScannerCombined.Text;
        }

        /// <summary>
        /// Drops one trailing backslash (after trimming trailing whitespace) and appends the file
        /// name with no separator added. So "C:\Import\" and "C:\Import" both give "C:\Import" +
        /// fichero, and the result is a valid path only if fichero carries its own leading
        /// separator. Leading whitespace is kept.
        /// </summary>
        private string ObtenerPathCompuestoFichero(string path, string fichero)
        {
            string ret = string.Empty;
            if (string.IsNullOrEmpty(path))
                ret = string.Empty;
            else if (path.TrimEnd().EndsWith("\\"))
                ret = path.TrimEnd().Substring(0, path.TrimEnd().Length - 1) + fichero;
            else
                ret = path.TrimEnd() + fichero;
            return ret;
        }

        /// <summary>
        /// Returns the folder picked in the dialog. If the dialog is cancelled or throws, it
        /// returns rutaFicheroInicial unchanged, after showing the error message in the throwing
        /// case.
        /// </summary>
        private string CargarPathFichero(string titulo, string rutaFicheroInicial)
        {
            string rutaFichero = rutaFicheroInicial;
            try
            {     
                if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    rutaFichero = folderBrowserDialog1.SelectedPath;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return rutaFichero;
        }
        #endregion

        /// <summary>
        /// Replaces any existing transformation set on the layout with a single rule for the IdTipo
        /// field made of two value pairs. A new instance is built for each call, so the combined
        /// and master layouts never share one.
        /// </summary>
        private void GeneraXMLTransformaciones(FileConfig dl)
        {
            dl.transformationsConfig = new TransformationsConfig();
            dl.transformationsConfig.listFields = new TransformationsConfig.FieldTransformation[1];
            dl.transformationsConfig.listFields[0] = new TransformationsConfig.FieldTransformation();
            dl.transformationsConfig.listFields[0].name = "IdTipo";
            TransformationsConfig.Transformation[] listTransform = new TransformationsConfig.Transformation[2];
            listTransform[0] = new TransformationsConfig.Transformation(0, 1);
            listTransform[1] = new TransformationsConfig.Transformation(1, 2);

            dl.transformationsConfig.listFields[0].Transformations = listTransform;
        }

        private void btnCargarMaster_Click(object sender, EventArgs e)
        {
            string mensaje = AccesoMensajes.ObtenerTraduccion("SelectFileImport");

            // Writing the returned folder into the box raises its TextChanged handler when the
            // text differs, which marks the form as modified.
            txtFicheroMaster.Text = CargarPathFichero(mensaje, txtFicheroMaster.Text);
        }

        private void btnCargarDelete_Click(object sender, EventArgs e)
        {
            string mensaje = AccesoMensajes.ObtenerTraduccion("SelectFileDelete");

            txtFicheroDelete.Text = CargarPathFichero(mensaje, txtFicheroDelete.Text);
        }

        private void btnCargarCombined2_Click(object sender, EventArgs e)
        {
            string mensaje = AccesoMensajes.ObtenerTraduccion("SelectFileImport");

            txtFicheroCombined.Text = CargarPathFichero(mensaje, txtFicheroCombined.Text);
        }

        /// <summary>
        /// All change handlers below only set the dirty flag; they never validate or save.
        /// </summary>
        private void cboformatoEANScannerCombined_SelectedValueChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void cboNDigitosPrecio_SelectedValueChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void cboLongitudDescripcion_SelectedValueChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void cboformatoEANScanner_SelectedValueChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void cboNDecimalesCompra_SelectedValueChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void cboNDecimalesVenta_SelectedValueChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void txtFicheroMaster_TextChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void txtFicheroDelete_TextChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void txtFicheroCombined2_TextChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void optTodoElDia_CheckedChanged(object sender, EventArgs e)
        {
            modificado=true;
        }

        private void dtpHoraDesde_ValueChanged(object sender, EventArgs e)
        {
            modificado=true;
        }

        private void dtpHoraHasta_ValueChanged(object sender, EventArgs e)
        {
            modificado=true;
        }

        private void optRangoHoras_CheckedChanged(object sender, EventArgs e)
        {
            modificado = true;
        }        
  }
}
