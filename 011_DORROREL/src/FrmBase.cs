/*
 * Edits one row of a DataSet table through a BindingSource, then saves it with a DbDataAdapter
 * inside a database transaction, following the operation string "Alta", "Modificacion" or "Baja".
 * The constructors only store the data set, adapter, table name and row index. The Load handler
 * then runs a fixed chain of virtual hooks: load extra data, bind, lock keys, position and
 * calculate. It rejects data set changes after each step, so only later user edits leave the row
 * Modified. Accept validates through a hook, binds the company id, pushes control values into the
 * row and commits; any exception rejects the changes and rolls back. Close and the up/down buttons
 * check the current row's state and ask before discarding edits, and derived forms plug in through
 * the empty virtual methods.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeneralIntegration;
using CommonClasses;

using DORROREL.Properties;



namespace DORROREL
{
    public partial class FrmBase : Form
    {
        /// <summary>
        /// Set to true only after an accept branch has committed its transaction; nothing in this
        /// class reads it or sets it back to false.
        /// </summary>
        public bool AceptarCorrecto;
        /// <summary>
        /// Chooses the branch taken on load, accept and close; the code compares it with "Alta",
        /// "Modificacion", "Baja" and "Copiar", and any other value falls through to the default
        /// cases.
        /// </summary>
        public string OperacionPantalla;
        /// <summary>
        /// Index into bmb that Posicionar uses for modify and delete; it is refreshed from
        /// bmb.Position after a successful insert and after each successful navigation step.
        /// </summary>
        public int filaActualPantalla;
        public String tablaPantalla;
        public System.Data.DataSet dsPantalla;
        public System.Data.Common.DbDataAdapter daPantalla;
        /// <summary>
        /// Created by VincularDatos over dsPantalla and tablaPantalla; the close, accept,
        /// navigation and positioning code all read its Current row or Position.
        /// </summary>
        public System.Windows.Forms.BindingSource bmb;
        public String TablasDependientes = string.Empty;
        protected int redondeo = -1;
        public char separadorDecimal = ',';
        /// <summary>
        /// Grid view given to the grid constructor; only its focused row is read here, to work out
        /// filaActualPantalla.
        /// </summary>
        protected DevExpress.XtraGrid.Views.Grid.GridView b;
        private IDbDataAdapter adaptador;
        private IDbCommand comando;
        /// <summary>
        /// Kept as a field so the catch blocks can roll back what the try began; it keeps its last
        /// value between calls.
        /// </summary>
        private IDbTransaction transaccion;
        private const string UP = "UP";
        private const string DOWN = "DOWN";
        /// <summary>
        /// Flag that fields outside the bound row were changed; the close path uses it to decide
        /// whether ActualizaDatosNoVinculados must run.
        /// </summary>
        private bool modificadoDatosNoVinculados;

        public FrmBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the operation, data set, adapter, table name and row index that Load later binds
        /// and positions; nothing is bound or queried here.
        /// </summary>
        public FrmBase(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, String tabla, int filaActual)
         {
             InitializeComponent();
             
             #region Asignación de datos necesarios para la pantalla                    
             OperacionPantalla = Operacion;
             dsPantalla = ds;
             daPantalla = da;
             filaActualPantalla = filaActual;
             tablaPantalla = tabla;
             #endregion
 
         } 

       

        /// <summary>
        /// Same as the row-index constructor, except that the row index comes from the focused row
        /// of a grid view.
        /// </summary>
        public FrmBase(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, String tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos_)
        {
            InitializeComponent();

            #region Asignación de datos necesarios para la pantalla                    
            OperacionPantalla = Operacion;
            dsPantalla = ds;
            daPantalla = da;
            b = grvDatos_;
            // FocusedRowHandle is a handle within the view, which follows its sorting and
            // grouping; GetDataSourceRowIndex turns it into the row's index in the underlying data
            // source.
            filaActualPantalla = b.GetDataSourceRowIndex(b.FocusedRowHandle);
            tablaPantalla = tabla;
            #endregion

        }       

        public FrmBase(string tituloForm)
        {
            InitializeComponent();          

            TraducirPantalla();
        }

        /// <summary>
        /// Shows the translated, upper-cased operation name; when OperacionPantalla is null or
        /// empty the label keeps its designer text.
        /// </summary>
        public virtual void TraducirPantalla()
        {
            //Traducción del texto de la operación que aparece abajo a la derecha
            if (!string.IsNullOrEmpty(OperacionPantalla))
            {
                lblOperacionRegistro.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion(OperacionPantalla).ToUpper();
            }              
        }

        /// <summary>
        /// Virtual so derived forms can react when the flag changes; the base only records the
        /// value.
        /// </summary>
        public virtual void ModificadoDatosNoVinculados(bool valor)
        {
            modificadoDatosNoVinculados = valor;
        }

        #region Operaciones del formulario

        #region Cerrar
        /// <summary>
        /// What closing does depends on the operation. A new record always asks before being
        /// discarded. A modified record asks when its row is Modified or unbound fields changed.
        /// Every other operation closes at once.
        /// </summary>
        protected virtual void btnClose_Click(object sender,EventArgs e)
        {
            // The hook runs before any prompt, so derived forms can settle their own pending edits
            // first.
            CerrandoPantalla();

            switch (OperacionPantalla)
            {
                case "Alta":
                    // A new record is always treated as changed, so the prompt appears even when
                    // nothing was typed.
                    if (CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("SePerderanLosCambios"), CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // Rolls back every change to dsPantalla since its last AcceptChanges, so
                        // rows added or edited on this screen are dropped from the caller's data
                        // set.
                        dsPantalla.RejectChanges();
                        Close();
                    }
                    else
                    {
                        if (modificadoDatosNoVinculados == true)
                        {
                            ActualizaDatosNoVinculados();
                        }
                        // Resetting DialogResult to None stops a modal form from closing, so the
                        // user stays on the record after the unbound fields are restored.
                        DialogResult = DialogResult.None;
                    }

                    break;

                case "Modificacion":
                    try
                    {
                        // Passes the current flag back through the virtual setter, so a derived
                        // override can act on it before the row state is checked.
                        ModificadoDatosNoVinculados(modificadoDatosNoVinculados);

                        if (this.bmb != null)
                        {
                            //Compruebo que el registro ha sido modificado
                            EscribirVinculos();
                            this.bmb.EndEdit();
                            // EndEdit first writes pending control edits into the row so that
                            // RowState reflects them. With an empty list Current is null and
                            // reading Row throws, which the catch below turns into a logged close.
                            if (((DataRowView)this.bmb.Current).Row.RowState == DataRowState.Modified)
                            {
                                if (CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("SePerderanLosCambios"), CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    dsPantalla.RejectChanges();
                                    Close();
                                }
                                else
                                {
                                    //Si no acepta lo que haya podido modificar en los datos no vinculados tiene que deshacerlo
                                    if (modificadoDatosNoVinculados == true)
                                    {
                                        ActualizaDatosNoVinculados();
                                    }
                                    DialogResult = DialogResult.None;
                                }
                            }
                            else
                            {
                                // Row unchanged: its state is rejected and the form closes in
                                // every case. The prompt only decides whether the unbound fields
                                // are restored first, which happens on any answer but Yes.
                                dsPantalla.RejectChanges();

                                if (modificadoDatosNoVinculados == true)
                                {
                                    if (CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("SePerderanLosCambios"), CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                    {
                                        if (modificadoDatosNoVinculados == true)
                                        {
                                            ActualizaDatosNoVinculados();
                                        }
                                    }
                                }
                                
                                Close();
                            }
                        }
                        else
                        {
                            // Without a binding source there is no row state to check, so changes
                            // are rejected, unbound fields restored and the form closed without
                            // asking.
                            dsPantalla.RejectChanges();
                            ActualizaDatosNoVinculados();
                            Close();
                        }
                    }
                    catch(Exception ex)
                    {
                        // A failure anywhere in this branch is logged, and the form still closes
                        // with its changes rejected.
                        LogApl.GuardaLog(ex.Message, ex.StackTrace);
                        dsPantalla.RejectChanges();
                        Close();
                    }
                    break;

                // "Baja", "Copiar" and any other operation close without a prompt and without
                // rejecting changes.
                default:
                    Close();
                    break;
            }

            
        }

        /// <summary>
        /// Mono's Form.WmClose validates every child before closing, and a bound text that does
        /// not parse (txtSitioFtp emptied over the Int32 IdFtp) cancels the close; .NET does not
        /// validate a modal form's controls when it closes, so neither does this form.
        /// </summary>
        public override bool ValidateChildren()
        {
            return Modal || base.ValidateChildren();
        }
        #endregion

        /// <summary>
        /// Empty in the base; the close path calls it when the user keeps the screen open or leaves
        /// an unmodified row, for derived forms to undo edits to unbound fields.
        /// </summary>
        internal virtual void ActualizaDatosNoVinculados()
        {}

        #region Aceptar
        /// <summary>
        /// Saves the row for the current operation. Each branch makes sure the adapter has the
        /// command it needs, asks ValidarDatos, then runs its steps inside a transaction and closes
        /// on success. When validation fails nothing is saved and the form stays open. On an
        /// exception the data set changes are rejected, the transaction rolled back, and the error
        /// logged and shown.
        /// </summary>
        public virtual void btnAceptar_Click(object sender,EventArgs e)
        {
            CerrandoPantalla();
            transaccion = null;

            switch (OperacionPantalla)
            {
                case ("Alta"):
                    try
                    {
                        
                        //Me creo una variable de adaptador
                        adaptador = daPantalla;

                        //Y una para el comando del adaptador (en este caso el de inserción)
                        comando = adaptador.InsertCommand;

                        //Compruebo que los comandos estén creados
                        if (comando == null)
                        {
                            //Al crear los commandos del DataAdapter  usando CommandBuilder, hay que crearlos para cada caso
                            CargaInsertCommand(daPantalla);

                            //Creo la variable para el comando que se va a utilizar
                            comando = adaptador.InsertCommand;
                        }

                        // A false result leaves everything untouched: no transaction is begun and
                        // the form stays open for correction.
                        if (ValidarDatos(OperacionPantalla) == true)
                        {
                            // Begun on the shared AccesoDatosGenerico connection, whereas the
                            // modify and delete branches use their command's own connection.
                            transaccion = AccesoDatosGenerico.Connection.BeginTransaction();

                            #region Vinculación de datos no asociados
                            // Binds lblIdEmpresa to the IdEmpresa column before EndEdit, so the
                            // company id takes part in the row that is saved.
                            VincularCamposOperacion();
                            #endregion

                            #region Update de datos en el adaptador. Commit
                            //Primero actualizo el dataset mediante el EndEdit del bmb.
                            if (this.bmb != null)
                            {
                                // Commits the BindingSource's pending edit, including the row from
                                // AddNew, into the table so that Update sees it as Added.
                                EscribirVinculos();
                                bmb.EndEdit();
                            }

                            //##################### CARGO COMANDOS SEGÚN LA OPERACIÓN PARA PODER REALIZAR LAS ACTUALIZACIONES DE LOS DATOS ##########################
                            //Carga los campos del insert command con los datos de las variables y el parámetro creado de la pantalla
                            CargaInsertCommand(daPantalla);                            

                            //Se actualiza el datadapter con los cambios en el dataset de los datos de la tabla asociada
                            daPantalla.Update(dsPantalla, tablaPantalla);

                            //aceptamos los cambios
                            dsPantalla.AcceptChanges();

                            //Aceptar Transacción
                            transaccion.Commit();
                            transaccion = null;

                            //Si realiza inserciones o actualizaciones importantes, llamo a esta función para que haga lo que esté definida en la clase derivada
                            OtrasInserciones();

                            //##################### CARGO LOS VALORES PARA QUE SE QUEDE EL DE ALTA EN SU MODO MODIFICACION. ##########################
                            //Guardo información en variables globales y si se abre algún desplegable éste se selecciona con los valores del registro tratado, al menos el que corresponda a la propia pantalla, si lo hay
                            AceptarCorrecto = true;
                            // Read after AcceptChanges, so it records the saved row's position for
                            // code that reads filaActualPantalla once the form closes.
                            filaActualPantalla = bmb.Position;

                            //PONGO LOS CONTROLES CON LOS NUEVOS VALORES
                            ModificarValoresPantalla();

                            // Reached only when every earlier step succeeded; whenever a step
                            // throws, the form stays open.
                            Close();

                            #endregion

                        }

                    }

                    catch (ConstraintException ex)
                    {
                        //quito el insert command para que al abrir de nuevo no mezcle los datos anteriores con los nuevos
                        daPantalla.InsertCommand = null;
                        // Descartar los cambios en la copia que se habia hecho
                        dsPantalla.RejectChanges();

                        // Deshacer los cambios hechos en la base de datos
                        if (transaccion != null)
                            transaccion.Rollback();

                        // Both handlers do the same cleanup. ConstraintException, raised when a
                        // row breaks a DataTable constraint such as a unique key, is caught first,
                        // and the general handler covers every other error. Clearing InsertCommand
                        // makes the next attempt build it again through CargaInsertCommand.
                        CommonClasses.LogApl.GuardaLog(ex.Message, ex.StackTrace);
                        CustomMessageBox.Show(ex.Message);
                    }

                    catch(Exception ex)
                    {
                        //quito el insert command para que al abrir de nuevo no mezcle los datos anteriores con los nuevos
                        daPantalla.InsertCommand = null;

                        // Descartar los cambios en la copia que se habia hecho
                        dsPantalla.RejectChanges();

                        // Deshacer los cambios hechos en la base de datos
                        if (transaccion != null)
                            transaccion.Rollback();

                        CommonClasses.LogApl.GuardaLog(ex.Message, ex.StackTrace);
                        CustomMessageBox.Show(ex.Message);
                    }

                break;

                // Same flow as insert but with the update command, and the transaction is begun on
                // that command's connection, which must therefore exist and be open by then.
                case ("Modificacion"):

                    try
                    {
                        // Necesito un adaptador con el comando update.
                        adaptador = daPantalla;
                        // When the adapter has no update command yet, CargaUpdateCommand builds it
                        // before its text is read below.
                        comando = adaptador.UpdateCommand;
                        if (comando == null)
                        {
                            //Al crear los commandos del DataAdapter  usando CommandBuilder, hay que crearlos para cada caso
                            CargaUpdateCommand(daPantalla);
                            //Creo la variable para el comando que se va a utilizar
                            comando = adaptador.UpdateCommand;
                        }

                        //Quito de la clausula update los campos timestamp y modificado porque no me ha lanzado error en access pero si en mysql
                        //porque no me ha modificado el registro ya que estos campos contenian antes de actualizar un valor y ya los ha actualizado
                        String campo = "AND `Modificado` <=> ?Original_Modificado";

                        // Each clause is removed as a whole substring only when present, so the
                        // update's WHERE no longer compares the original Modificado and TimeStamp
                        // values. A row whose values in those columns changed still matches. "<=>"
                        // and the "?" prefix are MySQL syntax, so command text from other
                        // providers is left as it is.
                        if (comando.CommandText.Contains(campo))
                        {
                            comando.CommandText = comando.CommandText.Replace(campo, String.Empty);
                        }

                        campo = "AND `TimeStamp` <=> ?Original_TimeStamp";

                        if (comando.CommandText.Contains(campo))
                        {
                            comando.CommandText = comando.CommandText.Replace(campo, String.Empty);
                        }

                        // Validation runs after the text is trimmed, so even a rejected save
                        // leaves the update command stripped for the next attempt.
                        if (ValidarDatos(OperacionPantalla) == true)
                        {
                            //Creo una transacción
                            transaccion = comando.Connection.BeginTransaction(); 

                            #region Vinculación de datos no asociados y ajustes de objetos
                            VincularCamposOperacion();
                            #endregion

                            #region Update de datos en el adaptador
                            //Primero actualizo el dataset mediante el EndEdit del bmb.
                            EscribirVinculos();
                            bmb.EndEdit();
                        
                            //Carga los campos del update command con los datos de las variables y el parámetro creado de la pantalla
                            CargaUpdateCommand(daPantalla);

                            //Se actualiza el datadapter con los cambios en el dataset de los datos de la tabla asociada
                            daPantalla.Update(dsPantalla, tablaPantalla);
                        
                            //aceptamos los cambios
                            dsPantalla.AcceptChanges();

                            //Aceptar Transacción
                            transaccion.Commit();
                            transaccion = null;

                            //Si hace algún tipo de actualización derivada de la actual me anseguro de que realiza las acciones correspondientes que haya definido
                            OtrasActualizaciones();                            


                            #endregion     

                            //Guardo información en variables globales para que si procede los comboboxes se seleccionen cuando se abran
                            AceptarCorrecto = true;

                            //PONGO LOS CONTROLES CON LOS NUEVOS VALORES
                            ModificarValoresPantalla();

                            // As in the insert branch, the form closes only after the commit and
                            // the post-save hooks have returned.
                            Close();
                            
                        }
                    }

                    catch (Exception ex)
                    {
                        // Descartar los cambios en la copia que se habia hecho
                        dsPantalla.RejectChanges();

                        if (transaccion != null)
                            transaccion.Rollback();

                        CommonClasses.LogApl.GuardaLog(ex.Message, ex.StackTrace);
                        CustomMessageBox.Show(ex.Message);
                    }

                break;

                // Delete branch: loads the delete command through the hook, binds the company id,
                // ends the current edit and commits the transaction.
                case ("Baja"):
                    try
                    {
                        // Necesito un adaptador con el comando delete.
                        adaptador = daPantalla;
                        // CargaDeleteCommand runs here only when the adapter has no delete
                        // command, and runs again below after validation.
                        comando = adaptador.DeleteCommand;
                        if (comando == null)
                        {
                            //Al crear los commandos del DataAdapter  usando CommandBuilder, hay que crearlos para cada caso
                            CargaDeleteCommand(daPantalla);
                            //Creo la variable para el comando que se va a utilizar
                            comando = adaptador.DeleteCommand;
                        }

                        if (ValidarDatos(OperacionPantalla) == true)
                        {

                            // Begun on the delete command's connection, so that command needs an
                            // open connection at this point.
                            transaccion = comando.Connection.BeginTransaction();

                            #region Vinculación de datos no asociados y ajustes de objetos
                            VincularCamposOperacion();
                            #endregion

                            CargaDeleteCommand(daPantalla);

                            //Actualizo el datasource de forma que el registro ya pertenezca al dataset
                            //NOTA: Con aquellos formularios cuyo datasource no es el registro en sí, al hacer esto me daba error y por ello lo he puesto aquí
                            EscribirVinculos();
                            bmb.EndEdit();

                            transaccion.Commit();
                            transaccion = null;

                            //Si hay algún tipo de operación derivada de la acción actual me ansguro de que haga lo que se ha deifnido en la clase derivada
                            OtrosBorrados();

                            // Set only once the commit and OtrosBorrados have returned.
                            AceptarCorrecto = true;

                            Close();
                        }
                    }

                    catch (DBConcurrencyException ex)
                    {
                        // Descartar los cambios en la copia que se habia hecho
                        dsPantalla.RejectChanges();

                        if (transaccion != null)
                            transaccion.Rollback();

                        CommonClasses.LogApl.GuardaLog(ex.Message, ex.StackTrace);
                        // A concurrency failure shows the translated "RegistroYaExiste" text,
                        // while every other error shows the raw exception message.
                        CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("RegistroYaExiste"));
                    }

                    catch (Exception ex)
                 {
                     dsPantalla.RejectChanges();

                     if (transaccion != null)
                         transaccion.Rollback();

                     CommonClasses.LogApl.GuardaLog(ex.Message, ex.StackTrace);
                     CustomMessageBox.Show(ex.Message);                    
                 }

                break;
            }
        }
        #endregion

        public virtual void QuitarCamposExtra()
        {}

        #region CargaCommands

        #region CargaUpdateCommand
        public virtual void CargaUpdateCommand(DbDataAdapter daPantallaa)
        {}
        #endregion

        #region CargaInsertCommand
        public virtual void CargaInsertCommand(DbDataAdapter daPantallaa)
        {}
        #endregion

        #region CargaDeleteCommand
        public virtual void CargaDeleteCommand(DbDataAdapter daPantallaa)
        {}
        #endregion
        #endregion

        #region ValidarDatos
        /// <summary>
        /// The base accepts every operation; a false result from an override makes the accept path
        /// skip the transaction and leave the form open.
        /// </summary>
        public virtual bool ValidarDatos(string Operacion)
        {
            return true;
        }
        #endregion

        #region Otras inserciones
        /// <summary>
        /// Called after the insert has committed and AcceptChanges has run, so work done here is
        /// outside that transaction and dsPantalla already shows the new row as unchanged.
        /// </summary>
        public virtual void OtrasInserciones()
        {}
        #endregion
        #region Otras actualizaciones
        /// <summary>
        /// Update counterpart of OtrasInserciones, called once the update transaction has
        /// committed.
        /// </summary>
        public virtual void OtrasActualizaciones()
        {}
        #endregion
        #region Otros borrados
        /// <summary>
        /// Delete counterpart, called after the delete branch commits and before AceptarCorrecto is
        /// set.
        /// </summary>
        public virtual void OtrosBorrados()
        {}
        #endregion
        #region Modificar los valores de la pantalla al terminar la operación
        /// <summary>
        /// Called after a successful insert or update, just before the form closes, to refresh the
        /// controls with the saved values.
        /// </summary>
        public virtual void ModificarValoresPantalla()
        {}  
        #endregion
        #region Eventos Quitar
        /// <summary>
        /// Paired with AnadirEventos: Load and DesplazarRegistro detach handlers while they change
        /// bound data and attach them again afterwards, so an override here must undo exactly what
        /// AnadirEventos adds.
        /// </summary>
        public virtual void QuitarEventos()
        {}
        #endregion
        #region Eventos Añadir
        public virtual void AnadirEventos()
        {}
        #endregion
        #region Cargar otros datos mediante query
        /// <summary>
        /// First data step of Load, run before binding; any pending changes it leaves in dsPantalla
        /// are rejected right after.
        /// </summary>
        public virtual void CargarOtrosDatos()
        {}
        #endregion       

        #region Cargar otros datos especiales
        /// <summary>
        /// Runs on load and again after every successful move to another record, so overrides must
        /// cope with being called once per row shown.
        /// </summary>
        public virtual void CargarOtrosDatosEspeciales()
        {}       
        #endregion
        #region Vincular Datos
        /// <summary>
        /// Creates a new BindingSource over the screen table on each call; overrides that bind
        /// controls to bmb need this base call first so bmb is not null.
        /// </summary>
        public virtual void VincularDatos()
        {
            #region Vinculación del dataset a la pantalla
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

          

            #endregion
        }
        #endregion

        #region Bloquear Claves
        /// <summary>
        /// Called on load after binding and again after each successful navigation step.
        /// </summary>
        public virtual void BloquearClaves()
        { }
        #endregion

        #region Calcular datos
        /// <summary>
        /// Called once on load after the row is positioned; its changes to dsPantalla are rejected
        /// straight after.
        /// </summary>
        public virtual void CalcularDatos()
        { }
        #endregion

        #region Inicializar Variables
        /// <summary>
        /// Called on load and after every navigation attempt, whether or not the position moved.
        /// </summary>
        public virtual void InicializarVariables()
        { }
        #endregion

        /// <summary>
        /// Called after a successful navigation step, before the data set is reset for the new
        /// record.
        /// </summary>
        public virtual void vaciarErrores()
        {}

        /// <summary>
        /// First call in both the close and accept handlers, before any prompt or save.
        /// </summary>
        public virtual void CerrandoPantalla()
        {}

        /// <summary>
        /// Hook that an editor overrides to return its entry controls to their empty state.
        /// </summary>
        public virtual void LimpiarPantalla()
        {}
        #endregion

        #region Operaciones generales de la pantalla
        #region Vincular Datos no vinculados a la base de datos
        /// <summary>
        /// Binds the hidden company label to the row's IdEmpresa column the first time, keeping the
        /// text the label had before binding.
        /// </summary>
        /// <summary>
        /// Writes every bound control's value into the current row before the edit is ended, as
        /// the .NET currency manager does on EndEdit (Mono's does not).
        /// </summary>
        private void EscribirVinculos()
        {
            foreach (Binding vinculo in this.bmb.CurrencyManager.Bindings)
            {
                try
                {
                    vinculo.WriteValue();
                }
                catch (Exception)
                {
                    // As there, a value that does not convert leaves the column as it was.
                }
            }
        }

        /// <summary>
        /// Keeps a new record on the row AddNew made: Mono's currency manager goes back to the first
        /// row when the data set rejects its changes, where .NET's stays on the new row.
        /// </summary>
        private void MantenerFilaNueva()
        {
            if (OperacionPantalla == "Alta" && bmb != null && bmb.Count > 0)
            {
                bmb.Position = bmb.Count - 1;
            }
        }

        protected void VincularCamposOperacion()
        {
             string auxIdEmpresa = this.lblIdEmpresa.Text;

             // A property can carry only one binding, and adding a second "Text" binding throws,
             // so this check lets accept run the method on every attempt.
             if (this.lblIdEmpresa.DataBindings["Text"] == null)
             {
                 this.lblIdEmpresa.DataBindings.Add("Text", this.bmb, "IdEmpresa", true, DataSourceUpdateMode.OnPropertyChanged);
             }

             // Adding the binding reads the current row into the label. Restoring the saved text
             // keeps the company id that Posicionar set from Globales.IdEmpresa, and that is the
             // value the binding can carry back into the row.
             this.lblIdEmpresa.Text = auxIdEmpresa;

        }
        #endregion

        #region Obtener Separador Decimal
        /// <summary>
        /// Replaces the default ',' with the separator Estilos reports for the current culture;
        /// Load calls it as its last step.
        /// </summary>
        public void ObtenerSeparadorDecimal()
        {
            separadorDecimal = Estilos.SeparadorDecimalMonedaCultura();
        }
        #endregion

        #region Da formato a los botones para que muestren estado activo/inactivo

        /// <summary>
        /// Colours the arrow buttons by bound position: red where no move is possible in that
        /// direction, green otherwise. With five rows, position 0 gives red up and green down,
        /// position 4 gives green up and red down, and a single row gives red for both. New and
        /// delete screens disable the buttons, clear their images and grey them instead.
        /// </summary>
        protected void PintarColoresNavegador()
        {
            // Los botones se deshabilitaran mientras este ejecutando el boton
            if (OperacionPantalla != "Alta" && OperacionPantalla != "Baja")
            {
                    //MOSTRAR BOTONES
                    btnUp.Enabled = true;
                    btnDown.Enabled = true;
                    btnUp.Visible = true;
                    btnDown.Visible = true;

                    if (bmb.Position == 0)
                    {
                        //AJUSTA EL COLOR DEL BTNUP
                        #region BTNUP
                        btnUp.BackgroundImage = Resources.RojoTecla80x40;

                        #endregion

                        if ((bmb.Position != bmb.Count - 1))
                        {
                            //AJUSTA EN COLOR DEL BTNDOWN
                            #region BTNDOWN
                  
                            btnDown.BackgroundImage =Resources.VerdeTecla80x40;

                            #endregion
                        }
                        else
                        {
                            
                            btnDown.BackgroundImage = Resources.RojoTecla80x40;
                        }
                    }
                    else
                    {
                       
                        btnUp.BackgroundImage =Resources.VerdeTecla80x40;

                        if (bmb.Position == bmb.Count - 1)
                        {
                            //AJUSTA EN COLOR DEL BTNDOWN
                            #region BTNDOWN
                           
                            btnDown.BackgroundImage = Resources.RojoTecla80x40;
                            
                            #endregion
                        }
                        else
                        {
 
                            btnDown.BackgroundImage = Resources.VerdeTecla80x40;
                        }
                    }
                
            }
            else
            {
                //OCULTAR BOTONES
                btnUp.BackgroundImage = null;
                btnDown.BackgroundImage = null;
                
                btnUp.Enabled = false;
                btnDown.Enabled = false;
                btnUp.BackColor = Color.Gray;
                btnDown.BackColor = Color.Gray;
            }
        }
        #endregion
        #endregion

        #region PARSEOS

        #region Parse Text
        /// <summary>
        /// Binding parse handler for a boolean control value. Empty or null becomes DBNull, the
        /// text "True" becomes 1 and any other value 0, so the column receives a number instead of
        /// a bool.
        /// </summary>
        public void ParseChecked(System.Object sender, ConvertEventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                e.Value = DBNull.Value;
            }
            else
            {
                // Convert.ToString turns a bool true into "True", which matches, while false or
                // other text such as "1" gives 0.
                if (Convert.ToString(e.Value) == "True")
                {
                    e.Value = 1;
                }
                else
                {
                    e.Value = 0;
                }
            }
        }
        #endregion

        #region Parse Fecha
        /// <summary>
        /// Binding parse handler that keeps only the hour and minute of the control value and puts
        /// them on today's date, dropping the seconds; empty input becomes DBNull. A value of
        /// 14:37:52 on any day is stored as today at 14:37:00. A value that is not a date makes
        /// Convert.ToDateTime throw.
        /// </summary>
        public void ParseFecha(System.Object sender, ConvertEventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                e.Value = DBNull.Value;
            }
            else
            {
                DateTime Fecha = DateTime.Now;
                DateTime FechaCompleta = new DateTime(Fecha.Year, Fecha.Month, Fecha.Day, Convert.ToDateTime(e.Value).TimeOfDay.Hours, Convert.ToDateTime(e.Value).TimeOfDay.Minutes, 0);

                e.Value = FechaCompleta;
            }
        }
        #endregion
        #endregion

        # region Metodos Privados

        #region ResaltarBoton
        /// <summary>
        /// Applies the click effect to the toolbar button that matches the operation; unknown
        /// operations highlight nothing.
        /// </summary>
        private void ResaltarBoton()
        {

            switch (OperacionPantalla)
            {
                case "Alta":
                    Estilos.EfectoClick(btnNuevo);
                    break;
                case "Modificacion":
                    Estilos.EfectoClick(btnModificar);
                    break;
                case "Baja":
                    Estilos.EfectoClick(btnBorrar);
                    break;
                case "Copiar":
                    Estilos.EfectoClick(btnCopiar);
                    break;
                default:
                    break;
            }

        }
        #endregion
        
        #region Posicionar
        /// <summary>
        /// Moves bmb to the record the operation needs: a new row for insert, or filaActualPantalla
        /// for modify and delete. In each case the company label is set from Globales.IdEmpresa.
        /// Other operations leave the position unchanged.
        /// </summary>
        private void Posicionar()
        {
            // Si la navegacion ha sido iniciada correctamente...
            if (bmb != null)
            {
                switch (OperacionPantalla)
                {
                    case "Alta":                        
                        // AddNew adds a pending row that becomes current; it reaches the table
                        // when EndEdit runs in the accept path.
                        bmb.AddNew();

                        // Vincular Codigo de Empresa
                        lblIdEmpresa.Text = Globales.IdEmpresa.ToString();

                        break;
                    case "Modificacion":                        
                        bmb.Position = filaActualPantalla;

                        // Vincular Codigo de Empresa
                        lblIdEmpresa.Text = Globales.IdEmpresa.ToString();

                        break;
                    case "Baja":
                        bmb.Position = filaActualPantalla;

                        // Delete screens get their controls styled with false, the same call that
                        // navigation makes with true.
                        Estilos.CambiarEstiloControles(this, false);

                        // Vincular Codigo de Empresa
                        lblIdEmpresa.Text = Globales.IdEmpresa.ToString();

                        break;
                    default:
                        break;
                }
            }

            // Runs after positioning so the button colours match the final position.
            PintarColoresNavegador();
        }
        #endregion
        #region DesplazarRegistro
        /// <summary>
        /// Moves one row up or down in bmb with handlers detached, then refreshes the screen for
        /// the new row. With 3 rows at position 2, DOWN does not move: handlers are attached again
        /// and InicializarVariables runs, but the rest is skipped.
        /// </summary>
        private void DesplazarRegistro(String operacion)
        {
            bool Exito = false;

            //Quito los eventos para que al modificar los datos no diga que se ha modificado el registro
            QuitarEventos();
            if (operacion == UP)
            {
                if ((this.bmb.Position > 0))
                {
                    bmb.MovePrevious();
                    Exito = true;
                }
            }
            else if (operacion == DOWN)
            {
                if (this.bmb.Position < bmb.Count - 1)
                {
                    bmb.MoveNext();
                    Exito = true;
                }
            }

            //Vuelvo a añadir los eventos
            AnadirEventos();

            //Inicializo las variables locales a la pantalla si las hay
            InicializarVariables();

            if (Exito)
            {
                filaActualPantalla = this.bmb.Position;

                CargarOtrosDatosEspeciales();

                vaciarErrores();

                // Discards changes made while loading the new row's extra data, so the row starts
                // unmodified for the next close or move check.
                dsPantalla.RejectChanges();

                // Controls are restyled as editable and accept enabled again after every
                // successful move.
                Estilos.CambiarEstiloControles(this, true);
                btnAceptar.Enabled = true;

                BloquearClaves();

                PintarColoresNavegador();
            }
        }
        #endregion

        #region Mover Formulario
        /// <summary>
        /// A left-button drag over the title passes the window handle to
        /// FuncionesComunes.MoverFormulario; FrmBase_MouseMove does the same for the form surface.
        /// </summary>
        private void lblTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FuncionesComunes.MoverFormulario(this.Handle);
            }
        }
        #endregion

        #region FrmBase
        /// <summary>
        /// Handlers are detached first. Each setup hook is then followed by RejectChanges when
        /// dsPantalla exists, so changes from loading, binding, locking keys, positioning and
        /// calculating are rolled back and the row starts unmodified. Handlers are attached again
        /// only at the end. Any exception is logged and shown, and the form still opens with
        /// whatever steps had finished.
        /// </summary>
        protected void FrmBase_Load(object sender, EventArgs e)
        {
            try
            {

                Estilos.HabilitarDibujadoEnTextBoxes(this);

                // panelOcultar fully overlaps panelOperacion, which holds lblIdEmpresa, so
                // bringing it to the front keeps the company label hidden.
                panelOcultar.BringToFront();
                panelOperacion.SendToBack();

                #region Proceso de inicio Básico
                QuitarEventos();
                ResaltarBoton();
                TraducirPantalla();

                CargarOtrosDatos();
                CargarOtrosDatosEspeciales();
                if (dsPantalla != null)
                {
                    dsPantalla.RejectChanges();
                }

                VincularDatos();
                if (dsPantalla != null)
                {
                    dsPantalla.RejectChanges();
                }

                BloquearClaves();
                if (dsPantalla != null)
                {
                    dsPantalla.RejectChanges();
                }

                // Positioning comes after binding because it moves bmb, which VincularDatos
                // creates.
                Posicionar();
                if (dsPantalla != null)
                {
                    dsPantalla.RejectChanges();
                }
                MantenerFilaNueva();

                CalcularDatos();
                if (dsPantalla != null)
                {
                    dsPantalla.RejectChanges();
                }
                MantenerFilaNueva();

                AnadirEventos();
                InicializarVariables();
                ObtenerSeparadorDecimal();
                #endregion
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog(ex.Message, ex.StackTrace);
                CustomMessageBox.Show(ex.Message);
            }
        }
        private void FrmBase_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FuncionesComunes.MoverFormulario(this.Handle);
            }
        }        
        #endregion

        #region Navegacion de registros
        /// <summary>
        /// Handles both arrow buttons. It works out the direction from the button name, commits
        /// pending edits and asks before dropping a Modified row, then rejects the changes and
        /// moves. Answering No leaves the record and its edits as they are.
        /// </summary>
        private void btnNavegador_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            string operacion = string.Empty;

            // Both designer buttons have Tag "F"; a button with no Tag leaves the direction empty,
            // so DesplazarRegistro moves nowhere.
            if (btn.Tag != null)
            {
                if (Convert.ToString(btn.Name) == "btnUp")
                {
                    operacion = UP;
                }
                else if (Convert.ToString(btn.Name) == "btnDown")
                {
                    operacion = DOWN;
                }
            }

            //Compruebo que el registro ha sido modificado
            EscribirVinculos();
            bmb.EndEdit(); 
            // Same check as the close path: EndEdit pushes control edits into the row before
            // RowState is read. With an empty list Current is null and reading Row throws.
            if (((DataRowView)this.bmb.Current).Row.RowState == DataRowState.Modified)
            {
                if ((CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("SePerderanLosCambios"), CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
                {
                    dsPantalla.RejectChanges();
                    DesplazarRegistro(operacion);
                }
            }
            else
            {
                dsPantalla.RejectChanges();
                DesplazarRegistro(operacion);
            }
        }
        #endregion
        #endregion
    }
}
