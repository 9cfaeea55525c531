/*
 * Drives the maintenance of one row of the table named by tablaPantalla inside dsPantalla, with
 * the row reached through the BindingSource bmb and, when a GridView is passed in, kept in step
 * with that grid's focused row. Loading runs a fixed sequence of virtual hooks that derived forms
 * override: unhook events, translate, load extra data, bind, apply permissions, lock keys,
 * position, compute, enable controls, rehook events. DataSet.RejectChanges is called between these
 * stages so values pushed in by binding are not kept as edits. The accept button branches on the
 * OperacionPantalla string. Each insert, update or delete goes through daPantalla inside a
 * transaction and calls the Carga*Command, ValidarDatos and Otras* hooks at fixed points. The
 * navigation buttons, the filter builders and the Parse* binding handlers share bmb, grvDatos,
 * filaActualPantalla and redondeo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using MySql.Data.MySqlClient;

using GarbeLor;
using DevExpress.Utils;
using Formato;

namespace SolmeZo
{
    public partial class frmHijoDetalle : GarbeLor.OtherControls.Form
    {
        protected int posAntCombo;
        public string TablasDependientes = string.Empty;
        
        /// <summary>
        /// Mode string that every switch in this class compares against: "Visualizar", "Alta",
        /// "Modificacion", "Baja", "Filtro" or "Copiar". Any other value makes Posicionar leave the
        /// binding alone and makes the accept button do nothing.
        /// </summary>
        public string OperacionPantalla;
        /// <summary>
        /// Name of the table inside dsPantalla, used as the BindingSource DataMember and in every
        /// daPantalla.Update call. The names "dat_articulo", "dat_configuracion" and
        /// "dat_plantilla_plu" switch on special paths further down.
        /// </summary>
        public string tablaPantalla;
        public DataSet dsPantalla;
        /// <summary>
        /// Adapter whose Insert, Update and Delete commands are filled on demand by the
        /// Carga*Command hooks before the save paths call Update with tablaPantalla.
        /// </summary>
        public System.Data.Common.DbDataAdapter daPantalla;
        /// <summary>
        /// Binding source over dsPantalla and tablaPantalla. It is null until VincularDatos or
        /// VincularCamposOperacion creates it, and its Position selects the row shown.
        /// </summary>
        public BindingSource bmb;
        /// <summary>
        /// Index into the table's Rows collection, which is a data source index and not a grid row
        /// handle. The navigation helpers rewrite it on every move, and the delete and copy paths
        /// read the row at this index.
        /// </summary>
        public int filaActualPantalla;
        /// <summary>
        /// Set to true only after a transaction commits. The caller can read it once the dialog
        /// closes to tell whether anything was saved.
        /// </summary>
        public bool AceptarCorrecto = false;

        /// <summary>
        /// Set only by the constructor that takes a GridView. The navigation, the button colouring
        /// and the focus after an insert all read it.
        /// </summary>
        protected GridView grvDatos;

        private System.Data.IDbDataAdapter adaptador;
        private IDbCommand comando;
        /// <summary>
        /// Holds the transaction of the most recent save. Every catch block rolls it back when it
        /// is not null.
        /// </summary>
        private IDbTransaction transaccion;

        /// <summary>
        /// Compared in the DesplazarRegistro switch. btnNavegador_Click picks one of these two
        /// values from the clicked button's name.
        /// </summary>
        private const String UP = "UP";
        private const String DOWN = "DOWN";

        /// <summary>
        /// True only while frmHijoDetalle_Load runs. Its finally block resets it, so event handlers
        /// can tell setup from user input.
        /// </summary>
        protected bool cargando;
        /// <summary>
        /// True while a save is in progress. It is reset after the accept switch and in the finally
        /// block of GuardarDatosModificacion.
        /// </summary>
        protected bool guardando;

        /// <summary>
        /// -1 means no decimal count has been fixed yet. The first Parse handler that runs sets it,
        /// and every other handler then reuses that value. For example, if ParsePeso runs first,
        /// redondeo becomes 3, and ParsePrecio afterwards also rounds to 3 decimals instead of
        /// asking the currency setting.
        /// </summary>
        protected int redondeo = -1;

        /// <summary>
        /// Replaced on load by the culture's currency decimal separator. ctrlDecimal_KeyPress turns
        /// both '.' and ',' into this character.
        /// </summary>
        public char separadorDecimal = ',';

        #region Constructors

        /// <summary>
        /// Parameterless constructor that only builds the controls. No data fields are set, so the
        /// load sequence finds dsPantalla null.
        /// </summary>
        public frmHijoDetalle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the row index directly and leaves grvDatos unset. ObtenerControlesFormulario uses
        /// this signature when it creates derived forms by reflection.
        /// </summary>
        public frmHijoDetalle(string Operacion, DataSet ds,
            DbDataAdapter da, string tabla, int filaActual)
        {
            InitializeComponent();
            // Keeps the bottom button panel above any controls that derived forms place over it.
            pnlBotonesHijoDetalle.BringToFront();
            OperacionPantalla = Operacion;
            dsPantalla = ds;
            daPantalla = da;
            filaActualPantalla = filaActual;
            tablaPantalla = tabla;
        }

        /// <summary>
        /// Takes the grid and derives the row index from the grid's focused row, so the dialog
        /// opens on whatever row the user had selected.
        /// </summary>
        public frmHijoDetalle(string Operacion, DataSet ds,
            DbDataAdapter da, string tabla, GridView grvDatos_)
        {
            InitializeComponent();
            pnlBotonesHijoDetalle.BringToFront();
            OperacionPantalla = Operacion;
            dsPantalla = ds;
            daPantalla = da;
            grvDatos = grvDatos_;
            // Converts the focused visual row handle, which depends on sorting and grouping, into
            // the index of the row in the underlying data source.
            filaActualPantalla = grvDatos.GetDataSourceRowIndex(grvDatos.FocusedRowHandle);
            // A negative handle, as when no data row is focused, would give a negative index, so
            // it is clamped to the first row.
            if (filaActualPantalla < 0)
            {
                filaActualPantalla = 0;
            }
            tablaPantalla = tabla;
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Runs the initialisation hooks in a set order. Binding must exist before Posicionar moves
        /// or adds rows, and events are added only at the end so derived handlers do not fire while
        /// values are being loaded.
        /// </summary>
        protected void frmHijoDetalle_Load(object sender, EventArgs e)
        {
            try
            {
                // Skipped in the designer, where dsPantalla and the global settings are not
                // available.
                if (!DesignMode)
                {
                    //General
                    cargando = true;
                    // Enables the custom text box drawing before layout changes, so the restyling
                    // reaches every control created by InitializeComponent.
                    Formato.Estilos.HabilitarDibujadoEnTextBoxes(this);

                    pnlBotonesHijoDetalle.BringToFront();
                    // The audit label panel sits behind the buttons. Its labels carry values for
                    // the save path but are not meant to be seen.
                    panelOperacion.SendToBack();

                    // Cargamos posibles problemas de inicializado
                    QuitarEventos();

                    // Remarcamos boton indicativo de la operación actual.
                    ResaltarBoton();
                    //
                    // Traducir los label
                    //
                    TraducirPantalla();
                    // Carga los datos otros datos que no son los del datagridview y muestra los colores
                    CargarOtrosDatos();
                    // Carga los datos otros datos que no son los del datagridview y muestra los colores
                    CargarOtrosDatosEspeciales();

                    // Vinculacion con DataRow y cargar datos Cabecera                
                    if (dsPantalla != null)
                    {
                        // Discards any pending edits before binding, so the row shown starts from
                        // the values last accepted into the DataSet.
                        dsPantalla.RejectChanges();
                    }

                    // Derived forms add their control bindings here. The base version only creates
                    // bmb.
                    VincularDatos();

                    if (dsPantalla != null)
                    {
                        // Binding can write formatted control values back into the current row.
                        // Rejecting again drops those changes so the row does not appear Modified.
                        dsPantalla.RejectChanges();
                    }

                    // Aplicar permisos del usuario a los controles.
                    if (Globales.UsuarioActual != null)
                    {
                        // Permissions are applied after binding and before key locking. This order
                        // lets BloquearClaves narrow access further on top of the user's rights.
                        Globales.UsuarioActual.Aplicar_Permisos_Control(this);
                    }

                    // Bloquear el valor de la clave principal cuando es Autonumerica.
                    BloquearClaves();

                     if (dsPantalla != null)
                     {
                         // Keeps the row unmodified once permissions and key locking have run.
                         dsPantalla.RejectChanges();
                     }   
                    

                    // Poner en modo edicion el registro actual.
                    if (tablaPantalla != "dat_plantilla_plu")
                    {
                        // For the "dat_plantilla_plu" table no row is positioned or added, and the
                        // audit labels are not filled.
                        Posicionar();
                    }
                    if (dsPantalla != null)
                    {
                        // In Copiar, Posicionar has already committed the copied row with EndEdit,
                        // so it is Added. RejectChanges would remove it, so the rejection is
                        // skipped only in that mode.
                        if (OperacionPantalla != "Copiar")
                        {
                            dsPantalla.RejectChanges();
                        }
                    }                    

                    //Ponermos el datasource de los combos
                    CalcularDatos();
                    if (dsPantalla != null)
                    {
                        if (OperacionPantalla != "Copiar")
                        {
                            dsPantalla.RejectChanges();
                        }
                    }                    

                    // En visualizar cambiar el estilo de los controles
                    HabilitarControles();

                    // Añadir eventos
                    AnadirEventos();

                    // Runs after events are attached, so derived variable setup can rely on
                    // handlers already being in place.
                    InicializarVariables();

                    // Read on every load, so a change to the culture settings takes effect the
                    // next time a dialog opens.
                    ObtenerSeparadorDecimal();
                }
            }
            catch (Exception exp)
            {
                // Any failure during setup is logged and shown, but the dialog stays open with
                // whatever stages completed.
                Log.EscribirError(exp.StackTrace, exp.Message);
                CustomMessageBox.Show(exp.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Always cleared, even after an exception, so later events are not treated as part
                // of loading.
                cargando = false;
            }
        }

        protected virtual void bCancelar_Click(object sender, EventArgs e)
        {
            if (Globales.Config.PitidosAplicacion)
            {
                // Beeps for 80 milliseconds at the configured frequency before acting.
                Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            }
            switch (this.OperacionPantalla)
            {
                case "Alta":
                case "Copiar":
                    // A new or copied row always counts as a change, so confirmation is asked
                    // without checking its row state.
                    if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("sePerderanLosCambios"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (bmb != null)
                        {
                            // EndEdit commits the pending new row into the table as Added. The
                            // following RejectChanges then removes it completely.
                            bmb.EndEdit();
                        }
                        dsPantalla.RejectChanges();
                        this.Close();
                    }
                    else
                    {
                        // btnCancelar carries DialogResult.Cancel, which would close the modal
                        // dialog. Resetting it to None keeps the dialog open when the user answers
                        // No.
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                    }
                    break;
                case "Modificacion":
                    try
                    {
                        if (bmb != null)
                        {
                            // EndEdit pulls the controls' values into the row first, so the
                            // RowState check below sees what the user typed.
                            bmb.EndEdit();
                            // Only a Modified row triggers the confirmation. An unchanged row is
                            // closed straight away.
                            if (((DataRowView)(bmb.Current)).Row.RowState == DataRowState.Modified)
                            {
                                if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("sePerderanLosCambios"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    dsPantalla.RejectChanges();
                                    this.Close();
                                }
                                else
                                {
                                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                                }
                            }
                            else
                            {
                                dsPantalla.RejectChanges();
                                this.Close();
                            }
                        }
                        else
                        {
                            dsPantalla.RejectChanges();
                            this.Close();
                        }
                    }
                    catch (Exception exc)
                    {
                        // If any of the steps above fails, the edits are still discarded and the
                        // dialog closes.
                        GarbeLor.Log.EscribirError(exc.StackTrace, exc.Message);
                        dsPantalla.RejectChanges();
                        this.Close();
                    }
                    break;
                default:
                    // Visualizar, Baja and Filtro close without touching the DataSet.
                    this.Close();
                    break;
            }
        }
        /// <summary>
        /// Binds the five audit labels to the row's IdEmpresa, Operacion, Modificado, Usuario and
        /// TimeStamp columns. Adding a binding pushes the row's current values into each label,
        /// which is why the texts are captured first and restored afterwards. The save paths call
        /// bmb.EndEdit right after this method, which pulls the restored label texts into the row.
        /// </summary>
        protected void VincularCamposOperacion()
        {
            string idempresa = this.lblIdEmpresa.Text;
            string operacion = this.lblOperacion.Text;
            string modificado = this.lblModificado.Text;
            string NombreUsuario = this.lblNombreUsuario.Text;

            // A derived VincularDatos may not have created the binding source, so one is made here
            // over the same table.
            if (bmb == null)
            {
                bmb = new BindingSource();
                bmb.DataSource = dsPantalla;
                bmb.DataMember = tablaPantalla;
            }

            // Each check stops a second binding being added to the same Text property. That
            // matters because this method runs on every save, and Visualizar has already bound
            // these labels in Posicionar.
            if (lblIdEmpresa.DataBindings["Text"] == null)
            {
                this.lblIdEmpresa.DataBindings.Add("Text", bmb, "IdEmpresa");
            }
            if (lblOperacion.DataBindings["Text"] == null)
            {
                this.lblOperacion.DataBindings.Add("Text", bmb, "Operacion");
            }
            if (lblModificado.DataBindings["Text"] == null)
            {
                this.lblModificado.DataBindings.Add("Text", bmb, "Modificado");
            }
            if (lblNombreUsuario.DataBindings["Text"] == null)
            {
                this.lblNombreUsuario.DataBindings.Add("Text", bmb, "Usuario");
            }
            if (lblTimeStamp.DataBindings["Text"] == null)
            {
                this.lblTimeStamp.DataBindings.Add("Text", bmb, "TimeStamp");
            }

            lblIdEmpresa.Text = idempresa;
            lblOperacion.Text = operacion;
            lblModificado.Text = modificado;
            lblNombreUsuario.Text = NombreUsuario;

            // The time stamp is not restored from the captured text. It is always refreshed from
            // the database server's clock, so the saved row carries the save time.
            lblTimeStamp.Text = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString();
            EscribirVinculos(this);
        }

        /// <summary>
        /// Escribe en la fila actual el valor de cada control vinculado a bmb, como hace EndEdit en
        /// .NET (el de Mono no recoge los valores de los controles). Un valor que no se puede
        /// convertir deja la fila como estaba.
        /// </summary>
        private void EscribirVinculos(Control padre)
        {
            foreach (Control control in padre.Controls)
            {
                foreach (Binding vinculo in control.DataBindings)
                {
                    if (vinculo.DataSource == bmb)
                    {
                        try { vinculo.WriteValue(); }
                        catch (Exception) { }
                    }
                }
                EscribirVinculos(control);
            }
        }

        /// <summary>
        /// Moves bmb to the row for the current mode, or adds a new row, and writes the audit
        /// labels. Those labels feed the row through VincularCamposOperacion when saving. In every
        /// case it finishes by colouring the navigation buttons.
        /// </summary>
        private void Posicionar()
        {
            if (bmb != null)
            {
                switch (OperacionPantalla)
                {
                    case "Visualizar":
                        // Viewing shows the stored row as it is. The audit labels are bound
                        // directly to the row instead of being overwritten.
                        bmb.Position = filaActualPantalla;

                        // si es visualizar, desabilitar la pantalla
                        Formato.Estilos.CambiarEstiloControles(this, false);
                        // anihadimos el bind de la info de operacion
                        this.lblIdEmpresa.DataBindings.Add("Text", bmb, "IdEmpresa");
                        this.lblOperacion.DataBindings.Add("Text", bmb, "Operacion");
                        this.lblModificado.DataBindings.Add("Text", bmb, "Modificado");
                        this.lblNombreUsuario.DataBindings.Add("Text", bmb, "Usuario");
                        this.lblTimeStamp.DataBindings.Add("Text", bmb, "TimeStamp");
                        break;
                    case "Alta":
                        // AddNew creates a pending row that only enters the table when EndEdit
                        // runs during the save. The labels mark it as operation "A" with
                        // Modificado set to "1". The new row is made the current one (Mono's BindingSource.AddNew
                        // leaves the position where it was).
                        bmb.Position = bmb.IndexOf(bmb.AddNew());
                        this.lblIdEmpresa.Text = Globales.IdEmpresa.ToString();
                        this.lblModificado.Text = "1";
                        this.lblOperacion.Text = "A";
                        this.lblNombreUsuario.Text = Globales.UsuarioActual.NombreUsuario;
                        this.lblTimeStamp.Text = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString();
                        break;
                    case "Modificacion":
                        // Positions on the existing row and stamps it as operation "M" with the
                        // current company, user and server time.
                        bmb.Position = filaActualPantalla;
                        this.lblIdEmpresa.Text = Globales.IdEmpresa.ToString();
                        this.lblModificado.Text = "1";
                        this.lblOperacion.Text = "M";
                        this.lblNombreUsuario.Text = Globales.UsuarioActual.NombreUsuario;
                        this.lblTimeStamp.Text = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString();
                        break;
                    case "Filtro":
                        // The pending blank row only holds the criteria typed into the bound
                        // controls. The filter path builds a RowFilter from it and never saves it.
                        bmb.Position = bmb.IndexOf(bmb.AddNew());
                        break;
                    case "Baja":
                        bmb.Position = filaActualPantalla;

                        // Deletion shows the row read-only and stamps it as operation "B" ahead of
                        // the delete.
                        Formato.Estilos.CambiarEstiloControles(this, false);

                        this.lblIdEmpresa.Text = Globales.IdEmpresa.ToString();
                        this.lblModificado.Text = "1";
                        this.lblOperacion.Text = "B";
                        this.lblNombreUsuario.Text = Globales.UsuarioActual.NombreUsuario;
                        this.lblTimeStamp.Text = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString();
                        break;

                    case "Copiar":
                        // The pending new row is not yet in the table's Rows collection. So the
                        // source row is read by index and the RejectChanges on the table leaves
                        // the new row untouched.
                        DataRowView drvOriginal = (DataRowView)bmb.AddNew();
                        bmb.Position = bmb.IndexOf(drvOriginal);
                        DataRow drCopia = dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla];
                        dsPantalla.Tables[tablaPantalla].RejectChanges();
                        drvOriginal.BeginEdit();
                        // Copying the whole ItemArray also copies the primary key, which the loop
                        // below clears so the copy does not carry the source row's key.
                        drvOriginal.Row.ItemArray = drCopia.ItemArray;
                       
                        drvOriginal["Operacion"] = "A";

                        // Each primary key column is matched to a table column by its string form.
                        // That column is allowed to hold DBNull and the copy's value is set to
                        // DBNull.
                        for (int i = 0; i < dsPantalla.Tables[tablaPantalla].PrimaryKey.Length; i++)
                        {
                            DataColumn dcPKey = dsPantalla.Tables[tablaPantalla].PrimaryKey[i];
                            foreach (DataColumn dcTabla in drvOriginal.Row.Table.Columns)
                            {
                                if (String.Compare(dcPKey.ToString(), dcTabla.ToString()) == 0)
                                {
                                    dcTabla.AllowDBNull = true;
                                    drvOriginal.Row[dcPKey] = DBNull.Value;
                                }
                            }
                        }

                        // EndEdit adds the copy to the table as an Added row. This is why the load
                        // sequence skips RejectChanges in Copiar mode.
                        drvOriginal.EndEdit();
                        this.lblIdEmpresa.Text = Globales.IdEmpresa.ToString();
                        this.lblModificado.Text = "1";
                        this.lblOperacion.Text = "A";
                        this.lblNombreUsuario.Text = Globales.UsuarioActual.NombreUsuario;
                        this.lblTimeStamp.Text = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString();
                        break;
                }
            }
            // Runs even when bmb is null, so the buttons always reflect the mode.
            PintarColoresNavegador();
        }

        private void frmHijoDetalle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Dragging with the left button anywhere on the form moves the borderless window.
                FuncionesComunes.MoverFormulario(this.Handle);
            }
        }

        private void lblTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same drag-to-move behaviour for the title label, which covers the top of the
                // form and would otherwise swallow the mouse.
                FuncionesComunes.MoverFormulario(this.Handle);
            }
        }

        /// <summary>
        /// Subraya el boton de la operacion actual.
        /// </summary>
        private void ResaltarBoton()
        {
            // Modes without a case leave every button unhighlighted.
            switch (this.OperacionPantalla)
            {
                case "Visualizar":
                    Estilos.EfectoClick(btnVisualizar);
                    break;
                case "Alta":
                    Estilos.EfectoClick(btnNuevo);
                    break;
                case "Modificacion":
                    Estilos.EfectoClick(btnModificar);
                    break;
                case "Baja":
                    Estilos.EfectoClick(btnBorrar);
                    break;
                case "Filtro":
                    Estilos.EfectoClick(btnBuscar);
                    break;
                case "Copiar":
                    Estilos.EfectoClick(btnCopiar);
                    break;
            }
        }
        private void frmHijoDetalle_KeyUp(object sender, KeyEventArgs e)
        {
            // Si el usuario pulsa "enter" pasa a la siguiente casilla.
            if (e.KeyCode == Keys.Enter)
            {
                // The form has KeyPreview enabled, so Enter from any child control reaches this
                // handler and moves focus to the next control in tab order.
                this.ProcessTabKey(true);
            }
        }


        private void btnTeclado_Click(object sender, EventArgs e)
        {
            // pitido si es necesario
            if (Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            }
            // abrimos el teclado virtual
            Estilos.OpenVirtualTouchScreen();
        }


        /// <summary>
        /// Walks the control tree recursively and scales fonts larger than 9 points, and button
        /// images, by 0.78125. The font size is floored. For example, a 12 point font becomes
        /// Math.Floor(9.375) = 9 and a 10 point font becomes 7, while a 9 point font stays as it
        /// is. The new size comes from Font.Size in the font's own unit, while the test uses
        /// SizeInPoints.
        /// </summary>
        private void AjustarFuentesImagenes(Control padre)
        {
            int limiteFuente = 9;

            foreach (Control c in padre.Controls)
            {
                if (c.Font.SizeInPoints > limiteFuente)
                    c.Font = new Font(c.Font.Name, (float)Math.Floor((double)(c.Font.Size * 0.78125f)), c.Font.Style);
                if (c is Button)
                {
                    if (c.BackgroundImage != null)
                        c.BackgroundImage = c.BackgroundImage.GetThumbnailImage(Convert.ToInt16(c.BackgroundImage.Width * 0.78125f), Convert.ToInt16(c.BackgroundImage.Height * 0.78125f), null, IntPtr.Zero);
                    if (((Button)c).Image != null)
                        ((Button)c).Image = ((Button)c).Image.GetThumbnailImage(Convert.ToInt16(((Button)c).Image.Width * 0.78125f), Convert.ToInt16(((Button)c).Image.Height * 0.78125f), null, IntPtr.Zero);
                    // acción cuando la imagen del botón ha de ser cambiada (usada por pulsación de botones y pulsadores)
                    ((Button)c).BackgroundImageChanged += frmHijoDetalle_BackgroundImageChanged;
                }
                else if (c is DataGridView)
                {
                    if (((DataGridView)c).ColumnHeadersDefaultCellStyle.Font != null)
                    {
                        if (((DataGridView)c).ColumnHeadersDefaultCellStyle.Font.SizeInPoints > limiteFuente)
                            ((DataGridView)c).ColumnHeadersDefaultCellStyle.Font = new
                                   Font(((DataGridView)c).ColumnHeadersDefaultCellStyle.Font.Name,
                                    (float)Math.Floor((double)(((DataGridView)c).ColumnHeadersDefaultCellStyle.Font.Size * 0.78125f)),
                                    ((DataGridView)c).ColumnHeadersDefaultCellStyle.Font.Style);
                     }

                    if (((DataGridView)c).DefaultCellStyle.Font != null)
                    {
                        if (((DataGridView)c).DefaultCellStyle.Font.SizeInPoints > limiteFuente)
                            ((DataGridView)c).DefaultCellStyle.Font = new
                                    Font(((DataGridView)c).DefaultCellStyle.Font.Name,
                                    (float)Math.Floor((double)(((DataGridView)c).DefaultCellStyle.Font.Size * 0.78125f)),
                                    ((DataGridView)c).DefaultCellStyle.Font.Style);
                    }
                    if (((DataGridView)c).RowHeadersDefaultCellStyle.Font != null)
                    {
                        if (((DataGridView)c).RowHeadersDefaultCellStyle.Font.SizeInPoints > limiteFuente)
                            ((DataGridView)c).RowHeadersDefaultCellStyle.Font = new
                                    Font(((DataGridView)c).RowHeadersDefaultCellStyle.Font.Name,
                                    (float)Math.Floor((double)(((DataGridView)c).RowHeadersDefaultCellStyle.Font.Size * 0.78125f)),
                                    ((DataGridView)c).RowHeadersDefaultCellStyle.Font.Style);
                    }
                    if (((DataGridView)c).AlternatingRowsDefaultCellStyle.Font != null)
                    {
                        if (((DataGridView)c).AlternatingRowsDefaultCellStyle.Font.SizeInPoints > limiteFuente)
                            ((DataGridView)c).AlternatingRowsDefaultCellStyle.Font = new
                                    Font(((DataGridView)c).AlternatingRowsDefaultCellStyle.Font.Name,
                                    (float)Math.Floor((double)(((DataGridView)c).AlternatingRowsDefaultCellStyle.Font.Size * 0.78125f)),
                                    ((DataGridView)c).AlternatingRowsDefaultCellStyle.Font.Style);
                    }
                    if (((DataGridView)c).RowsDefaultCellStyle.Font != null)
                    {
                        if (((DataGridView)c).RowsDefaultCellStyle.Font.SizeInPoints > limiteFuente)
                            ((DataGridView)c).RowsDefaultCellStyle.Font = new
                                    Font(((DataGridView)c).RowsDefaultCellStyle.Font.Name,
                                    (float)Math.Floor((double)(((DataGridView)c).RowsDefaultCellStyle.Font.Size * 0.78125f)),
                                    ((DataGridView)c).RowsDefaultCellStyle.Font.Style);
                    }
                }
                // Recurses into containers, so controls nested in panels at any depth are also
                // scaled.
                if (c.Controls.Count > 0)
                    AjustarFuentesImagenes(c);
            }
        }

        /// <summary>
        /// Shrinks a newly assigned background image. The handler unsubscribes before assigning
        /// because that assignment raises BackgroundImageChanged again, which would otherwise
        /// shrink the image endlessly. It subscribes again afterwards so later changes are still
        /// caught.
        /// </summary>
        private void frmHijoDetalle_BackgroundImageChanged(object sender, EventArgs e)
        {
            Control c = sender as Control;
            if (null != c.BackgroundImage)
            {
                c.BackgroundImageChanged -= frmHijoDetalle_BackgroundImageChanged;
                c.BackgroundImage = c.BackgroundImage.GetThumbnailImage(Convert.ToInt16(c.BackgroundImage.Width * 0.78125f), Convert.ToInt16(c.BackgroundImage.Height * 0.78125f), null, IntPtr.Zero);
                c.BackgroundImageChanged += frmHijoDetalle_BackgroundImageChanged;
            }
        }
        #endregion

        #region Virtuales

        /// <summary>
        /// Accion al pulsar el botón Guardar, para escribir los datos en BBDD.
        /// </summary>
        protected virtual void btnAceptar_Click(object sender, EventArgs e)
        {
            // pitido si está activada la opción
            if (Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            }

            // Each branch below either saves inside its own transaction, applies a filter or just
            // closes. On any failure the DataSet changes are rejected and the dialog stays open.
            guardando = true;            
            switch (OperacionPantalla)
            {
                case "Visualizar":
                    this.Close();
                    break;
                case "Alta":
                case "Copiar":
                    try
                    {
                        // The adapter is kept through its IDbDataAdapter interface so its insert
                        // command can be read and checked here.
                        transaccion = null;
                        adaptador = daPantalla;
                        comando = adaptador.InsertCommand;
                        if (comando == null)
                        {
                            // When the adapter has no insert command, the derived
                            // CargaInsertCommand must build one before Update can send the new
                            // row.
                            CargaInsertCommand(daPantalla);
                            comando = adaptador.InsertCommand;
                        }
                        // When validation fails nothing is saved and the dialog stays open.
                        // ValidarDatos is expected to show its own messages.
                        if (ValidarDatos(OperacionPantalla))
                        {
                            // The transaction is opened on the shared connection, so
                            // OtrasInserciones and the main insert commit or roll back together.
                            transaccion = AccesoDatosGenerico.Connection.BeginTransaction();
                            VincularCamposOperacion();
                            if (bmb != null)
                            {
                                // EndEdit commits the pending new row and pulls the audit label
                                // values, restored by VincularCamposOperacion, into its columns.
                                bmb.EndEdit();
                            }
                            // Runs the hook again now that the row holds its final values and the
                            // transaction exists.
                            CargaInsertCommand(daPantalla);
                            // Update sends every Added row of the table through the insert
                            // command.
                            daPantalla.Update(dsPantalla, tablaPantalla);
                            OtrasInserciones();
                            // AcceptChanges runs before Commit, so the rows are marked unchanged
                            // once every database statement has succeeded.
                            dsPantalla.AcceptChanges();
                            transaccion.Commit();
                            transaccion = null;
                            AceptarCorrecto = true;
                            // bmb.Position is a data source index. GetRowHandle turns it into the
                            // grid handle, so the grid focuses the newly inserted row.
                            this.grvDatos.FocusedRowHandle = this.grvDatos.GetRowHandle(bmb.Position);
                            this.ModificarValoresPantalla();
                            this.Close();
                        }
                    }
                    catch (AbrirConexionException ace)
                    {
                        // Clearing InsertCommand forces it to be rebuilt on the next attempt.
                        // RejectChanges removes the added row from the table.
                        daPantalla.InsertCommand = null;
                        dsPantalla.RejectChanges();
                        if (transaccion != null)
                        {
                            transaccion.Rollback();
                        }
                        Log.EscribirError(ace.StackTrace, ace.Message);
                        CustomMessageBox.Show(ace.Message);
                    }
                    catch (MySqlException ms)
                    {
                        daPantalla.InsertCommand = null;
                        dsPantalla.RejectChanges();
                        if (transaccion != null)
                        {
                            transaccion.Rollback();
                        }
                        Log.EscribirError(ms.StackTrace, ms.Message);
                        CustomMessageBox.Show(ms.Message);
                    }
                    catch (ConstraintException cons)
                    {
                        daPantalla.InsertCommand = null;
                        dsPantalla.RejectChanges();
                        if (transaccion != null)
                        {
                            transaccion.Rollback();
                        }
                        Log.EscribirError(cons.StackTrace, cons.Message);
                        CustomMessageBox.Show(cons.Message);
                    }
                    catch (Exception exc)
                    {
                        daPantalla.InsertCommand = null;
                        dsPantalla.RejectChanges();
                        if (transaccion != null)
                        {
                            transaccion.Rollback();
                        }
                        Log.EscribirError(exc.StackTrace, exc.Message);
                        CustomMessageBox.Show(exc.Message);
                    }
                    break;
                case "Modificacion":
                    GuardarDatosModificacion(true);
                    break;
                case "Filtro":
                    try
                    {
                        // Clearing first means that when the new expression fails, the view is
                        // left unfiltered rather than with the previous filter.
                        dsPantalla.Tables[tablaPantalla].DefaultView.RowFilter = "";
                        // An empty string from ObtenerSelect removes every filter, which is what
                        // the base implementation returns.
                        dsPantalla.Tables[tablaPantalla].DefaultView.RowFilter = this.ObtenerSelect();
                        this.Close();
                    }
                    catch (AbrirConexionException ace)
                    {
                        Log.EscribirError(ace.StackTrace, ace.Message);
                        CustomMessageBox.Show(ace.Message);
                    }
                    catch (EvaluateException eval)
                    {
                        Log.EscribirError(eval.StackTrace, eval.Message);
                        // Errors raised while evaluating the filter expression show a translated
                        // message. Other failures, such as a syntax error in the expression, fall
                        // through to the general catch with the raw message.
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("formatoFiltroIncorrecto"));
                    }
                    catch (Exception exc)
                    {
                        CustomMessageBox.Show(exc.Message);
                    }
                    break;

                case "Baja":
                    try
                    {
                        // Obtiene seleccion + UPDATE
                        transaccion = null;
                        adaptador = daPantalla;
                        // Like the insert path, a missing delete command is built by the derived
                        // CargaDeleteCommand hook.
                        comando = adaptador.DeleteCommand;
                        if (comando == null)
                        {
                            CargaDeleteCommand(daPantalla);
                            comando = adaptador.DeleteCommand;
                        }
                        if (ValidarDatos(OperacionPantalla))
                        {
                            // The transaction comes from the delete command's own connection, so
                            // that command and OtrosBorrados share it.
                            transaccion = comando.Connection.BeginTransaction();
                            VincularCamposOperacion();
                            CargaDeleteCommand(daPantalla);
                            // The derived deletions run first, inside the same transaction, before
                            // the row itself is deleted.
                            OtrosBorrados();
                            // For row 0 of "dat_articulo", deleting the row, calling Update and
                            // calling AcceptChanges are all left to the derived BorradoFila0.
                            if (filaActualPantalla == 0 && tablaPantalla == "dat_articulo")
                            {
                                BorradoFila0();
                            }
                            else
                            {
                                // Delete only marks the row as Deleted. Update sends the DELETE,
                                // and AcceptChanges then removes the row from the table.
                                dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla].Delete();
                                daPantalla.Update(dsPantalla, tablaPantalla);
                                dsPantalla.AcceptChanges();
                            }
                            transaccion.Commit();
                            transaccion = null;
                            AceptarCorrecto = true;
                            this.Close();
                        }
                    }
                    catch (AbrirConexionException ace)
                    {
                        dsPantalla.RejectChanges();
                        if (transaccion != null)
                        {
                            transaccion.Rollback();
                        }
                        Log.EscribirError(ace.StackTrace, ace.Message);
                        CustomMessageBox.Show(ace.Message);
                    }
                    catch (DBConcurrencyException dbc)
                    {
                        dsPantalla.RejectChanges();
                        if (transaccion != null)
                        {
                            transaccion.Rollback();
                        }
                        Log.EscribirError(dbc.StackTrace, dbc.Message);
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("registroYaExiste"));
                    }
                    catch (Exception exc)
                    {
                        dsPantalla.RejectChanges();
                        if (transaccion != null)
                        {
                            transaccion.Rollback();
                        }
                        Log.EscribirError(exc.StackTrace, exc.Message);
                        CustomMessageBox.Show(exc.Message);
                    }
                    break;
            }
            // Every branch catches its own exceptions, so this line is reached whether or not the
            // save succeeded.
            guardando = false;
        }


        /// <summary>
        /// Loads the assembly named "Mantenimientos" and lists the names of the types whose direct
        /// base class is this form. Types that inherit through another class are not listed. The
        /// result is a DataSet with a single table, "Ventanas", holding one IdVentana column.
        /// </summary>
        protected static DataSet ObtenerFormularios()
        {
            DataSet dsFormularios = new DataSet();

            Assembly assemblyName = Assembly.Load("Mantenimientos");
            Type[] formularios = assemblyName.GetTypes();

            DataTable ventanas = new DataTable("Ventanas");
            DataColumn dc = new DataColumn("IdVentana");
            ventanas.Columns.Add(dc);

            foreach (System.Type formulario in formularios)
            {
                if (formulario.BaseType == typeof(SolmeZo.frmHijoDetalle)) //Solo nos valen los mantenimientos
                {
                    DataRow dr = ventanas.NewRow();
                    dr["IdVentana"] = formulario.Name;

                    ventanas.Rows.Add(dr);
                }
            }
            dsFormularios.Tables.Add(ventanas);

            return dsFormularios;
        }

        /// <summary>
        /// Returns the names of the top-level controls of the named derived form and of their
        /// direct children, two levels deep only. When the name is null or empty, the DataSet has
        /// no tables.
        /// </summary>
        protected DataSet ObtenerControlesFormulario(String formulario)
        {
            DataSet controles = new DataSet();

            if (!String.IsNullOrEmpty(formulario))
            {
                DataTable tabla_controles = new DataTable("Controles");
                DataColumn dc = new DataColumn("IdControl");
                tabla_controles.Columns.Add(dc);

                Assembly assemblyName = Assembly.Load("Mantenimientos");
                Type[] formularios = assemblyName.GetTypes();

                AssemblyName[] ensambladosReferenciados = assemblyName.GetReferencedAssemblies();

                foreach (System.Type formularioAux in formularios)
                {
                    if (formularioAux.BaseType == typeof(SolmeZo.frmHijoDetalle) && //Solo nos valen los mantenimientos
                        formularioAux.Name == formulario)
                    {

                        // The five arguments select the constructor that takes an int row index,
                        // so each listed form needs a public constructor with that signature or
                        // Activator.CreateInstance throws. Only the constructor runs, so Load and
                        // its hooks never execute for this instance.
                        SolmeZo.frmHijoDetalle frmBase =
                            (SolmeZo.frmHijoDetalle)Activator.CreateInstance(formularioAux, new object[] { this.OperacionPantalla, this.dsPantalla, this.daPantalla, this.tablaPantalla, this.filaActualPantalla});

                        foreach (Control ctrl in frmBase.Controls)
                        {
                            DataRow dr = tabla_controles.NewRow();
                            dr["IdControl"] = ctrl.Name;
                            tabla_controles.Rows.Add(dr);
                            if(ctrl.Controls.Count > 0)
                            {
                                foreach (Control ctrl2 in ctrl.Controls)
                                {
                                    dr = tabla_controles.NewRow();
                                    dr["IdControl"] = ctrl2.Name;
                                    tabla_controles.Rows.Add(dr);
                                }
                            }
                        }
                        frmBase.Dispose();
                    }
                }
                controles.Tables.Add(tabla_controles);
            }

            return controles;
        }


        /// <summary>
        /// Turns one criterion typed by the user into a DataView filter clause. "Texto" builds LIKE
        /// patterns, "Numero" builds comparisons, and "Fecha" builds quoted date comparisons. For a
        /// non-numeric "Numero" value it returns an empty string, which ObtenerSelectCampo skips.
        /// For an unparsable "Fecha" value it returns "1=1", which matches every row.
        /// </summary>
        protected String ConstruirLike(String campo, String valorcampo, String tipo)
        {
            String Select = String.Empty;
            String comilla = "'";
            if (tipo == "Texto")
            {
                // Metemos los caracteres especiales.
                valorcampo = "%" + valorcampo.Replace("'", "''") + "%";
                // sustituimos los * por % y dobles % por simples
                valorcampo = valorcampo.Replace("*", "%");
                for (; valorcampo.Contains("**"); )
                {
                    valorcampo = valorcampo.Replace("**", "%");
                }
                for (; valorcampo.Contains("%%"); )
                {
                    valorcampo = valorcampo.Replace("%%", "%");
                }

                // This is always true after the wrapping above. The leading and trailing '%' stay
                // single, while each '%' inside the value is doubled to "%%" to mark a split
                // point.
                if (valorcampo.Contains("%"))
                {
                    int pos = 0;
                    foreach (char c in valorcampo)
                    {
                        if ((c.ToString() == "%" && pos == 0) ||
                             (c.ToString() == "%" && pos == (valorcampo.Length - 1)))
                        {
                            Select = Select + c.ToString();
                        }
                        else if (c.ToString() == "%")
                        {
                            Select = Select + "%%";
                        }
                        else
                        {
                            Select = Select + c.ToString();
                        }
                        pos = pos + 1;
                    }
                    valorcampo = Select;
                    Select = String.Empty;
                }

                String valorFinal = string.Empty;
                // Each "%%" splits the value into a separate LIKE clause joined with AND. Worked
                // example for field Nombre and input "ab*cd": the value becomes "%ab%%cd%". The
                // loop emits "Nombre LIKE '%ab%'" and leaves "%cd%". The final step appends " AND
                // Nombre LIKE '%cd%'".
                while (valorcampo.IndexOf("%%") > 0)
                {
                    if (String.IsNullOrEmpty(Select))
                    {
                        valorFinal = campo + " LIKE ";
                    }
                    else
                    {
                        valorFinal = " AND " + campo + " LIKE ";
                    }
                    Select = Select + valorFinal + comilla + valorcampo.Substring(0,
                    valorcampo.IndexOf("%%") + 1) + comilla;
                    // Removing up to and including the first '%' of the pair leaves the second '%'
                    // as the leading wildcard of the next piece.
                    valorcampo = valorcampo.Remove(0, valorcampo.IndexOf("%%") + 1);
                }

                if (String.IsNullOrEmpty(Select))
                {
                    valorFinal = campo + " LIKE ";
                }
                else
                {
                    valorFinal = " AND " + campo + " LIKE ";
                }

                Select = Select + valorFinal + comilla + valorcampo + comilla;
                valorcampo = Select;
            }
            else if (tipo == "Numero")
            {
                // The comparison signs are stripped before the numeric check, so ">=5" is tested
                // as "5".
                if (!FuncionesComunes.IsNumeric(valorcampo.Replace(">", string.Empty).Replace("<", string.Empty).Replace("=", string.Empty)))
                {
                    valorcampo = string.Empty;
                    return valorcampo;
                }
                // When the user typed a comparison sign, the value is appended as it is, so ">=5"
                // on Precio gives "Precio>=5". A plain "5" gives "Precio=5".
                if (valorcampo.Contains(">"))
                {
                    Select = campo + valorcampo;
                }
                else if (valorcampo.Contains("<"))
                {
                    Select = campo + valorcampo;
                }
                else
                {
                    Select = campo + "=" + valorcampo;
                }
                valorcampo = Select;
                // Collapses repeated signs, so ">>5" ends up as "Precio>5".
                while (valorcampo.Contains("<<"))
                {
                    valorcampo = valorcampo.Replace("<<", "<");
                }
                while (valorcampo.Contains(">>"))
                {
                    valorcampo = valorcampo.Replace(">>", ">");
                }
            }
            else if (tipo == "Fecha")
            {
                String fecha = valorcampo;
                fecha = fecha.Replace(">", string.Empty);
                fecha = fecha.Replace("<", string.Empty);
                fecha = fecha.Replace("=", string.Empty);
                // IsDate parses with the current culture. Text that does not parse makes this
                // criterion match everything instead of failing the filter.
                if (!IsDate(fecha))
                {
                    valorcampo = "1=1";
                    return valorcampo;
                }
                fecha = comilla + fecha + comilla;
                // Only ">=" and "<=" are kept as comparisons. Any other input, including a lone
                // '>' or '<', gives an equality test against the quoted date.
                if (valorcampo.Contains(">="))
                {
                    Select = campo + ">=" + fecha;
                }
                else if (valorcampo.Contains("<="))
                {
                    Select = campo + "<=" + fecha;
                }
                else
                {
                    Select = campo + "=" + fecha;
                }
                valorcampo = Select;
                while (valorcampo.Contains("<<"))
                {
                    valorcampo = valorcampo.Replace("<<", "<");
                }
                while (valorcampo.Contains(">>"))
                {
                    valorcampo = valorcampo.Replace(">>", ">");
                }
            }
            return valorcampo;
        }


        /// <summary>
        /// Appends one criterion to an existing filter with AND. An empty value leaves the filter
        /// unchanged, and so does a clause that ConstruirLike returns empty. For example, select
        /// "A=1" with a "Numero" value of "x" stays "A=1".
        /// </summary>
        public String ObtenerSelectCampo(String select, String nombreCampo, String valorCampo, String tipoCampo)
        {
            if ((!String.IsNullOrEmpty(valorCampo)))
            {
                if (String.IsNullOrEmpty(select))
                {
                    select = ConstruirLike(nombreCampo, valorCampo, tipoCampo);
                }
                else if (ConstruirLike(nombreCampo, valorCampo, tipoCampo) != String.Empty)
                {
                    select = select + " AND " + ConstruirLike(nombreCampo, valorCampo, tipoCampo);
                }
            }
            return select;
        }

        /// <summary>
        /// Any exception from DateTime.Parse, including one for a null argument, is reported as
        /// "not a date".
        /// </summary>
        public Boolean IsDate(String fecha)
        {
            try
            {
                DateTime.Parse(fecha);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public void ObtenerSeparadorDecimal()
        {
            // Uses the currency decimal separator rather than the number separator, so both amount
            // and ordinary decimal fields follow the currency setting.
            separadorDecimal = Formato.Estilos.SeparadorDecimalMonedaCultura();
        }

        // control de numerico en textbox
        public void ParsePrecio(object sender, ConvertEventArgs e)
        {
            // Binding.Parse handler that rounds the typed value to the configured number of
            // decimals, with midpoints rounded away from zero. At 2 decimals, 2.345 becomes 2.35.
            // Text that Convert.ToDecimal cannot read, including an empty field, is stored as
            // DBNull.
            if (redondeo == -1)
                redondeo = Formato.Estilos.ObtenerDecimalesImporte();
            try
            {
                e.Value = decimal.Round(Convert.ToDecimal(e.Value), this.redondeo, MidpointRounding.AwayFromZero);
            }
            catch
            {
                e.Value = DBNull.Value;
            }
        }

        public void ParsePeso(object sender, ConvertEventArgs e)
        {
            // Weight handler: fixes three decimals unless another handler already set redondeo.
            // For example, 1.2345 becomes 1.235.
            if (redondeo == -1)
                redondeo = 3;
            try
            {
                e.Value = decimal.Round(Convert.ToDecimal(e.Value), this.redondeo, MidpointRounding.AwayFromZero);
            }
            catch
            {
                e.Value = DBNull.Value;
            }
        }

        public void ParseDecimalx3(object sender, ConvertEventArgs e)
        {
            // Same rule as ParsePeso: three decimals by default, or whatever redondeo already
            // holds.
            if (redondeo == -1)
                redondeo = 3;
            try
            {
                e.Value = decimal.Round(Convert.ToDecimal(e.Value), this.redondeo, MidpointRounding.AwayFromZero);
            }
            catch
            {
                e.Value = DBNull.Value;
            }
        }

        public void ParseNumericos(object sender, ConvertEventArgs e)
        {
            // Same as ParsePrecio: the importe decimal setting is used when nothing has set
            // redondeo yet.
            if (redondeo == -1)
                redondeo = Formato.Estilos.ObtenerDecimalesImporte();
            try
            {
                e.Value = decimal.Round(Convert.ToDecimal(e.Value), this.redondeo, MidpointRounding.AwayFromZero);
            }
            catch
            {
                e.Value = DBNull.Value;
            }
        }

        /// <summary>
        /// Controla los valores que se toman en las CELDAS del grid, cuando se asignan enteros
        /// </summary>
        public void ParseEnterosTamanio2(object sender, ConvertEventArgs e)
        {
            // An empty cell stores DBNull instead of "00".
            if (String.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                e.Value = DBNull.Value;
                return;
            }

            decimal importe;
            if (decimal.TryParse(Convert.ToString(e.Value), out importe))
            {
                // Rounds half away from zero and pads to at least two digits: "7.5" becomes "08",
                // while "123" stays "123". Text that is not a number is stored as "00".
                int enteroRedondeado = Convert.ToInt32(decimal.Round(importe, 0, MidpointRounding.AwayFromZero));
                e.Value = enteroRedondeado.ToString("D2");
            }
            else
            {
                e.Value = "00";
            }
        }

        public void ParsePorcentaje(object sender, ConvertEventArgs e)
        {
            try
            {
                // Always two decimals, independent of redondeo: 12.345 becomes 12.35.
                e.Value = decimal.Round(Convert.ToDecimal(e.Value), 2, MidpointRounding.AwayFromZero);
            }
            catch
            {
                e.Value = DBNull.Value;
            }
        }

        public void ParseEnteros(object sender, ConvertEventArgs e)
        {
            if (String.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                e.Value = DBNull.Value;
                return;
            }

            decimal importe;
            if (decimal.TryParse(Convert.ToString(e.Value), out importe))
            {
                // Rounds to a whole number away from zero, so "2.5" gives 3. Text that
                // decimal.TryParse rejects is left exactly as typed.
                e.Value = decimal.Round(importe, 0, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Traduce los components de la pantalla actual.
        /// </summary>
        public virtual void TraducirPantalla()
        {
            // Etiqueta de Registro.
            if (!String.IsNullOrEmpty(OperacionPantalla))
            {
                // The mode string itself is used as the translation key, and the translated text
                // is shown in upper case.
                lblOperacionRegistro.Text = AccesoMensajes.ObtenerTraduccion(OperacionPantalla).ToUpper();
            }
            this.chkEnvioAutom.Text = AccesoMensajes.ObtenerTraduccion("envioOnline");
        }


        /// <summary>
        /// Efectua la validacion de la informacion escrita en controles.
        /// </summary>
        public virtual Boolean ValidarDatos(String Operacion)
        {
            // The base version accepts everything, so every save proceeds unless a derived form
            // overrides this.
            return true;
        }

        /// <summary>
        /// Realiza la seleccion de los datos de referencia para la busqueda.
        /// </summary>
        public virtual String ObtenerSelect()
        {
            // The empty default makes Filtro clear the table's filter.
            return String.Empty;
        }

        /// <summary>
        /// Realiza el vinculado de control a DataSource.
        /// </summary>
        public virtual void VincularDatos()
        {
            // Replaces bmb on every call. Overrides that skip the base call must create bmb
            // themselves, or the first save creates it in VincularCamposOperacion.
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;
        }

        /// <summary>
        /// Vacia los errores de los controles en edicion.
        /// </summary>
        public virtual void vaciarErrores()
        {
        }

        /// <summary>
        /// Carga los comandos utilizados para actualizar datos.
        /// </summary>
        public virtual void CargaUpdateCommand(DbDataAdapter daPantallaa)
        {
        }

        /// <summary>
        /// Empty by default. The insert path relies on an override to build the command when the
        /// adapter has none, and calls it once more after the row is final.
        /// </summary>
        public virtual void CargaInsertCommand(DbDataAdapter daPantallaa)
        {
        }

        /// <summary>
        /// Empty by default. The delete path reads the connection from the command this hook is
        /// expected to set.
        /// </summary>
        public virtual void CargaDeleteCommand(DbDataAdapter daPantallaa)
        {
        }

        /// <summary>
        /// Carga los otros datos que no son los del datagridview.
        /// </summary>
        public virtual void CargarOtrosDatos()
        {
        }

        /// <summary>
        /// Called during load and again after every navigation step that changed the row, so
        /// per-row extra data is refreshed.
        /// </summary>
        public virtual void CargarOtrosDatosEspeciales()
        {
        }

        /// <summary>
        /// Ponemos el datasource de los components
        /// </summary>
        public virtual void CalcularDatos()
        {         
        }

        /// <summary>
        /// In Visualizar the keyboard and accept buttons are hidden. After navigation this runs
        /// again only for editable rows, so overrides can re-enable per-row controls.
        /// </summary>
        public virtual void HabilitarControles()
        {
            if (OperacionPantalla == "Visualizar")
            {
                this.btnTeclado.Visible = false;
                this.btnAceptar.Visible = false;                
            }
        }

        /// <summary>
        /// Runs inside the insert transaction, after the main Update and before AcceptChanges and
        /// Commit.
        /// </summary>
        public virtual void OtrasInserciones()
        {
        }

        /// <summary>
        /// Runs inside the update transaction, after the main Update.
        /// </summary>
        public virtual void OtrasActualizaciones()
        {
        }

        /// <summary>
        /// Runs inside the delete transaction, before the main row is deleted.
        /// </summary>
        public virtual void OtrosBorrados()
        {
        }

        /// <summary>
        /// Must delete row 0 of "dat_articulo" itself, including Update and AcceptChanges, because
        /// the delete path skips its own steps for that row.
        /// </summary>
        public virtual void BorradoFila0()
        {
        }

        /// <summary>
        /// Bloquea objetos para evitar la introduccion de datos erroneos.
        /// </summary>
        public virtual void BloquearClaves()
        {
        }

        /// <summary>
        /// Se quitan los eventos de un control.
        /// </summary>
        public virtual void QuitarEventos()
        {
        }

        /// <summary>
        /// Se asignan los eventos cuando un control ya existe.
        /// </summary>
        public virtual void AnadirEventos()
        {
        }

        /// <summary>
        /// Called at the end of loading and after every navigation, once events have been re-added.
        /// </summary>
        public virtual void InicializarVariables()
        {
        }

        /// <summary>
        /// Called after a successful commit on insert and update, before the dialog closes or stays
        /// open for navigation.
        /// </summary>
        public virtual void ModificarValoresPantalla()
        {
        }

        public virtual Boolean ComprobarBorrado()
        {
            return false;
        }



        /// <summary>
        /// Receives the PrecioConIVA of the row reached by navigation in "dat_articulo", or 0 when
        /// that value does not parse.
        /// </summary>
        public virtual void EstablecerPrecioAnterior(double precio)
        {
        }

        #endregion

        /// <summary>
        /// Comprueba que la tecla pulsada en el textbox es un dígito
        /// </summary>
        protected void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (character 8) always passes. For a TextBox, any key that is not a single
            // digit is suppressed by setting KeyChar to '\0'. That includes other control
            // characters. Controls of other types accept every key.
            if (e.KeyChar != 8) // para poder hacer Deletes
            {
                if (sender is TextBox)
                {
                    int numero = 0;
                    if (!int.TryParse(Convert.ToString(e.KeyChar), out numero))
                    {
                        e.KeyChar = (Char)0;
                    }
                }
            }
        }

        /// <summary>
        /// Comprueba que el valor por el que estamos sobreescribiendo el textbox es un número decimal
        /// </summary>
        protected void ctrlDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8) // para poder hacer Deletes
            {
                // Both '.' and ',' are turned into separadorDecimal, and only one separator is
                // allowed. With ',' as separator, typing '.' in "12" gives "12,", while typing ','
                // in "12,5" is ignored.
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    if ((((Control)sender).Text).Contains(separadorDecimal.ToString()))
                    {
                        e.KeyChar = (Char)0;
                    }
                    else
                    {
                        e.KeyChar = separadorDecimal;
                    }
                }
                else
                {
                    decimal decimales = (decimal)1 / (decimal)10;
                    // Any other key must parse as a decimal on its own, so digits pass and signs
                    // or letters are suppressed.
                    if (!decimal.TryParse(Convert.ToString(e.KeyChar), out decimales))
                    {
                        e.KeyChar = (Char)0;
                    }
                }
            }
        }

        /// <summary>
        /// Controlador de los clicks en los botones de navegador (Siguiente/Anterior).
        /// </summary>
        protected virtual void btnNavegador_Click(object sender, EventArgs e)
        {
            // pitido si es necesario
            if (Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            }
            Button btnSeleccionado = (Button)sender;
            String operacion = String.Empty;
            // The direction comes from the button's name. A button without a Tag, or with another
            // name, leaves the operation empty, and then DesplazarRegistro moves nothing but still
            // refreshes the hooks.
            if (btnSeleccionado.Tag != null)
            {
                if (Convert.ToString(btnSeleccionado.Name) == "btnUp")
                {
                    operacion = UP;
                }
                else if (Convert.ToString(btnSeleccionado.Name) == "btnDown")
                {
                    operacion = DOWN;
                }
            }

            // EndEdit pulls the typed values into the row so that RowState below reports Modified.
            this.bmb.EndEdit();
            DataRowView rowView = (DataRowView)this.bmb.Current;

            // Outside Visualizar, the current row's edits are either saved without closing the
            // dialog or discarded before the move, so they never travel to another row.
            if (this.OperacionPantalla != "Visualizar")
            {
                if (rowView.Row.RowState == DataRowState.Modified)
                {
                    if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("GuardarCambios"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.GuardarDatosModificacion(false);
                    }
                    else
                    {
                        this.dsPantalla.RejectChanges();
                    }
                }
                else
                {
                    this.dsPantalla.RejectChanges();
                }
            }

            // DESPLAZAMOS
            this.DesplazarRegistro(operacion);

            // In the editing modes the label is unbound and set to "1". Moving the position then
            // no longer copies the new row's stored Modificado into it, and the next save sends
            // "1".
            if (this.OperacionPantalla == "Copiar" | this.OperacionPantalla == "Alta" | this.OperacionPantalla == "Modificacion" | OperacionPantalla == "Baja")
            {
                if (this.lblModificado.DataBindings["Text"] != null)
                {
                    this.lblModificado.DataBindings.Remove(this.lblModificado.DataBindings["Text"]);
                }
                this.lblModificado.Text = "1";
            }
            // For "dat_articulo", the new row's price is passed on. A value that does not parse is
            // sent as 0.
            if (this.tablaPantalla == "dat_articulo")
            {
                double precio = 0;
                double.TryParse(Convert.ToString(((DataRowView)bmb.Current)["PrecioConIVA"]), out precio);
                this.EstablecerPrecioAnterior(precio);
            }
        }

        /// <summary>
        /// Pinta el background de los botones arriba y abajo de la ventana, y muestra los indicadores de fila
        /// </summary>
        private void DesplazarRegistro(String operacion)
        {
            // Set only when the position actually moved. It controls whether the per-row hooks and
            // control states are refreshed.
            Boolean reiniciarDatos = false;
            // Events are removed before the position changes, so derived handlers do not fire
            // while bindings reload. AnadirEventos adds them back after the move.
            QuitarEventos();
            switch (operacion)
            {
                case UP:
                    // Handle 0 is the first visible row, so Up does nothing there.
                    if (this.grvDatos.FocusedRowHandle > 0)
                    {
                        // Configuration rows step only between rows sharing the focused row's
                        // IdModeloBalanza.
                        if (tablaPantalla != "dat_configuracion")
                        {
                            Int32 filaPrevia = ObtenerFilaPrevia();
                            if (filaPrevia >= 0)
                            {
                                // The helper returns a data source index. It is used as the
                                // binding position, which keeps the form on the same row the grid
                                // now focuses.
                                bmb.Position = filaPrevia;
                                reiniciarDatos = true;
                            }
                        }
                        else
                        {
                            Int32 modelo = 0;
                            Int32.TryParse(Convert.ToString(this.grvDatos.GetFocusedDataRow()["IdModeloBalanza"]), out modelo);
                            Int32 idGridViewPrevia = ObtenerFilaPrevia(modelo, this.grvDatos.FocusedRowHandle);
                            if (idGridViewPrevia >= 0)
                            {
                                bmb.Position = idGridViewPrevia;
                                reiniciarDatos = true;
                            }
                        }
                    }
                    PintarColoresNavegador();
                    break;
                case DOWN:
                    // The handle is compared with the binding's row count, so Down stops at the
                    // last row.
                    if (this.grvDatos.FocusedRowHandle < bmb.Count - 1)
                    {
                        if (tablaPantalla != "dat_configuracion")
                        {
                            Int32 filaSiguiente = ObtenerFilaSiguiente();
                            if (filaSiguiente >= 0)
                            {
                                bmb.Position = filaSiguiente;
                                reiniciarDatos = true;
                            }
                        }
                        else
                        {
                            Int32 modelo = 0;
                            Int32.TryParse(Convert.ToString(this.grvDatos.GetFocusedDataRow()["IdModeloBalanza"]), out modelo);
                            Int32 idGrifViewSiguiente = ObtenerFilaSiguiente(modelo, this.grvDatos.FocusedRowHandle);
                            if (idGrifViewSiguiente >= 0)
                            {
                                bmb.Position = idGrifViewSiguiente;
                                reiniciarDatos = true;
                            }
                        }
                    }
                    PintarColoresNavegador();
                    break;
            }

            AnadirEventos();
            InicializarVariables();

            // En base al registro actual realizará las operaciones correspondientes con los datos
            if (reiniciarDatos)
            {
                CargarOtrosDatosEspeciales();
                vaciarErrores();
                // Discards anything the reloads pushed into rows, so the new row is shown
                // unmodified.
                dsPantalla.RejectChanges();
                // Visualizar/Modificar pantalla actual.
                if (this.OperacionPantalla != "Visualizar")
                {
                    // A row whose Operacion column is "B" is shown read-only with Aceptar
                    // disabled. Any other row is made editable again, with keys relocked and the
                    // per-mode control rules reapplied.
                    if (dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Operacion"].ToString() == "B")
                    {
                        Formato.Estilos.CambiarEstiloControles(this, false);
                        this.btnAceptar.Enabled = false;
                    }
                    else
                    {
                        Formato.Estilos.CambiarEstiloControles(this, true);
                        this.btnAceptar.Enabled = true;

                        // Bloquear el valor de la clave principal cuando es Autonumerica.

                        BloquearClaves();

                        // Remarcamos boton indicativo de los controles que pueden ser bloqueados.
                        HabilitarControles();
                    }                    
                }
                PintarColoresNavegador();
                // Aplicar permisos del usuario a los controles.
                Globales.UsuarioActual.Aplicar_Permisos_Control(this);
            }
        }

        /// <summary>
        /// Pinta los colores deshabilitados o habilitados para los botones de arriba y abajo en funcion de la posicion del puntero en el datagridview
        /// </summary>
        protected void PintarColoresNavegador()
        {
            // Only Visualizar and Modificacion, along with modes not listed here, get working
            // arrows. Green means a move is possible and red means the end is reached. The buttons
            // stay enabled even when red, and DesplazarRegistro does its own bounds checks.
            if (this.OperacionPantalla != "Copiar" & this.OperacionPantalla != "Alta" &
                this.OperacionPantalla != "Baja" & this.OperacionPantalla != "Filtro")
            {
                this.btnUp.Enabled = true;
                this.btnDown.Enabled = true;
                this.btnUp.Visible = true;
                this.btnDown.Visible = true;

                // Patch para los navegadores de configuración y de programación de teclas, que son especiales (ya que ordenan por una columna que puede estar duplicada) ...

                // Configuración:
                if ("dat_configuracion".Equals(((DataView)this.grvDatos.DataSource).Table.TableName))
                {
                    Int32 idmodelo = 0;
                    DataTable dat = ((DataView)this.grvDatos.DataSource).Table;
                    Int32.TryParse(Convert.ToString(this.grvDatos.GetFocusedDataRow()["IdModeloBalanza"]), out idmodelo);
                    String filtro = "IdModeloBalanza = " + Convert.ToString(idmodelo);
                    DataRow[] drArray = dat.Select(filtro);

                    if (drArray.Length == 1) // por si acaso hay menos de dos, deshabilitamos todo (aunque no puede darse en la BD)
                    {
                        this.btnUp.BackgroundImage = Properties.Resources.RojoTecla40x40;
                        this.btnDown.BackgroundImage = Properties.Resources.RojoTecla40x40;
                    }
                    else
                    {
                        // Para saber la columna NombreConfiguracion
                        Int32 idGrid = ((DataView)this.grvDatos.DataSource).Table.Columns.IndexOf("NombreConfiguracion");
                        if (Object.Equals(this.grvDatos.FocusedValue, drArray[0].ItemArray[idGrid])) // Estamos en el primero
                        {
                            this.btnUp.BackgroundImage = Properties.Resources.RojoTecla40x40;
                            this.btnDown.BackgroundImage = Properties.Resources.VerdeTecla80x40;
                        }
                        else
                        {
                            this.btnUp.BackgroundImage = Properties.Resources.VerdeTecla80x40;
                            if (Object.Equals(this.grvDatos.FocusedValue, drArray[drArray.Length - 1].ItemArray[idGrid]))
                            {
                                this.btnDown.BackgroundImage = Properties.Resources.RojoTecla40x40;
                            }
                            else
                            {
                                this.btnDown.BackgroundImage = Properties.Resources.VerdeTecla80x40;
                            }
                        }
                    }
                }
                // Programacione:
                else if ("dat_programacion".Equals(((DataView)this.grvDatos.DataSource).Table.TableName))
                {
                    Int32 accion = 0;
                    DataTable dat = ((DataView)this.grvDatos.DataSource).Table;
                    Int32.TryParse(Convert.ToString(this.grvDatos.GetFocusedDataRow()["IdAccion"]), out accion);
                    String filtro = String.Empty;
                    // Programming rows are split into two groups by IdAccion. Within the group,
                    // sorted by IdProgramacion, the first row turns Up red and the last turns Down
                    // red.
                    if (accion > 10)
                    {
                        filtro = "IdAccion > 10";
                    }
                    else
                    {
                        filtro = "IdAccion < 10";
                    }
                    String orden = "IdProgramacion ASC";
                    DataRow[] drArray = dat.Select(filtro, orden);

                    if (drArray.Length == 1) // por si acaso hay menos de dos, deshabilitamos todo (aunque no puede darse en la BD)
                    {
                        this.btnUp.BackgroundImage = Properties.Resources.RojoTecla40x40;
                        this.btnDown.BackgroundImage = Properties.Resources.RojoTecla40x40;
                    }
                    else
                    {
                        // Para saber la columna IdProgramacion
                        Int32 idGrid = ((DataView)this.grvDatos.DataSource).Table.Columns.IndexOf("IdProgramacion");
                        if (Object.Equals(this.grvDatos.GetFocusedDataRow()["IdProgramacion"], drArray[0].ItemArray[idGrid]))
                        {
                            this.btnUp.BackgroundImage = Properties.Resources.RojoTecla40x40;
                            this.btnDown.BackgroundImage = Properties.Resources.VerdeTecla80x40;
                        }
                        else
                        {
                            this.btnUp.BackgroundImage = Properties.Resources.VerdeTecla80x40;
                            if (Object.Equals(this.grvDatos.GetFocusedDataRow()["IdProgramacion"], drArray[drArray.Length - 1].ItemArray[idGrid]))
                            {
                                this.btnDown.BackgroundImage = Properties.Resources.RojoTecla40x40;
                            }
                            else
                            {
                                this.btnDown.BackgroundImage = Properties.Resources.VerdeTecla80x40;
                            }
                        }
                    }
                }
                else
                {
                    // General case with 5 rows: handle 0 gives red Up and green Down, handle 4
                    // gives green Up and red Down, and a single row turns both red.
                    if (this.grvDatos.FocusedRowHandle == 0)
                    {
                        this.btnUp.BackgroundImage = Properties.Resources.RojoTecla40x40;
                        if (this.grvDatos.FocusedRowHandle != bmb.Count - 1)
                        {
                            this.btnDown.BackgroundImage = Properties.Resources.VerdeTecla80x40;
                        }
                        else
                        {
                            this.btnDown.BackgroundImage = Properties.Resources.RojoTecla40x40;
                        }
                    }
                    else
                    {
                        this.btnUp.BackgroundImage = Properties.Resources.VerdeTecla80x40;
                        if (this.grvDatos.FocusedRowHandle == bmb.Count - 1)
                        {
                            this.btnDown.BackgroundImage = Properties.Resources.RojoTecla40x40;
                        }
                        else
                        {
                            this.btnDown.BackgroundImage = Properties.Resources.VerdeTecla80x40;
                        }
                    }
                }
            }
            else
            {
                // In Copiar, Alta, Baja and Filtro the arrows are disabled and greyed out, with
                // their images removed.
                this.btnUp.BackgroundImage = null;
                this.btnDown.BackgroundImage = null;
                this.btnUp.Enabled = false;
                this.btnDown.Enabled = false;
                this.btnUp.BackColor = System.Drawing.Color.Gray;
                this.btnDown.BackColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Obtiene la fila siguiente.
        /// </summary>
        /// <returns>Fila siguiente.</returns>
        protected virtual Int32 ObtenerFilaSiguiente()
        {
            // Moves the grid's focus and selection to the next visible row, then stores and
            // returns that row's data source index. The caller moves only when the index is not
            // negative.
            Int32 filaSiguiente = this.grvDatos.GetNextVisibleRow(this.grvDatos.FocusedRowHandle);
            this.grvDatos.ClearSelection();
            this.grvDatos.FocusedRowHandle = filaSiguiente;
            this.grvDatos.SelectRow(filaSiguiente);
            filaActualPantalla = this.grvDatos.GetDataSourceRowIndex(filaSiguiente);
            return filaActualPantalla;
        }

        /// <summary>
        /// Obtiene la fila previa.
        /// </summary>
        /// <returns>Fila previa.</returns>
        protected virtual Int32 ObtenerFilaPrevia()
        {
            // Mirror of ObtenerFilaSiguiente, using the previous visible row.
            Int32 filaPrevia = this.grvDatos.GetPrevVisibleRow(this.grvDatos.FocusedRowHandle);
            this.grvDatos.ClearSelection();
            this.grvDatos.FocusedRowHandle = filaPrevia;
            this.grvDatos.SelectRow(filaPrevia);
            filaActualPantalla = this.grvDatos.GetDataSourceRowIndex(filaPrevia);
            return filaActualPantalla;
        }

        /// <summary>
        /// Obtiene la fila previa.
        /// </summary>
        /// <returns>Fila previa.</returns>
        private Int32 ObtenerFilaPrevia(Int32 modelo, Int32 fila)
        {
            // Walks backwards one visible row at a time, skipping rows whose IdModeloBalanza
            // differs. int.MinValue marks the point past the first row. The result travels through
            // the filaActualPantalla field rather than the recursive return value. Example with
            // models [1,2,1] at handles 0 to 2, moving up from handle 2: handle 1 is skipped and
            // handle 0 is focused. If no match is found, the current index is returned unchanged.
            Int32 filaPrevia = this.grvDatos.GetPrevVisibleRow(fila);
            if (filaPrevia != int.MinValue)
            {
                DataRow dr = this.grvDatos.GetDataRow(filaPrevia);
                Int32 idModelo = 0;
                Int32.TryParse(Convert.ToString(dr["IdModeloBalanza"]), out idModelo);
                if (idModelo != modelo)
                {
                    ObtenerFilaPrevia(modelo, filaPrevia);
                }
                else
                {
                    this.grvDatos.ClearSelection();
                    this.grvDatos.FocusedRowHandle = filaPrevia;
                    this.grvDatos.SelectRow(filaPrevia);
                    filaActualPantalla = this.grvDatos.GetDataSourceRowIndex(filaPrevia);
                }
            }
            return filaActualPantalla;
        }

        /// <summary>
        /// Obtiene la fila siguiente.
        /// </summary>
        /// <returns>Fila siguiente.</returns>
        private Int32 ObtenerFilaSiguiente(Int32 modelo, Int32 fila)
        {
            // Forward version of the same walk: rows of other models are skipped until a match is
            // found or the end, marked by int.MinValue, is reached.
            Int32 filaSiguiente = this.grvDatos.GetNextVisibleRow(fila);
            if (filaSiguiente != int.MinValue)
            {
                DataRow dr = this.grvDatos.GetDataRow(filaSiguiente);
                Int32 idModelo = 0;
                Int32.TryParse(Convert.ToString(dr["IdModeloBalanza"]), out idModelo);
                if (idModelo != modelo)
                {
                    ObtenerFilaSiguiente(modelo, filaSiguiente);
                }
                else
                {
                    this.grvDatos.ClearSelection();
                    this.grvDatos.FocusedRowHandle = filaSiguiente;
                    this.grvDatos.SelectRow(filaSiguiente);
                    filaActualPantalla = this.grvDatos.GetDataSourceRowIndex(filaSiguiente);
                }
            }
            return filaActualPantalla;
        }

        /// <summary>
        /// Si estamos en modificacion cargaremos los datos en la BD
        /// </summary>
        private void GuardarDatosModificacion(bool cerrar)
        {
            // Saves the current row's edits in a transaction. The accept button passes true to
            // close afterwards, and navigation passes false to keep the dialog open.
            guardando = true;
            try
            {
                transaccion = null;
                adaptador = daPantalla;
                comando = adaptador.UpdateCommand;
                if (comando == null)
                {
                    CargaUpdateCommand(daPantalla);
                    comando = adaptador.UpdateCommand;
                }

                // a copy, which the command builder doesn't write again for each row (with the
                // conditions removed below)
                adaptador.UpdateCommand = comando = (IDbCommand)((ICloneable)comando).Clone();
                // Nos cargamos la parte de modificado y timestamps del select que elimina
                // modificado
                String subCadenaModificado = "AND `Modificado` <=> ?Original_Modificado";
                if (comando.CommandText.Contains(subCadenaModificado))
                {
                    comando.CommandText = comando.CommandText.Replace(subCadenaModificado, String.Empty);
                }
                // timestamps
                subCadenaModificado = "AND `TimeStamp` <=> ?Original_TimeStamp";
                if (comando.CommandText.Contains(subCadenaModificado))
                {
                    comando.CommandText = comando.CommandText.Replace(subCadenaModificado, String.Empty);
                }
                // the same conditions as MySql.Data 8's command builder writes them, with those of
                // Operacion and Usuario, which each save also rewrites
                comando.CommandText = System.Text.RegularExpressions.Regex.Replace(comando.CommandText,
                    @" AND \(\(@p\d+ = 1 AND `(Modificado|Operacion|Usuario)` IS NULL\) OR \(`\1` = @p\d+\)\)| AND \(`TimeStamp` = @p\d+\)", String.Empty);

                if (ValidarDatos(OperacionPantalla))
                {
                    // The transaction is taken from the update command's connection, which
                    // OtrasActualizaciones then shares.
                    transaccion = comando.Connection.BeginTransaction();
                    VincularCamposOperacion();
                    // EndEdit pulls the audit labels restored by VincularCamposOperacion into the
                    // row before the update is sent.
                    bmb.EndEdit();
                    CargaUpdateCommand(daPantalla);
                    daPantalla.Update(dsPantalla, tablaPantalla);
                    OtrasActualizaciones();
                    dsPantalla.AcceptChanges();
                    transaccion.Commit();
                    transaccion = null;
                    AceptarCorrecto = true;
                    ModificarValoresPantalla();

                    // Only the accept button closes the dialog. Navigation keeps it open on the
                    // saved row.
                    if (cerrar)
                    {
                        this.Close();
                    }
                }
            }
            catch (AbrirConexionException ace)
            {
                // Failures reject every pending change in the DataSet, roll back when a
                // transaction exists, log, and show the message. The dialog stays open.
                dsPantalla.RejectChanges();
                if (transaccion != null)
                {
                    transaccion.Rollback();
                }
                Log.EscribirError(ace.StackTrace, ace.Message);
                CustomMessageBox.Show(ace.Message);
            }
            catch (Exception exc)
            {
                dsPantalla.RejectChanges();
                if (transaccion != null)
                {
                    transaccion.Rollback();
                }
                Log.EscribirError(exc.StackTrace, exc.Message);
                CustomMessageBox.Show(exc.Message);
            }
            finally
            {
                // Always cleared, so later navigation or loading is not treated as part of a save.
                guardando = false;
            }
        }
    }
}
