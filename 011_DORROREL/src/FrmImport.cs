/*
 * Holds the state and screen setup of a Windows Forms dialog, derived from FrmBase, that edits one
 * import definition row. The constructors pass the operation, DataSet, adapter, table name and
 * current row index to the base form, and one overload also keeps a database connection. Private
 * fields hold the working tables for field names, types, groups, image types and the scale master.
 * Other fields record which parts of the definition were modified, or suppress event handling
 * while values load. TraducirPantalla fills every caption from translation keys, calling the base
 * version first. A static field keeps the selected file type for code that has no instance, and
 * one property reads a config file in a sibling folder to compare the current customer value
 * against one enum member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CommonClasses;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Resizer;

namespace DORROREL
{
    /// <summary>
    /// Descripción breve de FrmImportacion.
    /// </summary>
    public partial class FrmImport : FrmBase
    {
        /// <summary>
        /// Variable que contendrá el número máximo de caracteres permitidos en longitud TXT. Importación Ampliada
        /// </summary>
        private int container_AnchoMax = 973;
        /// <summary>
        /// Tool tip para mostrar información auxiliar de Mezclas
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        private RichTextBox rtbFileImportacion;
        /// <summary>
        /// Propiedad para manejar la variable de si se utiliza o no separador de campo.
        /// Esta propiedad será false si el fichero sólo tiene un campo, estableciendo el separador de campo a false (no usar separador)
        /// Si no, será true y se deberá usar el separador
        /// </summary>
        private bool ficheroConSeparadorCampos;
        /// <summary>
        /// Almacena el separador original con el que se carga el fichero
        /// </summary>
        private string separadorOriginalFichero = string.Empty;
        /// <summary>
        /// Fuente que almacena el dato de las líneas de un fichero
        /// </summary>
        private DataDesignManager dsm;
        /// <summary>
        /// Tabla que almacena el contenido de los campos del fichero
        /// </summary>
        private DataTable dtCampos;
        /// <summary>
        /// Tabla que almacena el contenido del campo IdNombreCampoBalanza de la tabla maestro de balanzas TCPIBalanzas
        /// </summary>
        private DataTable dtNombreCampo;
        /// <summary>
        /// Vector que usare para localizar el tipo del campo en la tabla de campos de la balanza
        /// </summary>
        private DataRow[] drwsTipoCampo;
        /// <summary>
        /// Tabla que almacena el contenido del campo IdTipo de la tabla maestro de balanzas TCPIBalanzas
        /// </summary>
        private DataTable dtTiposCampo;
        /// <summary>
        /// Variable que almacenará un número máximo de líneas de presentación en el control de datos gdatos
        /// </summary>
        private int numLineasMostrar = 8;
        /// <summary>
        /// Tabla que almacena las transformaciones de los datos respecto a los parámetros de entrada
        /// </summary>
        private DataTable dtCamposTrans;
        /// <summary>
        /// Variable para gestionar si ha habido modificaciones en la vinculación de campos y balanzas
        /// </summary>
        private bool modificadoVinculadoImportacion = false;
        /// <summary>
        /// Variable para gestionar si ha habido modificaciones en la configuración de campos
        /// </summary>
        private bool modificadoCamposImportacion = false;
        /// <summary>
        /// Variable para gestionar si ha habido modificaciones en la configuración de campos de transformaciones
        /// </summary>
        private bool modificadoCamposTransformacion = false;
        /// <summary>
        /// Valor original activo de la importacion
        /// </summary>
        private int activoOriginal = 1;
        /// <summary>
        /// Starts as true, so the form is already in its loading state at construction. Any handler
        /// that checks this flag sees that state until some code sets it to false.
        /// </summary>
        private bool cargando = true;
        /// <summary>
        /// Variable que almacena si ha habido alguna modificación en la posición de campos de OL o campos de XML
        /// </summary>
        private bool modificadoPosicionCamposImportacion = false;
        /// <summary>
        /// Saltar evento losefocus a la hora de cambiar el valor del campo calculado para no volver a llamar al mismo
        /// </summary>
        private bool saltaEventoFoco = false;
        /// <summary>
        /// Variable para almacenar la ruta de donde estamos trabajando en la ventana
        /// </summary>
        private string sWorkingPath = Application.StartupPath;
        /// <summary>
        /// Variable para almacenar la ruta de donde dejaremos los ficheros cargados
        /// </summary>
        private string sRenamedDirectory = "Processed files";
        /// <summary>
        /// Tabla con los valores iniciales a cargar en la combo de grupos
        /// </summary>
        private DataTable dtGruposGenerales;
        /// <summary>
        /// Tabla con los valores numéricos a cargar en la combo de grupos
        /// </summary>
        private DataTable dtGruposNumeros;
        /// <summary>
        /// Variable para gestionar si se está descargando el fichero por ftp, utilizado para mostrar la
        /// ventana de espera
        /// </summary>
        private bool descargando;
        /// <summary>
        /// Variable para controlar el campo xml seleccionado en el grid
        /// </summary>
        private bool anadiendoCampoHijo = false;
        /// <summary>
        /// Variable para controlar que se ha cargado correctamente el campo del foco
        /// </summary>
        private bool cargandoCampoFoco = false;
        /// <summary>
        /// Variable para guardar el valor cargado del campo del foco
        /// </summary>
        private int indiceFocoCargado = -1;
        /// <summary>
        /// Guardamos el tipo de campo cargado
        /// </summary>
        private string valorTipoCargado = string.Empty;
        /// <summary>
        /// Guardamos el valor de la carpeta cargada
        /// </summary>
        private string carpetaCargada = string.Empty;
        /// <summary>
        /// Variable para almacenar la cultura a utilizar en cada momento
        /// </summary>
        private CultureInfo culturaBalanza = null;
        /// <summary>
        /// Conexión con la BD
        /// </summary>
        private IDbConnection oConexionImport;
        /// <summary>
        /// variable para almacenar el valor del padre en el caso de los xml y poder gestionarlo
        /// </summary>
        private int numLetrasCampoPadre = 0;
        /// <summary>
        /// Variable para almacenar el valor del campo padre en los xml
        /// </summary>
        private string valorCampoPadre;
        /// <summary>
        /// Variable para almacenar la posición del XML del padre
        /// </summary>
        private int rangePosicionInicioPadre = 0;
        /// <summary>
        ///Variable para almacenar la posición del XML del padre
        /// </summary>
        private int rangePosicionFinPadre = 0;
        /// <summary>
        /// Variable para almacenar la posición del XML del que recuperamos el valor de balanzas
        /// </summary>
        private int rangePosicionInicio = 0;
        /// <summary>
        /// Variable para almacenar la posición del XML del que recuperamos el valor de balanzas
        /// </summary>
        private int rangePosicionFin = 0;
        /// <summary>
        /// Variables para cargar los tipos de imagenes
        /// </summary>
        private DataTable dtImagenesBalanza;
        /// <summary>
        /// Variables para cargar las balanzas del maestro
        /// </summary>
        private DataTable dtBalanzasMaestro;
        /// <summary>
        /// Variables para almacenar los tipos de imagenes
        /// </summary>
        private DataTable dtTipoImagen;
        /// <summary>
        /// Variable para controlar si ha habido alguna modificación en las lineas de importación de imágenes
        /// </summary>
        private bool modificadoImagenes = false;

        /// <summary>
        /// Component container for the window; the fields from here down are the WinForms controls
        /// and DevExpress repository editors that make up the screen.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkActivo;
        private System.Windows.Forms.TextBox txtIdImportacion;
        private System.Windows.Forms.Label lblIdImportacion;
        private System.Windows.Forms.TextBox txtNombreImportacion;
        private System.Windows.Forms.Label lblDescripcion;
        /// <summary>
        /// Panels group controls by source kind: text fields, grid, file, XML, image and article
        /// image each have their own panel, so a file type can show or hide one panel as a whole.
        /// </summary>
        private System.Windows.Forms.Panel panelCampos;
        private System.Windows.Forms.Panel panelGrid;
        private System.Windows.Forms.GroupBox gTransformaciones;
        private DevExpress.XtraGrid.GridControl grdDatosTransformacion;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDatosTransformacion;
        private DevExpress.XtraGrid.Columns.GridColumn gcCampo;
        private DevExpress.XtraGrid.Columns.GridColumn gcValorOriginal;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritValorOriginal;
        private DevExpress.XtraGrid.Columns.GridColumn gcValorTransformado;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ritValorTransformadoCombo;
        private System.Windows.Forms.Button btnBajaCampoTransformacion;
        private System.Windows.Forms.Button btnAltaCampoTransformacion;
        private System.Windows.Forms.Label lblCampoTransformacion;
        private DevExpress.XtraGrid.GridControl grdDatos;
        /// <summary>
        /// A LayoutView shows each row of the field table as a card rather than a grid row. Each
        /// column placed on the card (gcInitialLocation, gcLenght, gcName, gcType, gcGroup) is
        /// paired with its own LayoutViewField just below it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Layout.LayoutView grvDatos;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcInitialLocation;
        /// <summary>
        /// Spin editors for start position and length keep those cells numeric, so typed text never
        /// reaches the underlying column as a non-number.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit risLocation;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_gcInitialLocation;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcLenght;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit risLenght;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_gcLenght;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricName;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_gcName;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricType;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_gcType;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gcGroup;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        /// <summary>
        /// A checked combo editor lets one cell hold several checked items at once, instead of a
        /// single choice as in ricName and ricType.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit ricGroup;
        private System.Windows.Forms.Panel pnlBotones;
        private System.Windows.Forms.Button btnAddCampo;
        private System.Windows.Forms.Button btnDeleteCampo;
        private System.Windows.Forms.Button btnGenerarListaCampos;
        /// <summary>
        /// A second, separate grid for XML sources, with its own columns (gcNameXml onward) and its
        /// own repository editors. Changes made to the text-file card view do not carry over to
        /// this grid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdDatosXml;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDatosXml;
        private System.Windows.Forms.Panel panelLineaInicial;
        /// <summary>
        /// The DevExpress SpinEdit for the starting line restricts input to numbers, so the value
        /// read from it is always numeric.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit seLineaInicial;
        private System.Windows.Forms.Label lblLineaInicial;
        private System.Windows.Forms.ComboBox cboTipoFichero;
        private System.Windows.Forms.Label lblTipoFichero;
        private System.Windows.Forms.Panel panelSeparador;
        /// <summary>
        /// Free-text separator box; btnTab sits beside it so a tab character, which a user cannot
        /// type into a single-line TextBox, can still be entered.
        /// </summary>
        private System.Windows.Forms.TextBox txtSeparator;
        private System.Windows.Forms.Label lblSeparatorText;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.ComboBox cboTipoOperacion;
        private System.Windows.Forms.Button btnTab;
        private System.Windows.Forms.Label lblTipoOperacion;
        private System.Windows.Forms.Button btnCargarFichero;
        /// <summary>
        /// The FTP checkbox sits next to separate site, directory and file boxes, which hold the
        /// remote location apart from the local path in txtFichero.
        /// </summary>
        private System.Windows.Forms.CheckBox chkFtp;
        private System.Windows.Forms.Label lblFichero;
        private System.Windows.Forms.TextBox txtFichero;
        private System.Windows.Forms.TextBox txtFicheroRegular;
        private System.Windows.Forms.Label lblNombreFicheroComodin;
        private System.Windows.Forms.TextBox txtSitioFtp;
        private System.Windows.Forms.TextBox txtDirectorioFtp;
        private System.Windows.Forms.TextBox txtFicheroFtp;
        private System.Windows.Forms.TextBox txtFtp;
        /// <summary>
        /// FormResizer from the Resizer library, which scales the controls when the window size
        /// changes.
        /// </summary>
        private Resizer.FormResizer formResizer;
        private System.Windows.Forms.SaveFileDialog saveFileDialogImportacion;
        protected System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelFile;
        private UcFileField FileField;
        private UcFileSeparator FileSeparator;
        private System.Windows.Forms.Label lblFicheroProcesado;
        private System.Windows.Forms.TextBox txtCarpetaProcesado;
        private System.Windows.Forms.TextBox txtFicheroProcesado;
        /// <summary>
        /// Default-processed checkbox paired with the folder and file boxes above it, which hold
        /// where handled files are moved.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDefectoProcesado;
        private System.Windows.Forms.Button btnGuardarFichero;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox chkSeccionMasCodigo;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricNameXml;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricTypeXml;
        private DevExpress.XtraGrid.Columns.GridColumn gcNameXml;
        private DevExpress.XtraGrid.Columns.GridColumn gcTypeXml;
        private DevExpress.XtraGrid.Columns.GridColumn gcCampoXml;
        private DevExpress.XtraGrid.Columns.GridColumn gcValorXml;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroupXml;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricGroupNumberXml;
        private DevExpress.XtraGrid.Columns.GridColumn gcInitialLocationXml;
        private DevExpress.XtraGrid.Columns.GridColumn gcLenghtXml;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit ricGroupXml;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit risLocationXml;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit risLenghtXml;
        private System.Windows.Forms.Panel panelXml;
        private System.Windows.Forms.Button btnAddCampoXml;
        private System.Windows.Forms.Button btnDeleteCampoXml;
        private System.Windows.Forms.Panel panelTipoOperacion;
        private System.Windows.Forms.GroupBox gTransformacionesXml;
        /// <summary>
        /// XML transformations get their own grid, buttons and label that mirror gTransformaciones,
        /// so both sources keep separate original-to-transformed value lists.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdDatosTransformacionXml;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDatosTransformacionXml;
        private DevExpress.XtraGrid.Columns.GridColumn gcCampoTransXml;
        private DevExpress.XtraGrid.Columns.GridColumn gcValorOriginalXml;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritValorOriginalXml;
        private DevExpress.XtraGrid.Columns.GridColumn gcValorTransformadoXml;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ritValorTransformadoComboXml;
        private System.Windows.Forms.Button btnBajaCampoTransformacionXml;
        private System.Windows.Forms.Button btnAltaCampoTransformacionXml;
        private System.Windows.Forms.Label lblCampoTransformacionXml;
        private System.Windows.Forms.Panel panelNivelNodo;
        /// <summary>
        /// Node level is a numeric SpinEdit, so the XML depth entered is always a number.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit seNivelNodo;
        private System.Windows.Forms.Label lblNivelNodo;
        private System.Windows.Forms.Panel panelImagen;
        /// <summary>
        /// Image grid rows tie a scale, a path and an image type together. gcDirMaestra, gcIdTienda
        /// and gcIdTipoImagen sit beside the visible columns.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdDatosImagen;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDatosImagen;
        private DevExpress.XtraGrid.Columns.GridColumn gcBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcPath;
        private DevExpress.XtraGrid.Columns.GridColumn gcTextoTipoImagen;
        private System.Windows.Forms.Button btnAddBalanza;
        private System.Windows.Forms.Button btnDeleteBalanza;
        /// <summary>
        /// Lookup editor whose dropdown is the rivBalanza grid view. It lists the scale columns
        /// from gcNombreBalanza through gcTiendaBalanza, so the user picks a scale from the master
        /// data instead of typing it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit riBalanza;
        private DevExpress.XtraGrid.Views.Grid.GridView rivBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcNombreBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcDirMaestraBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcDirIPBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcPuertoTxBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcPuertoRxBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcModeloBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcDisplayBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcTiendaBalanza;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riTipoImagen;
        private DevExpress.XtraGrid.Columns.GridColumn gcDirMaestra;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdTienda;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdTipoImagen;
        /// <summary>
        /// An MRU editor keeps the values entered before, so image paths already used can be chosen
        /// again from its list.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit riPathImagen;
        private System.Windows.Forms.GroupBox gbImagenBalanza;
        /// <summary>
        /// Text editor used for cells meant only for display, such as values that come from the
        /// chosen scale.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riReadOnly;
        private System.Windows.Forms.Panel panelImagenArticulo;
        private System.Windows.Forms.ComboBox cboTipoImagen;
        private System.Windows.Forms.Label lblTipoImagen;
        private System.Windows.Forms.Label lblCarpetaImagen;
        private System.Windows.Forms.Button btnCargarCarpeta;
        private System.Windows.Forms.TextBox txtCarpetaImagen;
        /// <summary>
        /// A ListView that shows the image files found in the folder typed into txtCarpetaImagen.
        /// </summary>
        private System.Windows.Forms.ListView lvwImagenes;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit ricListaGrupos;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricLenghtCode;
        /// <summary>
        /// Text box for the code page used to read the file's bytes as text. A wrong value changes
        /// how accented characters appear in the preview.
        /// </summary>
        private System.Windows.Forms.TextBox txtCodePageFichero;
        private System.Windows.Forms.Label lblCodePage;
        private System.Windows.Forms.Button btnRecargar;

        #region PROPIEDADES

        /// <summary>
        /// Propiedad pública para leer o escribir en la variable this.ficheroConSeparadorCampos
        /// </summary>
        /// <returns></returns>
        public bool FicheroConSeparadorCampos
        {
            // Plain field access with no checks. Setting it changes no control, not even
            // txtSeparator, so the caller must keep the screen and the flag in step.
            get { return ficheroConSeparadorCampos; }
            set { ficheroConSeparadorCampos = value; }
        }
        /// <summary>
        /// Propiedad pública para leer o escribir en la variable this.modificadoVinculadoImportacion
        /// </summary>
        /// <returns></returns>
        public bool ModificadoVinculadoImportacion
        {
            // The setter only stores the flag. Nothing here raises an event or saves, so the code
            // that reads it decides when to persist the change.
            get { return modificadoVinculadoImportacion; }
            set { modificadoVinculadoImportacion = value; }
        }
        /// <summary>
        /// Propiedad pública para leer o escribir en la variable this.ModificadoCamposImportacion
        /// </summary>
        /// <returns></returns>
        public bool ModificadoCamposImportacion
        {
            // Same pattern as the other modification flags: a bare read and write with no side
            // effects.
            get { return modificadoCamposImportacion; }
            set { modificadoCamposImportacion = value; }
        }
        /// <summary>
        /// Propiedad pública para leer o escribir en la variable this.modificadoCamposTransformacion
        /// </summary>
        /// <returns></returns>
        public bool ModificadoCamposTransformacion
        {
            // Tracks the transformation grid apart from the field grid, so each table can be saved
            // on its own.
            get { return modificadoCamposTransformacion; }
            set { modificadoCamposTransformacion = value; }
        }
        /// <summary>
        /// Propiedad pública para leer la variable tipoFicheroSeleccionado
        /// </summary>
        /// <returns></returns>
        public static string TipoFicheroImportacion
        {
            // Static and read-only from outside, so one value is shared by every FrmImport
            // instance. Opening a second import window overwrites what the first stored, and only
            // code in this class can assign the field behind it.
            get { return tipoFicheroSeleccionado; }
        }
        /// <summary>
        /// Propiedad para leer o escribir en la variable this.rangePosicionInicioPadre
        /// </summary>
        /// <returns></returns>
        private int RangePosicionInicioPadre
        {
            get
            {
                // Private wrapper over the parent range start used for XML. It adds no validation,
                // so it holds whatever position was last assigned.
                return rangePosicionInicioPadre;
            }
            set
            {
                // There is no check against RangePosicionFinPadre, so start may be set beyond end.
                rangePosicionInicioPadre = value;
            }
        }
        /// <summary>
        /// Propiedad para leer o escribir en la variable this.rangePosicionFinPadre
        /// </summary>
        /// <returns></returns>
        private int RangePosicionFinPadre
        {
            get
            {
                // Getter for the end of the parent range; it returns 0 until a value is assigned.
                return rangePosicionFinPadre;
            }
            set
            {
                rangePosicionFinPadre = value;
            }
        }
        /// <summary>
        /// Public, unlike the parent range pair above, so other classes can read and move the range
        /// for the value taken from the XML.
        /// </summary>
        public int RangePosicionInicio
        {
            get
            {
                return rangePosicionInicio;
            }
            set
            {
                // No bounds or ordering check: a negative value or one past RangePosicionFin is
                // stored as it stands.
                rangePosicionInicio = value;
            }
        }
        public int RangePosicionFin
        {
            get
            {
                // End of the value range; it starts at 0, the same as the start, until assigned.
                return rangePosicionFin;
            }
            set
            {
                rangePosicionFin = value;
            }
        }
        /// <summary>
        /// Propiedad pública para leer o escribir en la variable this.ModificadoPosicionCamposImportacion
        /// </summary>
        /// <returns></returns>
        public bool ModificadoPosicionCamposImportacion
        {
            // Set apart from ModificadoCamposImportacion, so a change in position alone can be
            // told from a change in field content.
            get { return modificadoPosicionCamposImportacion; }
            set { modificadoPosicionCamposImportacion = value; }
        }
        public bool ModificadoImagenes
        {
            // Covers only the image import rows (the grdDatosImagen data), not the field or
            // transformation tables.
            get { return modificadoImagenes; }
            set { modificadoImagenes = value; }
        }
        /// <summary>
        /// Computed on every read with no caching. Each access rebuilds the path and loads the
        /// config file again, so a read inside a loop loads the file each time, and edits to the
        /// file show on the next read.
        /// </summary>
        public bool EsBraritoIntegracion
        {
            get
            {
                // Default result. It stays false whenever the file, the setting or a numeric value
                // is missing.
                bool esBraritoIntegracion = false;
                // The appSettings key that the XPath query below looks for.
                string tagClienteActual = "CURRENT_CUSTOMER";
                string valorClienteActualTexto = string.Empty;
                int valorClienteActualNum = 0;
                // The path is based on the folder of the running executable, not on the current
                // directory, so launching from a shortcut with another working folder does not
                // change it.
                string sWAppPath = Application.StartupPath;
                // The RGI folder beside the program's folder, where the designs are written too
                // (DataDesignManager): "C:\App\DORROREL" gives "C:\App\RGI".
                string sDirectoryToRestore = Path.GetDirectoryName(sWAppPath) + "\\RGI";
                // Reads the config file of the sibling RGI executable, not this program's own
                // configuration.
                string sdirectoryConfigFile = sDirectoryToRestore + "\\RGI.exe.config";
                // When the file does not exist, the method skips all parsing and returns false
                // without raising an exception.
                if (File.Exists(sdirectoryConfigFile))
                {
                    System.Xml.XmlDocument xmlConfigFile = new System.Xml.XmlDocument();
                    // With XmlResolver set to null, Load resolves no external DTDs or entities
                    // named in the file.
                    xmlConfigFile.XmlResolver = null;
                    // Load throws XmlException when the file is not well-formed XML. This property
                    // does not catch it.
                    xmlConfigFile.Load(sdirectoryConfigFile);
                    // The XPath selects the first add element under configuration/appSettings
                    // whose key attribute equals CURRENT_CUSTOMER. When the key appears more than
                    // once, only the first one counts.
                    System.Xml.XmlNode oNode = xmlConfigFile.SelectSingleNode("configuration/appSettings/add[@key=\"" + tagClienteActual + "\"]");
                    // When no matching element exists, valorClienteActualTexto stays empty and the
                    // parse below fails.
                    if (oNode != null)
                    {
                        //tomamos el texto del atributo value
                        valorClienteActualTexto = oNode.Attributes["value"].Value;
                    }
                    // TryParse leaves valorClienteActualNum at 0 on empty or non-numeric text. For
                    // example, "7" gives 7, while "abc" or " 7x" gives 0.
                    int.TryParse(valorClienteActualTexto, out valorClienteActualNum);
                    // The enum member is cast to int and compared by number. The result is true
                    // only for that exact integer in the config value.
                    if (valorClienteActualNum == (int)CommonClasses.Globales.Cliente.BRARITO)
                    {
                        esBraritoIntegracion = true;
                    }
                }

                // A single return point, so every path above (missing file, missing key, other
                // customer) ends at the same default.
                return esBraritoIntegracion;
            }
        }
        #endregion

        #region METODOS DEL FIRMULARIO Y GENERACION



        /// <summary>
        /// The parameterless base constructor runs implicitly. No operation, DataSet or row is
        /// passed, and oConexionImport stays null.
        /// </summary>
        public FrmImport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="Operacion"></param>
        /// <param name="ds"></param>
        /// <param name="da"></param>
        /// <param name="tabla"></param>
        /// <param name="filaActual"></param>
        public FrmImport(string Operacion, DataSet ds, DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            // The base constructor runs first with the operation, data and row index.
            // InitializeComponent then builds the controls, so they exist before any later code
            // touches them.
            InitializeComponent();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="Operacion"></param>
        /// <param name="ds"></param>
        /// <param name="da"></param>
        /// <param name="tabla"></param>
        /// <param name="filaActual"></param>
        /// <param name="conexion"></param>
        public FrmImport(string Operacion, DataSet ds, DbDataAdapter da, string tabla, int filaActual, IDbConnection conexion)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            // Same order as the overload above. The controls are built before the connection field
            // is assigned.
            InitializeComponent();
            // Only this overload stores a connection. After the other two constructors,
            // oConexionImport stays null, so any code that queries through it needs this one.
            oConexionImport = conexion;
        }

        /// <summary>
        /// Traduce los controles de la ventana a partir de las etiquetas de Configuracion.xml
        /// </summary>
        public override void TraducirPantalla()
        {
            // The base version runs first, and the assignments below then set this form's own
            // labels, including the title, over anything it set.
            base.TraducirPantalla();
            // Each caption comes from a key looked up through AccesoMensajes.ObtenerTraduccion. A
            // key with no translation changes only what that call returns.
            lblTitulo.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_Titulo");
            // Labels add the translated "DosPuntos" text after the caption, so the colon follows
            // the language too. Check boxes such as chkActivo leave it out.
            lblIdImportacion.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_IdImportacion") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            chkActivo.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_Activo");
            lblDescripcion.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_NombreImportacion") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblLineaInicial.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_LineaInicio") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblTipoFichero.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoFichero") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblTipoOperacion.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoOperacion") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblSeparator.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_SeparadorCampos") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblFichero.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroCargar") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblNombreFicheroComodin.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroRegular") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            // This key has no "dat_importacion_" prefix, unlike its neighbours, so it must exist
            // under that exact name.
            chkSeccionMasCodigo.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("SeccionMasCodigo");
            lblNivelNodo.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_NivelNodo") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblTipoImagen.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_TipoImagen") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblCarpetaImagen.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_CarpetaImportacion") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            // The FTP caption is upper-cased with the current thread culture, so the result can
            // differ between languages for letters with special case rules.
            chkFtp.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Ftp").ToUpper();
            lblCodePage.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("CodePageFichero") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            // These field captions reuse the same keys as the XML grid columns set below, so
            // editing one key renames the column in both grids.
            gcInitialLocation.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_PosicionInicial");
            gcLenght.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_Longitud");
            gcName.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campo_IdCampoBalanza");
            gcType.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campo_IdTipo");
            gcGroup.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campo_IdGrupoArticulo");
            gTransformaciones.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_Titulo");
            // Set to an empty string rather than translated, so the label starts blank whatever
            // the language.
            lblCampoTransformacion.Text = string.Empty;
            // Captions for the transformation grid; the XML transformation grid's columns get no
            // caption in this method.
            gcValorOriginal.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorOriginal");
            gcValorTransformado.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorTransformado");
            // These two captions belong only to the XML grid, which shows the XML element name and
            // its value next to the shared position, length, name, type and group columns.
            gcCampoXml.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_CampoXml");
            gcValorXml.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_ValorXml");
            gcInitialLocationXml.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_PosicionInicial");
            gcLenghtXml.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campos_Longitud");
            gcNameXml.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campo_IdCampoBalanza");
            gcTypeXml.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campo_IdTipo");
            gcGroupXml.Caption = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_campo_IdGrupoArticulo");

            // The processed-file label follows the same label-plus-colon pattern, while
            // chkDefectoProcesado, being a check box, gets its caption without a colon.
            lblFicheroProcesado.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_FicheroProcesado") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            chkDefectoProcesado.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_DefectoProcesado");
        }
        #endregion
    }
}
