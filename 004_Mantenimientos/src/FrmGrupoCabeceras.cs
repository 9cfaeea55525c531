/*
 * Edits one group of up to fifteen ticket text rows, each a text of up to 56 characters paired
 * with a location value chosen from a drop-down. The group's code and description are bound to the
 * current row of the screen table through the base detail form. The fifteen rows live in
 * dat_cabecera_ticket instead, read by CargarOtrosDatosEspeciales and written by OtrasInserciones
 * after ValidarDatos has passed. Every text box and combo is reached by name, "txtCabecera" or
 * "cboUbicacion" plus the row number, so names and row numbers must stay in step. Saving also
 * flags, in dat_grupo_cabeceras_t_b, every balanza whose format slots 0 to 3 point at the group.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Mantenimientos
{
    /// <summary>
    /// The base class supplies the dataset, the table name, the current row index, the operation
    /// name, the error provider and the override points this form fills in.
    /// </summary>
    public class FrmGrupoCabeceras : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Holds designer components released in Dispose; InitializeComponent shown here never
        /// assigns it, so it stays null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Group code: at most two characters (MaxLength 2), bound to IdGrupo and parsed as an int
        /// by ObtenerIdGrupo.
        /// </summary>
        private TextBox txtCodigo;
        private Label lblCodigo;
        private Label lblCabecera1;
        private Label lblDescripcion;
        private TextBox txtDescripcion;
        private Label lblCabecera2;
        /// <summary>
        /// Every txtCabeceraN is found at run time as Controls["txtCabeceraN"], so renaming one
        /// breaks the loops in validation, loading and saving.
        /// </summary>
        private TextBox txtCabecera2;
        private Label lblCabecera3;
        private TextBox txtCabecera3;
        private Label lblCabecera4;
        private TextBox txtCabecera4;
        private Label lblCabecera5;
        private TextBox txtCabecera5;
        private Label lblCabecera6;
        private TextBox txtCabecera6;
        private Label lblCabecera7;
        private TextBox txtCabecera7;
        private Label lblCabecera8;
        private TextBox txtCabecera8;
        private Label lblCabecera15;
        private TextBox txtCabecera15;
        private Label lblCabecera14;
        private TextBox txtCabecera14;
        private Label lblCabecera13;
        private TextBox txtCabecera13;
        private Label lblCabecera12;
        private TextBox txtCabecera12;
        private Label lblCabecera11;
        private TextBox txtCabecera11;
        private Label lblCabecera10;
        private TextBox txtCabecera10;
        private Label lblCabecera9;
        private TextBox txtCabecera9;
        private TextBox txtCabecera1;
        /// <summary>
        /// Location combos follow the same naming rule as the text boxes; cboUbicacionN belongs to
        /// txtCabeceraN and is paired with it by name in cboUbicacion_SelectedValueChanged.
        /// </summary>
        private ComboBox cboUbicacion1;
        private Label lblUbicacion;
        private Label lblTexto;
        private ComboBox cboUbicacion2;
        private ComboBox cboUbicacion3;
        private ComboBox cboUbicacion4;
        private ComboBox cboUbicacion5;
        private ComboBox cboUbicacion6;
        private ComboBox cboUbicacion7;
        private ComboBox cboUbicacion8;
        private ComboBox cboUbicacion9;
        private ComboBox cboUbicacion10;
        private ComboBox cboUbicacion12;
        private ComboBox cboUbicacion11;
        private ComboBox cboUbicacion13;
        private ComboBox cboUbicacion14;
        private ComboBox cboUbicacion15;
        /// <summary>
        /// Colour legend above the rows: dark blue labelled Cabecera, dark red labelled Detalle,
        /// dark green labelled Pie, matching the colours set when a location is picked.
        /// </summary>
        private Panel panel1;
        private Label lblDetalle;
        private Label lblCabecera;
        private Panel panel4;
        private Panel panel3;
        private Panel panel2;
        private Label lblPie;

        /// <summary>
        /// Builds the controls with no data context; the base constructors below receive the
        /// dataset and adapter.
        /// </summary>
        public FrmGrupoCabeceras()
        {
            InitializeComponent();
        }
        /// <summary>
        /// filaActual is the index of the row to show in the screen table, later read back as
        /// filaActualPantalla.
        /// </summary>
        public FrmGrupoCabeceras(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, int filaActual) :
            base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Same as the previous constructor, but the base receives a grid view to locate the row
        /// instead of a row index.
        /// </summary>
        public FrmGrupoCabeceras(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista) :
            base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }
        public override void TraducirPantalla()
        {
            // The base call runs first; this method then overwrites lblTitulo and sets every label
            // this form adds.
            base.TraducirPantalla();

            // The title key depends on the table name, so the same form could show a different
            // title for another table.
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");

            // Field labels get the translation of "dosPuntos" appended; the column headers below
            // (location, text) and the legend labels do not.
            lblCodigo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblDescripcion.Text = AccesoMensajes.ObtenerTraduccion("nombre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblUbicacion.Text = AccesoMensajes.ObtenerTraduccion("dat_cabecera_ticket_Ubicacion");
            lblTexto.Text = AccesoMensajes.ObtenerTraduccion("Texto");
            lblCabecera.Text = AccesoMensajes.ObtenerTraduccion("Cabecera");
            lblDetalle.Text = AccesoMensajes.ObtenerTraduccion("Detalle");
            lblPie.Text = AccesoMensajes.ObtenerTraduccion("Pie");

            // The fifteen row labels each get their own key, Cabecera1 to Cabecera15, replacing
            // the designer text "Texto:".
            lblCabecera1.Text = AccesoMensajes.ObtenerTraduccion("Cabecera1") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera2.Text = AccesoMensajes.ObtenerTraduccion("Cabecera2") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera3.Text = AccesoMensajes.ObtenerTraduccion("Cabecera3") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera4.Text = AccesoMensajes.ObtenerTraduccion("Cabecera4") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera5.Text = AccesoMensajes.ObtenerTraduccion("Cabecera5") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera6.Text = AccesoMensajes.ObtenerTraduccion("Cabecera6") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera7.Text = AccesoMensajes.ObtenerTraduccion("Cabecera7") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera8.Text = AccesoMensajes.ObtenerTraduccion("Cabecera8") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera9.Text = AccesoMensajes.ObtenerTraduccion("Cabecera9") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera10.Text = AccesoMensajes.ObtenerTraduccion("Cabecera10") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera11.Text = AccesoMensajes.ObtenerTraduccion("Cabecera11") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera12.Text = AccesoMensajes.ObtenerTraduccion("Cabecera12") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera13.Text = AccesoMensajes.ObtenerTraduccion("Cabecera13") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera14.Text = AccesoMensajes.ObtenerTraduccion("Cabecera14") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabecera15.Text = AccesoMensajes.ObtenerTraduccion("Cabecera15") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }
        public override void VincularDatos()
        {
            // A new BindingSource per call; txtCabecera_TextChanged reads bmb.Current to mark the
            // row changed, so bmb must be set before header texts are edited.
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            // Only the code and description are bound; the fifteen header rows are not columns of
            // this table.
            txtCodigo.DataBindings.Add("Text", bmb, "IdGrupo");
            txtDescripcion.DataBindings.Add("Text", bmb, "Descripcion");
        }
        /// <summary>
        /// Builds a search filter from the two key fields; an empty box adds nothing, and both
        /// empty gives an empty string.
        /// </summary>
        public override string ObtenerSelect()
        {
            string select = string.Empty;
            if (!string.IsNullOrEmpty(txtCodigo.Text))
            {
                if (string.IsNullOrEmpty(select))
                {
                    // ConstruirLike receives the column, the typed text and a type tag ("Numero"
                    // here, "Texto" below).
                    select = ConstruirLike("IdGrupo", txtCodigo.Text, "Numero");
                }
                else
                {
                    if (ConstruirLike("IdGrupo", txtCodigo.Text, "Numero") != string.Empty)
                    {
                        select += " AND " + ConstruirLike("IdGrupo", txtCodigo.Text, "Numero");
                    }
                }
            }
            if (!string.IsNullOrEmpty(txtDescripcion.Text))
            {
                if (string.IsNullOrEmpty(select))
                {
                    // Example: code "5" and description "abc" give the IdGrupo fragment, then "
                    // AND ", then the Descripcion fragment.
                    select = ConstruirLike("Descripcion", txtDescripcion.Text, "Texto");
                }
                else
                {
                    select += " AND " + ConstruirLike("Descripcion", txtDescripcion.Text, "Texto");
                }
            }

            return select;
        }
        /// <summary>
        /// Returns false and focuses the first failing control; the message box appears only when
        /// mensaje ends up non-empty.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool resul = true;
            try
            {
                string mensaje = string.Empty;
                // Clears all error marks from the previous attempt before checks run.
                vaciarErrores();
                switch (Operacion)
                {
                    // New groups check, in order: code present, code not already in the loaded
                    // table, description present, and a location for every non-empty text.
                    case "Alta":
                        if (string.IsNullOrEmpty(txtCodigo.Text))
                        {
                            // The short text goes to the error icon, then mensaje is replaced by
                            // the longer text with the field name put in place of "[]", which is
                            // what the message box shows.
                            mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtCodigo, mensaje);
                            mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo"));
                            txtCodigo.Focus();
                            resul = false;
                        }
                        else
                        {
                            // The filter compares numerically, e.g. "IdGrupo =5"; it searches only
                            // rows already loaded in dsPantalla, not the database.
                            string filtro = "IdGrupo =" + ObtenerIdGrupo();
                            DataRow[] rows = dsPantalla.Tables[tablaPantalla].Select(filtro);
                            if (rows.Length > 0)
                            {
                                mensaje = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(txtCodigo, mensaje);
                                txtCodigo.Focus();
                                resul = false;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(txtDescripcion.Text))
                                {
                                    mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                    error.SetError(txtDescripcion, mensaje);
                                    mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Descripcion"));
                                    txtDescripcion.Focus();
                                    resul = false;
                                }
                                else
                                {
                                    // Rows with empty text need no location; the loop stops at the
                                    // first filled row whose combo has no number.
                                    for (int i = 0; i < 15; i++)
                                    {
                                        string texto = Controls["txtCabecera" + (i + 1)].Text;

                                        if (!string.IsNullOrEmpty(texto))
                                        {
                                            int ubicacion = 0;
                                            // The "--" entry has a DBNull value, which
                                            // Convert.ToString turns into "", so TryParse fails
                                            // and that row is rejected.
                                            if (!int.TryParse(Convert.ToString(((ComboBox)Controls["cboUbicacion" + (i + 1)]).SelectedValue), out ubicacion))
                                            {
                                                mensaje = AccesoMensajes.ObtenerTraduccion("ObligatorioUbicacion");
                                                error.SetError(Controls["cboUbicacion" + (i + 1)], mensaje);
                                                Controls["cboUbicacion" + (i + 1)].Focus();
                                                resul = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Editing skips the code checks, since BloquearClaves disables the code box in
                    // this mode.
                    case "Modificacion":
                        if (string.IsNullOrEmpty(txtDescripcion.Text))
                        {
                            mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtDescripcion, mensaje);
                            mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Descripcion"));
                            txtDescripcion.Focus();
                            resul = false;
                        }
                        else
                        {
                            // Same per-row location rule as for a new group.
                            for (int i = 0; i < 15; i++)
                            {
                                string texto = Controls["txtCabecera" + (i + 1)].Text;

                                if (!string.IsNullOrEmpty(texto))
                                {
                                    int ubicacion = 0;
                                    if (!int.TryParse(Convert.ToString(((ComboBox)Controls["cboUbicacion" + (i + 1)]).SelectedValue), out ubicacion))
                                    {
                                        mensaje = AccesoMensajes.ObtenerTraduccion("ObligatorioUbicacion");
                                        error.SetError(Controls["cboUbicacion" + (i + 1)], mensaje);
                                        Controls["cboUbicacion" + (i + 1)].Focus();
                                        resul = false;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    // Deletion is only questioned when some balanza still uses the group in any of
                    // its four format slots; otherwise resul stays true.
                    case "Baja":
                        int idGrupoBaja = ObtenerIdGrupo();
                        // The four IdGrupoCabecerasFormato0 to 3 columns are the same slots that
                        // OtrasInserciones flags when saving.
                        string sql = "select count(*) from dat_balanza where IdGrupoCabecerasFormato0 = " + idGrupoBaja + " or IdGrupoCabecerasFormato1 = " + idGrupoBaja +
                                     " or IdGrupoCabecerasFormato2 = " + idGrupoBaja + " or IdGrupoCabecerasFormato3 = " + idGrupoBaja;

                        int cont = 0;
                        // A null or unreadable count leaves cont at 0, which lets the delete go
                        // on.
                        int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql)), out cont);

                        if (cont > 0)
                        {
                            resul = false;
                            // When the group is referenced, the answer from the confirmation form
                            // for the current row becomes the result.
                            resul = FrmConfirmacionBorrado.Borrar(tablaPantalla, dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]);
                        }
                        break;
                }

                // On the Baja path mensaje is never set, so no message box appears there.
                if (!string.IsNullOrEmpty(mensaje))
                {
                    CustomMessageBox.Show(mensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return resul;
        }

        /// <summary>
        /// int.Parse throws on an empty or non-numeric code; callers rely on validation or on a
        /// loaded row having filled the box.
        /// </summary>
        private int ObtenerIdGrupo()
        {
            return int.Parse(txtCodigo.Text);
        }

        /// <summary>
        /// Only the code, description and combos ever receive error marks, so only those are
        /// cleared.
        /// </summary>
        public override void vaciarErrores()
        {
            error.SetError(txtCodigo, string.Empty);
            error.SetError(txtDescripcion, string.Empty);
            for (int i = 1; i <= 15; i++)
            {
                // Combos are found by name, as in the validation loops.
                error.SetError(Controls["cboUbicacion" + i], string.Empty);
            }
        }

        /// <summary>
        /// Proposes the next code for a new or copied group; other operations leave the code box as
        /// it is.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":
                        // Reads the highest code over the whole table, without a filter on
                        // IdEmpresa.
                        object numero = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "SELECT MAX(IdGrupo) FROM dat_grupo_cabeceras");
                        int id = 0;
                        // Example: MAX 7 gives 8; an empty table returns NULL, which becomes ""
                        // and fails TryParse, so the first code is 1.
                        if (int.TryParse(Convert.ToString(numero), out id))
                        {
                            id++;
                        }
                        else
                        {
                            id = 1;
                        }

                        txtCodigo.Text = id.ToString();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills the fifteen combos with the same list: "--" for no location, then values 1 to 10
        /// shown as 0 to 9.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            DataTable ubicacion = new DataTable();
            ubicacion.Columns.Add("Ubicacion", typeof(object));
            ubicacion.Columns.Add("Traduccion", typeof(string));

            DataRow row = ubicacion.NewRow();
            // DBNull rather than 0 keeps "no location" apart from a real value; both the
            // validation and the colour handler treat it as unparsable.
            row["Ubicacion"] = DBNull.Value;
            row["Traduccion"] = "--";
            ubicacion.Rows.Add(row);

            for (int i = 1; i <= 10; i++)
            {
                row = ubicacion.NewRow();
                row["Ubicacion"] = i;
                // Value 1 displays "0" and value 10 displays "9"; stored and compared values are
                // always the 1-based ones.
                row["Traduccion"] = i - 1;
                ubicacion.Rows.Add(row);
            }

            // Each combo gets its own Copy because combos bound to one DataTable share a currency
            // position in WinForms, and picking a value in one would change them all.
            for (int i = 1; i <= 15; i++)
            {
                ((ComboBox)Controls["cboUbicacion" + i]).DataSource = ubicacion.Copy();
                ((ComboBox)Controls["cboUbicacion" + i]).ValueMember = "Ubicacion";
                ((ComboBox)Controls["cboUbicacion" + i]).DisplayMember = "Traduccion";
            }
        }

        /// <summary>
        /// For every mode except a new group, loads the fifteen rows of the current group for the
        /// current company.
        /// </summary>
        public override void CargarOtrosDatosEspeciales()
        {
            if (OperacionPantalla != "Alta")
            {
                // Clears every row first, so a row with no stored record does not keep text from
                // the record shown before.
                for (int i = 1; i <= 15; i++)
                {
                    Controls["txtCabecera" + i].Text = string.Empty;
                    ((ComboBox)Controls["cboUbicacion" + i]).SelectedValue = DBNull.Value;
                }

                int id = 0;
                // The group id comes from the current row of the screen table, not from the text
                // box.
                if (int.TryParse(Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdGrupo"]), out id))
                {
                    string sql = "select * from dat_cabecera_ticket where IdGrupo = " + id + " and IdEmpresa = " + Globales.IdEmpresa + " order by IdCabecera";

                    DataSet ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);

                    // Rows arrive ordered by IdCabecera, and each IdCabecera picks the screen row
                    // it fills; it must be 1 to 15 to match an existing control.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        int indice = 0;
                        int.TryParse(Convert.ToString(ds.Tables[0].Rows[i]["IdCabecera"]), out indice);

                        // Setting the text raises txtCabecera_TextChanged, which can mark the
                        // bound row as Modified while the form is loading.
                        Controls["txtCabecera" + indice].Text = Convert.ToString(ds.Tables[0].Rows[i]["Descripcion"]);

                        int valor = 0;
                        // A null stored location leaves the combo on "--" from the clearing step;
                        // a number selects the matching entry and triggers the colour handler.
                        if (int.TryParse(Convert.ToString(ds.Tables[0].Rows[i]["Ubicacion"]), out valor))
                        {
                            ((ComboBox)Controls["cboUbicacion" + indice]).SelectedValue = valor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In edit mode the code is locked, since the detail rows and the balanza format slots
        /// point at it.
        /// </summary>
        public override void BloquearClaves()
        {
            switch (OperacionPantalla)
            {
                case "Modificacion":
                    txtCodigo.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Writes the fifteen rows of the group, then flags every balanza that uses it; runs after
        /// the validation above.
        /// </summary>
        public override void OtrasInserciones()
        {
            try
            {
                string stringSql = string.Empty;
                int idGrupo = ObtenerIdGrupo();

                for (int i = 0; i < 15; i++)
                {
                    // Despite the names, ubicacion holds the row's text and cabecera below holds
                    // its selected location value.
                    string ubicacion = Controls["txtCabecera" + (i + 1)].Text;
                    string ubicacionEnvio = string.Empty;
                    if (ubicacion.Contains("'") || ubicacion.Contains("\\"))
                    {
                        // Backslashes are doubled first and then single quotes, so the text fits
                        // inside a quoted SQL literal; the user name gets the same treatment
                        // below.
                        ubicacionEnvio = ubicacion.Replace("\\", "\\\\").Replace("'", "''");
                    }
                    else
                    {
                        ubicacionEnvio = ubicacion;
                    }

                    // ValidarDatos requires a location for every non-empty text, so for rows that
                    // are written this is an int, not DBNull.
                    object cabecera = ((ComboBox)Controls["cboUbicacion" + (i + 1)]).SelectedValue;

                    // Empty rows are skipped, not deleted; OtrasActualizaciones removes old rows
                    // before calling this method.
                    if (!string.IsNullOrEmpty(ubicacionEnvio))
                    {
                        // Insert values in order: company, group, row number 1 to 15, location,
                        // text, 1, 'A', user, time; an existing key updates text and location and
                        // marks the row 'M'.
                        stringSql = "INSERT INTO dat_cabecera_ticket values (" + Globales.IdEmpresa + ", " + idGrupo + ", " + (i + 1) + ", " + cabecera + ", " +
                                    "'" + ubicacionEnvio + "', 1, 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP()) " +
                                    "ON DUPLICATE KEY UPDATE Descripcion = '" + ubicacionEnvio + "', Ubicacion = " + cabecera + ", Modificado = 1, Operacion = 'M', TimeStamp = CURRENT_TIMESTAMP();";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, stringSql);
                    }
                }

                // For format slot 0, adds or re-marks one row per balanza whose slot 0 holds this
                // group, skipping balanzas marked 'B' and still pending.
                stringSql = "INSERT INTO dat_grupo_cabeceras_t_b " +
                            "SELECT '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, 0, '" + idGrupo + "', '1', 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() " +
                            "FROM dat_balanza " +
                            "WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdGrupoCabecerasFormato0 = " + idGrupo + " " +
                            "ON DUPLICATE KEY UPDATE Operacion='M', Modificado=1, TimeStamp=CURRENT_TIMESTAMP();";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, stringSql);

                // Same as above for format slot 1; only the slot number and the compared column
                // change.
                stringSql = "INSERT INTO dat_grupo_cabeceras_t_b " +
                            "SELECT '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, 1, '" + idGrupo + "', '1', 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() " +
                            "FROM dat_balanza " +
                            "WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdGrupoCabecerasFormato1 = " + idGrupo + " " +
                            "ON DUPLICATE KEY UPDATE Operacion='M', Modificado=1, TimeStamp=CURRENT_TIMESTAMP();";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, stringSql);

                // Same for format slot 2.
                stringSql = "INSERT INTO dat_grupo_cabeceras_t_b " +
                            "SELECT '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, 2, '" + idGrupo + "', '1', 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() " +
                            "FROM dat_balanza " +
                            "WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdGrupoCabecerasFormato2 = " + idGrupo + " " +
                            "ON DUPLICATE KEY UPDATE Operacion='M', Modificado=1, TimeStamp=CURRENT_TIMESTAMP();";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, stringSql);

                // Same for format slot 3; the four statements cover the four columns checked
                // before a delete in ValidarDatos.
                stringSql = "INSERT INTO dat_grupo_cabeceras_t_b " +
                            "SELECT '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, 3, '" + idGrupo + "', '1', 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() " +
                            "FROM dat_balanza " +
                            "WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdGrupoCabecerasFormato3 = " + idGrupo + " " +
                            "ON DUPLICATE KEY UPDATE Operacion='M', Modificado=1, TimeStamp=CURRENT_TIMESTAMP();";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, stringSql);
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Editing replaces all rows: every stored row of the group for this company is deleted,
        /// then the non-empty ones are inserted again.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            string stringSql = "delete from dat_cabecera_ticket where IdGrupo = " + ObtenerIdGrupo() + " and IdEmpresa = " + Globales.IdEmpresa;
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, stringSql);

            OtrasInserciones();
        }

        /// <summary>
        /// Removes the group's detail rows for the current company; the group row itself is left to
        /// the base form.
        /// </summary>
        public override void OtrosBorrados()
        {
            try
            {
                string stringSql = "delete from dat_cabecera_ticket where IdGrupo = " + ObtenerIdGrupo() + " and IdEmpresa = " + Globales.IdEmpresa;
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, stringSql);
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Wired to the code box's KeyPress; the work is done by the shared helper.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        /// <summary>
        /// Wired to all fifteen text boxes: editing header text, which is not bound, still changes
        /// the state of the bound row.
        /// </summary>
        private void txtCabecera_TextChanged(object sender, EventArgs e)
        {
            if (bmb != null)
            {
                if (bmb.Current != null)
                {
                    // Only Unchanged rows are moved to Modified; Added rows keep their state, so a
                    // new group is still inserted.
                    if (((DataRowView)bmb.Current).Row.RowState == DataRowState.Unchanged)
                    {
                        ((DataRowView)bmb.Current).Row.SetModified();
                    }
                }
            }

            // 56 is the same limit as the boxes' MaxLength in the designer.
            Saco.AsignarMaxLegth(sender, e, 56);
        }

        /// <summary>
        /// Colours a row by its location value, so the row matches the legend at the top.
        /// </summary>
        private void cboUbicacion_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            // Finds the partner box by name, e.g. cboUbicacion7 gives txtCabecera7.
            TextBox texto = Controls[combo.Name.Replace("cboUbicacion", "txtCabecera")] as TextBox;

            int c = 0;
            if (int.TryParse(Convert.ToString(combo.SelectedValue), out c))
            {
                // Example: value 1 (shown "0") is dark blue, values 2 to 4 (shown "1" to "3") dark
                // red, 5 to 10 (shown "4" to "9") dark green.
                if (c == 1)
                {
                    combo.ForeColor = Color.DarkBlue;
                    texto.ForeColor = Color.DarkBlue;
                }
                else if (c < 5)
                {
                    combo.ForeColor = Color.DarkRed;
                    texto.ForeColor = Color.DarkRed;
                }
                else
                {
                    combo.ForeColor = Color.DarkGreen;
                    texto.ForeColor = Color.DarkGreen;
                }
            }
            else
            {
                // "--" or any unparsable value puts both controls back to black.
                combo.ForeColor = Color.Black;
                texto.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Releases the components container when present, then lets the base form release the
        /// rest.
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
        /// Lays out the rows: combos at x 171 and text boxes at x 278, 33 pixels apart from y 205,
        /// with tab order combo then text for each row (cboUbicacionN 2N, txtCabeceraN 2N+1); all
        /// controls sit directly on the form so the name lookups find them.
        /// </summary>
        private void InitializeComponent()
        {
        	this.txtCodigo = new System.Windows.Forms.TextBox();
        	this.lblCodigo = new System.Windows.Forms.Label();
        	this.lblCabecera1 = new System.Windows.Forms.Label();
        	this.lblDescripcion = new System.Windows.Forms.Label();
        	this.txtDescripcion = new System.Windows.Forms.TextBox();
        	this.lblCabecera2 = new System.Windows.Forms.Label();
        	this.txtCabecera2 = new System.Windows.Forms.TextBox();
        	this.lblCabecera3 = new System.Windows.Forms.Label();
        	this.txtCabecera3 = new System.Windows.Forms.TextBox();
        	this.lblCabecera4 = new System.Windows.Forms.Label();
        	this.txtCabecera4 = new System.Windows.Forms.TextBox();
        	this.lblCabecera5 = new System.Windows.Forms.Label();
        	this.txtCabecera5 = new System.Windows.Forms.TextBox();
        	this.lblCabecera6 = new System.Windows.Forms.Label();
        	this.txtCabecera6 = new System.Windows.Forms.TextBox();
        	this.lblCabecera7 = new System.Windows.Forms.Label();
        	this.txtCabecera7 = new System.Windows.Forms.TextBox();
        	this.lblCabecera8 = new System.Windows.Forms.Label();
        	this.txtCabecera8 = new System.Windows.Forms.TextBox();
        	this.lblCabecera15 = new System.Windows.Forms.Label();
        	this.txtCabecera15 = new System.Windows.Forms.TextBox();
        	this.lblCabecera14 = new System.Windows.Forms.Label();
        	this.txtCabecera14 = new System.Windows.Forms.TextBox();
        	this.lblCabecera13 = new System.Windows.Forms.Label();
        	this.txtCabecera13 = new System.Windows.Forms.TextBox();
        	this.lblCabecera12 = new System.Windows.Forms.Label();
        	this.txtCabecera12 = new System.Windows.Forms.TextBox();
        	this.lblCabecera11 = new System.Windows.Forms.Label();
        	this.txtCabecera11 = new System.Windows.Forms.TextBox();
        	this.lblCabecera10 = new System.Windows.Forms.Label();
        	this.txtCabecera10 = new System.Windows.Forms.TextBox();
        	this.lblCabecera9 = new System.Windows.Forms.Label();
        	this.txtCabecera9 = new System.Windows.Forms.TextBox();
        	this.txtCabecera1 = new System.Windows.Forms.TextBox();
        	this.cboUbicacion1 = new System.Windows.Forms.ComboBox();
        	this.lblUbicacion = new System.Windows.Forms.Label();
        	this.lblTexto = new System.Windows.Forms.Label();
        	this.cboUbicacion2 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion3 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion4 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion5 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion6 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion7 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion8 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion9 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion10 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion12 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion11 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion13 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion14 = new System.Windows.Forms.ComboBox();
        	this.cboUbicacion15 = new System.Windows.Forms.ComboBox();
        	this.panel1 = new System.Windows.Forms.Panel();
        	this.lblPie = new System.Windows.Forms.Label();
        	this.lblDetalle = new System.Windows.Forms.Label();
        	this.lblCabecera = new System.Windows.Forms.Label();
        	this.panel4 = new System.Windows.Forms.Panel();
        	this.panel3 = new System.Windows.Forms.Panel();
        	this.panel2 = new System.Windows.Forms.Panel();
        	((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
        	this.panelOperacion.SuspendLayout();
        	this.panel1.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// lblTitulo
        	// 
        	this.lblTitulo.Size = new System.Drawing.Size(993, 46);
        	// 
        	// panelOperacion
        	// 
        	this.panelOperacion.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        	this.panelOperacion.Location = new System.Drawing.Point(58, 794);
        	// 
        	// lblOperacionRegistro
        	// 
        	this.lblOperacionRegistro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        	this.lblOperacionRegistro.Location = new System.Drawing.Point(629, 59);
        	// 
        	// chkEnvioAutom
        	// 
        	this.chkEnvioAutom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        	this.chkEnvioAutom.Location = new System.Drawing.Point(889, 93);
        	// 
        	// txtCodigo
        	// 
        	this.txtCodigo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
        	this.txtCodigo.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCodigo.Location = new System.Drawing.Point(171, 98);
        	this.txtCodigo.MaxLength = 2;
        	this.txtCodigo.Name = "txtCodigo";
        	this.txtCodigo.Size = new System.Drawing.Size(139, 30);
        	this.txtCodigo.TabIndex = 0;
        	this.txtCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
        	// 
        	// lblCodigo
        	// 
        	this.lblCodigo.AutoSize = true;
        	this.lblCodigo.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCodigo.Location = new System.Drawing.Point(8, 101);
        	this.lblCodigo.Name = "lblCodigo";
        	this.lblCodigo.Size = new System.Drawing.Size(84, 24);
        	this.lblCodigo.TabIndex = 62;
        	this.lblCodigo.Text = "Código:";
        	// 
        	// lblCabecera1
        	// 
        	this.lblCabecera1.AutoSize = true;
        	this.lblCabecera1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera1.ForeColor = System.Drawing.Color.Black;
        	this.lblCabecera1.Location = new System.Drawing.Point(8, 208);
        	this.lblCabecera1.Name = "lblCabecera1";
        	this.lblCabecera1.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera1.TabIndex = 64;
        	this.lblCabecera1.Text = "Texto:";
        	// 
        	// lblDescripcion
        	// 
        	this.lblDescripcion.AutoSize = true;
        	this.lblDescripcion.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblDescripcion.Location = new System.Drawing.Point(8, 139);
        	this.lblDescripcion.Name = "lblDescripcion";
        	this.lblDescripcion.Size = new System.Drawing.Size(129, 24);
        	this.lblDescripcion.TabIndex = 65;
        	this.lblDescripcion.Text = "Descripción:";
        	// 
        	// txtDescripcion
        	// 
        	this.txtDescripcion.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtDescripcion.Location = new System.Drawing.Point(171, 136);
        	this.txtDescripcion.MaxLength = 50;
        	this.txtDescripcion.Name = "txtDescripcion";
        	this.txtDescripcion.Size = new System.Drawing.Size(803, 30);
        	this.txtDescripcion.TabIndex = 1;
        	// 
        	// lblCabecera2
        	// 
        	this.lblCabecera2.AutoSize = true;
        	this.lblCabecera2.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera2.ForeColor = System.Drawing.Color.Black;
        	this.lblCabecera2.Location = new System.Drawing.Point(8, 241);
        	this.lblCabecera2.Name = "lblCabecera2";
        	this.lblCabecera2.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera2.TabIndex = 68;
        	this.lblCabecera2.Text = "Texto:";
        	// 
        	// txtCabecera2
        	// 
        	this.txtCabecera2.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera2.Location = new System.Drawing.Point(278, 238);
        	this.txtCabecera2.MaxLength = 56;
        	this.txtCabecera2.Name = "txtCabecera2";
        	this.txtCabecera2.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera2.TabIndex = 5;
        	this.txtCabecera2.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera3
        	// 
        	this.lblCabecera3.AutoSize = true;
        	this.lblCabecera3.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera3.ForeColor = System.Drawing.Color.Black;
        	this.lblCabecera3.Location = new System.Drawing.Point(8, 274);
        	this.lblCabecera3.Name = "lblCabecera3";
        	this.lblCabecera3.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera3.TabIndex = 70;
        	this.lblCabecera3.Text = "Texto:";
        	// 
        	// txtCabecera3
        	// 
        	this.txtCabecera3.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera3.Location = new System.Drawing.Point(278, 271);
        	this.txtCabecera3.MaxLength = 56;
        	this.txtCabecera3.Name = "txtCabecera3";
        	this.txtCabecera3.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera3.TabIndex = 7;
        	this.txtCabecera3.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera4
        	// 
        	this.lblCabecera4.AutoSize = true;
        	this.lblCabecera4.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera4.Location = new System.Drawing.Point(8, 307);
        	this.lblCabecera4.Name = "lblCabecera4";
        	this.lblCabecera4.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera4.TabIndex = 72;
        	this.lblCabecera4.Text = "Texto:";
        	// 
        	// txtCabecera4
        	// 
        	this.txtCabecera4.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera4.Location = new System.Drawing.Point(278, 304);
        	this.txtCabecera4.MaxLength = 56;
        	this.txtCabecera4.Name = "txtCabecera4";
        	this.txtCabecera4.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera4.TabIndex = 9;
        	this.txtCabecera4.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera5
        	// 
        	this.lblCabecera5.AutoSize = true;
        	this.lblCabecera5.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera5.Location = new System.Drawing.Point(8, 340);
        	this.lblCabecera5.Name = "lblCabecera5";
        	this.lblCabecera5.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera5.TabIndex = 74;
        	this.lblCabecera5.Text = "Texto:";
        	// 
        	// txtCabecera5
        	// 
        	this.txtCabecera5.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera5.Location = new System.Drawing.Point(278, 337);
        	this.txtCabecera5.MaxLength = 56;
        	this.txtCabecera5.Name = "txtCabecera5";
        	this.txtCabecera5.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera5.TabIndex = 11;
        	this.txtCabecera5.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera6
        	// 
        	this.lblCabecera6.AutoSize = true;
        	this.lblCabecera6.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera6.Location = new System.Drawing.Point(8, 373);
        	this.lblCabecera6.Name = "lblCabecera6";
        	this.lblCabecera6.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera6.TabIndex = 76;
        	this.lblCabecera6.Text = "Texto:";
        	// 
        	// txtCabecera6
        	// 
        	this.txtCabecera6.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera6.Location = new System.Drawing.Point(278, 370);
        	this.txtCabecera6.MaxLength = 56;
        	this.txtCabecera6.Name = "txtCabecera6";
        	this.txtCabecera6.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera6.TabIndex = 13;
        	this.txtCabecera6.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera7
        	// 
        	this.lblCabecera7.AutoSize = true;
        	this.lblCabecera7.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera7.Location = new System.Drawing.Point(8, 406);
        	this.lblCabecera7.Name = "lblCabecera7";
        	this.lblCabecera7.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera7.TabIndex = 78;
        	this.lblCabecera7.Text = "Texto:";
        	// 
        	// txtCabecera7
        	// 
        	this.txtCabecera7.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera7.Location = new System.Drawing.Point(278, 403);
        	this.txtCabecera7.MaxLength = 56;
        	this.txtCabecera7.Name = "txtCabecera7";
        	this.txtCabecera7.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera7.TabIndex = 15;
        	this.txtCabecera7.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera8
        	// 
        	this.lblCabecera8.AutoSize = true;
        	this.lblCabecera8.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera8.Location = new System.Drawing.Point(8, 439);
        	this.lblCabecera8.Name = "lblCabecera8";
        	this.lblCabecera8.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera8.TabIndex = 80;
        	this.lblCabecera8.Text = "Texto:";
        	// 
        	// txtCabecera8
        	// 
        	this.txtCabecera8.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera8.Location = new System.Drawing.Point(278, 436);
        	this.txtCabecera8.MaxLength = 56;
        	this.txtCabecera8.Name = "txtCabecera8";
        	this.txtCabecera8.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera8.TabIndex = 17;
        	this.txtCabecera8.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera15
        	// 
        	this.lblCabecera15.AutoSize = true;
        	this.lblCabecera15.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera15.Location = new System.Drawing.Point(8, 670);
        	this.lblCabecera15.Name = "lblCabecera15";
        	this.lblCabecera15.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera15.TabIndex = 94;
        	this.lblCabecera15.Text = "Texto:";
        	// 
        	// txtCabecera15
        	// 
        	this.txtCabecera15.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera15.Location = new System.Drawing.Point(278, 667);
        	this.txtCabecera15.MaxLength = 56;
        	this.txtCabecera15.Name = "txtCabecera15";
        	this.txtCabecera15.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera15.TabIndex = 31;
        	this.txtCabecera15.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera14
        	// 
        	this.lblCabecera14.AutoSize = true;
        	this.lblCabecera14.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera14.Location = new System.Drawing.Point(8, 637);
        	this.lblCabecera14.Name = "lblCabecera14";
        	this.lblCabecera14.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera14.TabIndex = 92;
        	this.lblCabecera14.Text = "Texto:";
        	// 
        	// txtCabecera14
        	// 
        	this.txtCabecera14.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera14.Location = new System.Drawing.Point(278, 634);
        	this.txtCabecera14.MaxLength = 56;
        	this.txtCabecera14.Name = "txtCabecera14";
        	this.txtCabecera14.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera14.TabIndex = 29;
        	this.txtCabecera14.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera13
        	// 
        	this.lblCabecera13.AutoSize = true;
        	this.lblCabecera13.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera13.Location = new System.Drawing.Point(8, 604);
        	this.lblCabecera13.Name = "lblCabecera13";
        	this.lblCabecera13.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera13.TabIndex = 90;
        	this.lblCabecera13.Text = "Texto:";
        	// 
        	// txtCabecera13
        	// 
        	this.txtCabecera13.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera13.Location = new System.Drawing.Point(278, 601);
        	this.txtCabecera13.MaxLength = 56;
        	this.txtCabecera13.Name = "txtCabecera13";
        	this.txtCabecera13.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera13.TabIndex = 27;
        	this.txtCabecera13.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera12
        	// 
        	this.lblCabecera12.AutoSize = true;
        	this.lblCabecera12.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera12.Location = new System.Drawing.Point(8, 571);
        	this.lblCabecera12.Name = "lblCabecera12";
        	this.lblCabecera12.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera12.TabIndex = 88;
        	this.lblCabecera12.Text = "Texto:";
        	// 
        	// txtCabecera12
        	// 
        	this.txtCabecera12.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera12.Location = new System.Drawing.Point(278, 568);
        	this.txtCabecera12.MaxLength = 56;
        	this.txtCabecera12.Name = "txtCabecera12";
        	this.txtCabecera12.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera12.TabIndex = 25;
        	this.txtCabecera12.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera11
        	// 
        	this.lblCabecera11.AutoSize = true;
        	this.lblCabecera11.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera11.Location = new System.Drawing.Point(8, 538);
        	this.lblCabecera11.Name = "lblCabecera11";
        	this.lblCabecera11.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera11.TabIndex = 86;
        	this.lblCabecera11.Text = "Texto:";
        	// 
        	// txtCabecera11
        	// 
        	this.txtCabecera11.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera11.Location = new System.Drawing.Point(278, 535);
        	this.txtCabecera11.MaxLength = 56;
        	this.txtCabecera11.Name = "txtCabecera11";
        	this.txtCabecera11.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera11.TabIndex = 23;
        	this.txtCabecera11.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera10
        	// 
        	this.lblCabecera10.AutoSize = true;
        	this.lblCabecera10.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera10.Location = new System.Drawing.Point(8, 505);
        	this.lblCabecera10.Name = "lblCabecera10";
        	this.lblCabecera10.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera10.TabIndex = 84;
        	this.lblCabecera10.Text = "Texto:";
        	// 
        	// txtCabecera10
        	// 
        	this.txtCabecera10.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera10.Location = new System.Drawing.Point(278, 502);
        	this.txtCabecera10.MaxLength = 56;
        	this.txtCabecera10.Name = "txtCabecera10";
        	this.txtCabecera10.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera10.TabIndex = 21;
        	this.txtCabecera10.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// lblCabecera9
        	// 
        	this.lblCabecera9.AutoSize = true;
        	this.lblCabecera9.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera9.Location = new System.Drawing.Point(8, 472);
        	this.lblCabecera9.Name = "lblCabecera9";
        	this.lblCabecera9.Size = new System.Drawing.Size(71, 24);
        	this.lblCabecera9.TabIndex = 82;
        	this.lblCabecera9.Text = "Texto:";
        	// 
        	// txtCabecera9
        	// 
        	this.txtCabecera9.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera9.Location = new System.Drawing.Point(278, 469);
        	this.txtCabecera9.MaxLength = 56;
        	this.txtCabecera9.Name = "txtCabecera9";
        	this.txtCabecera9.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera9.TabIndex = 19;
        	this.txtCabecera9.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// txtCabecera1
        	// 
        	this.txtCabecera1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.txtCabecera1.Location = new System.Drawing.Point(278, 205);
        	this.txtCabecera1.MaxLength = 56;
        	this.txtCabecera1.Name = "txtCabecera1";
        	this.txtCabecera1.Size = new System.Drawing.Size(696, 30);
        	this.txtCabecera1.TabIndex = 3;
        	this.txtCabecera1.TextChanged += new System.EventHandler(this.txtCabecera_TextChanged);
        	// 
        	// cboUbicacion1
        	// 
        	this.cboUbicacion1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion1.FormattingEnabled = true;
        	this.cboUbicacion1.Location = new System.Drawing.Point(171, 205);
        	this.cboUbicacion1.Name = "cboUbicacion1";
        	this.cboUbicacion1.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion1.TabIndex = 2;
        	this.cboUbicacion1.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// lblUbicacion
        	// 
        	this.lblUbicacion.AutoSize = true;
        	this.lblUbicacion.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblUbicacion.ForeColor = System.Drawing.Color.Black;
        	this.lblUbicacion.Location = new System.Drawing.Point(165, 178);
        	this.lblUbicacion.Name = "lblUbicacion";
        	this.lblUbicacion.Size = new System.Drawing.Size(103, 24);
        	this.lblUbicacion.TabIndex = 96;
        	this.lblUbicacion.Text = "Ubicación";
        	// 
        	// lblTexto
        	// 
        	this.lblTexto.AutoSize = true;
        	this.lblTexto.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblTexto.ForeColor = System.Drawing.Color.Black;
        	this.lblTexto.Location = new System.Drawing.Point(274, 178);
        	this.lblTexto.Name = "lblTexto";
        	this.lblTexto.Size = new System.Drawing.Size(64, 24);
        	this.lblTexto.TabIndex = 97;
        	this.lblTexto.Text = "Texto";
        	// 
        	// cboUbicacion2
        	// 
        	this.cboUbicacion2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion2.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion2.FormattingEnabled = true;
        	this.cboUbicacion2.Location = new System.Drawing.Point(171, 238);
        	this.cboUbicacion2.Name = "cboUbicacion2";
        	this.cboUbicacion2.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion2.TabIndex = 4;
        	this.cboUbicacion2.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion3
        	// 
        	this.cboUbicacion3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion3.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion3.FormattingEnabled = true;
        	this.cboUbicacion3.Location = new System.Drawing.Point(171, 271);
        	this.cboUbicacion3.Name = "cboUbicacion3";
        	this.cboUbicacion3.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion3.TabIndex = 6;
        	this.cboUbicacion3.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion4
        	// 
        	this.cboUbicacion4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion4.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion4.FormattingEnabled = true;
        	this.cboUbicacion4.Location = new System.Drawing.Point(171, 304);
        	this.cboUbicacion4.Name = "cboUbicacion4";
        	this.cboUbicacion4.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion4.TabIndex = 8;
        	this.cboUbicacion4.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion5
        	// 
        	this.cboUbicacion5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion5.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion5.FormattingEnabled = true;
        	this.cboUbicacion5.Location = new System.Drawing.Point(171, 337);
        	this.cboUbicacion5.Name = "cboUbicacion5";
        	this.cboUbicacion5.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion5.TabIndex = 10;
        	this.cboUbicacion5.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion6
        	// 
        	this.cboUbicacion6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion6.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion6.FormattingEnabled = true;
        	this.cboUbicacion6.Location = new System.Drawing.Point(171, 370);
        	this.cboUbicacion6.Name = "cboUbicacion6";
        	this.cboUbicacion6.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion6.TabIndex = 12;
        	this.cboUbicacion6.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion7
        	// 
        	this.cboUbicacion7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion7.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion7.FormattingEnabled = true;
        	this.cboUbicacion7.Location = new System.Drawing.Point(171, 403);
        	this.cboUbicacion7.Name = "cboUbicacion7";
        	this.cboUbicacion7.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion7.TabIndex = 14;
        	this.cboUbicacion7.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion8
        	// 
        	this.cboUbicacion8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion8.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion8.FormattingEnabled = true;
        	this.cboUbicacion8.Location = new System.Drawing.Point(171, 436);
        	this.cboUbicacion8.Name = "cboUbicacion8";
        	this.cboUbicacion8.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion8.TabIndex = 16;
        	this.cboUbicacion8.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion9
        	// 
        	this.cboUbicacion9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion9.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion9.FormattingEnabled = true;
        	this.cboUbicacion9.Location = new System.Drawing.Point(171, 469);
        	this.cboUbicacion9.Name = "cboUbicacion9";
        	this.cboUbicacion9.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion9.TabIndex = 18;
        	this.cboUbicacion9.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion10
        	// 
        	this.cboUbicacion10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion10.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion10.FormattingEnabled = true;
        	this.cboUbicacion10.Location = new System.Drawing.Point(171, 502);
        	this.cboUbicacion10.Name = "cboUbicacion10";
        	this.cboUbicacion10.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion10.TabIndex = 20;
        	this.cboUbicacion10.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion12
        	// 
        	this.cboUbicacion12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion12.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion12.FormattingEnabled = true;
        	this.cboUbicacion12.Location = new System.Drawing.Point(171, 568);
        	this.cboUbicacion12.Name = "cboUbicacion12";
        	this.cboUbicacion12.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion12.TabIndex = 24;
        	this.cboUbicacion12.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion11
        	// 
        	this.cboUbicacion11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion11.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion11.FormattingEnabled = true;
        	this.cboUbicacion11.Location = new System.Drawing.Point(171, 535);
        	this.cboUbicacion11.Name = "cboUbicacion11";
        	this.cboUbicacion11.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion11.TabIndex = 22;
        	this.cboUbicacion11.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion13
        	// 
        	this.cboUbicacion13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion13.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion13.FormattingEnabled = true;
        	this.cboUbicacion13.Location = new System.Drawing.Point(171, 601);
        	this.cboUbicacion13.Name = "cboUbicacion13";
        	this.cboUbicacion13.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion13.TabIndex = 26;
        	this.cboUbicacion13.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion14
        	// 
        	this.cboUbicacion14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion14.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion14.FormattingEnabled = true;
        	this.cboUbicacion14.Location = new System.Drawing.Point(171, 634);
        	this.cboUbicacion14.Name = "cboUbicacion14";
        	this.cboUbicacion14.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion14.TabIndex = 28;
        	this.cboUbicacion14.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// cboUbicacion15
        	// 
        	this.cboUbicacion15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboUbicacion15.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cboUbicacion15.FormattingEnabled = true;
        	this.cboUbicacion15.Location = new System.Drawing.Point(171, 667);
        	this.cboUbicacion15.Name = "cboUbicacion15";
        	this.cboUbicacion15.Size = new System.Drawing.Size(93, 31);
        	this.cboUbicacion15.TabIndex = 30;
        	this.cboUbicacion15.SelectedValueChanged += new System.EventHandler(this.cboUbicacion_SelectedValueChanged);
        	// 
        	// panel1
        	// 
        	this.panel1.Controls.Add(this.lblPie);
        	this.panel1.Controls.Add(this.lblDetalle);
        	this.panel1.Controls.Add(this.lblCabecera);
        	this.panel1.Controls.Add(this.panel4);
        	this.panel1.Controls.Add(this.panel3);
        	this.panel1.Controls.Add(this.panel2);
        	this.panel1.Location = new System.Drawing.Point(7, 53);
        	this.panel1.Name = "panel1";
        	this.panel1.Size = new System.Drawing.Size(402, 25);
        	this.panel1.TabIndex = 111;
        	// 
        	// lblPie
        	// 
        	this.lblPie.AutoSize = true;
        	this.lblPie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblPie.Location = new System.Drawing.Point(308, 3);
        	this.lblPie.Name = "lblPie";
        	this.lblPie.Size = new System.Drawing.Size(25, 15);
        	this.lblPie.TabIndex = 117;
        	this.lblPie.Text = "Pie";
        	// 
        	// lblDetalle
        	// 
        	this.lblDetalle.AutoSize = true;
        	this.lblDetalle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblDetalle.Location = new System.Drawing.Point(180, 3);
        	this.lblDetalle.Name = "lblDetalle";
        	this.lblDetalle.Size = new System.Drawing.Size(46, 15);
        	this.lblDetalle.TabIndex = 116;
        	this.lblDetalle.Text = "Detalle";
        	// 
        	// lblCabecera
        	// 
        	this.lblCabecera.AutoSize = true;
        	this.lblCabecera.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblCabecera.Location = new System.Drawing.Point(49, 3);
        	this.lblCabecera.Name = "lblCabecera";
        	this.lblCabecera.Size = new System.Drawing.Size(61, 15);
        	this.lblCabecera.TabIndex = 115;
        	this.lblCabecera.Text = "Cabecera";
        	// 
        	// panel4
        	// 
        	this.panel4.BackColor = System.Drawing.Color.DarkGreen;
        	this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        	this.panel4.Location = new System.Drawing.Point(262, 3);
        	this.panel4.Name = "panel4";
        	this.panel4.Size = new System.Drawing.Size(40, 15);
        	this.panel4.TabIndex = 114;
        	// 
        	// panel3
        	// 
        	this.panel3.BackColor = System.Drawing.Color.DarkRed;
        	this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        	this.panel3.Location = new System.Drawing.Point(134, 3);
        	this.panel3.Name = "panel3";
        	this.panel3.Size = new System.Drawing.Size(40, 15);
        	this.panel3.TabIndex = 113;
        	// 
        	// panel2
        	// 
        	this.panel2.BackColor = System.Drawing.Color.DarkBlue;
        	this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        	this.panel2.Location = new System.Drawing.Point(3, 3);
        	this.panel2.Name = "panel2";
        	this.panel2.Size = new System.Drawing.Size(40, 15);
        	this.panel2.TabIndex = 112;
        	// 
        	// FrmGrupoCabeceras
        	// 
        	this.ClientSize = new System.Drawing.Size(993, 763);
        	this.Controls.Add(this.panel1);
        	this.Controls.Add(this.cboUbicacion15);
        	this.Controls.Add(this.cboUbicacion14);
        	this.Controls.Add(this.cboUbicacion13);
        	this.Controls.Add(this.cboUbicacion11);
        	this.Controls.Add(this.cboUbicacion12);
        	this.Controls.Add(this.cboUbicacion10);
        	this.Controls.Add(this.cboUbicacion9);
        	this.Controls.Add(this.cboUbicacion8);
        	this.Controls.Add(this.cboUbicacion7);
        	this.Controls.Add(this.cboUbicacion6);
        	this.Controls.Add(this.cboUbicacion5);
        	this.Controls.Add(this.cboUbicacion4);
        	this.Controls.Add(this.cboUbicacion3);
        	this.Controls.Add(this.cboUbicacion2);
        	this.Controls.Add(this.lblTexto);
        	this.Controls.Add(this.lblUbicacion);
        	this.Controls.Add(this.lblCabecera7);
        	this.Controls.Add(this.lblCabecera6);
        	this.Controls.Add(this.lblCabecera14);
        	this.Controls.Add(this.lblCabecera13);
        	this.Controls.Add(this.lblCabecera12);
        	this.Controls.Add(this.txtCabecera6);
        	this.Controls.Add(this.lblCabecera11);
        	this.Controls.Add(this.lblCabecera15);
        	this.Controls.Add(this.lblCabecera10);
        	this.Controls.Add(this.lblCabecera9);
        	this.Controls.Add(this.lblCabecera8);
        	this.Controls.Add(this.lblCabecera5);
        	this.Controls.Add(this.cboUbicacion1);
        	this.Controls.Add(this.lblCabecera4);
        	this.Controls.Add(this.lblCodigo);
        	this.Controls.Add(this.txtCabecera5);
        	this.Controls.Add(this.txtDescripcion);
        	this.Controls.Add(this.lblDescripcion);
        	this.Controls.Add(this.lblCabecera3);
        	this.Controls.Add(this.txtCabecera14);
        	this.Controls.Add(this.txtCabecera13);
        	this.Controls.Add(this.txtCabecera12);
        	this.Controls.Add(this.txtCabecera11);
        	this.Controls.Add(this.txtCabecera10);
        	this.Controls.Add(this.txtCabecera4);
        	this.Controls.Add(this.txtCabecera9);
        	this.Controls.Add(this.txtCabecera8);
        	this.Controls.Add(this.txtCabecera3);
        	this.Controls.Add(this.txtCabecera7);
        	this.Controls.Add(this.lblCabecera2);
        	this.Controls.Add(this.txtCabecera15);
        	this.Controls.Add(this.txtCabecera2);
        	this.Controls.Add(this.txtCodigo);
        	this.Controls.Add(this.lblCabecera1);
        	this.Controls.Add(this.txtCabecera1);
        	this.Name = "FrmGrupoCabeceras";
        	this.Controls.SetChildIndex(this.txtCabecera1, 0);
        	this.Controls.SetChildIndex(this.lblCabecera1, 0);
        	this.Controls.SetChildIndex(this.txtCodigo, 0);
        	this.Controls.SetChildIndex(this.txtCabecera2, 0);
        	this.Controls.SetChildIndex(this.txtCabecera15, 0);
        	this.Controls.SetChildIndex(this.lblCabecera2, 0);
        	this.Controls.SetChildIndex(this.txtCabecera7, 0);
        	this.Controls.SetChildIndex(this.txtCabecera3, 0);
        	this.Controls.SetChildIndex(this.txtCabecera8, 0);
        	this.Controls.SetChildIndex(this.txtCabecera9, 0);
        	this.Controls.SetChildIndex(this.txtCabecera4, 0);
        	this.Controls.SetChildIndex(this.txtCabecera10, 0);
        	this.Controls.SetChildIndex(this.txtCabecera11, 0);
        	this.Controls.SetChildIndex(this.txtCabecera12, 0);
        	this.Controls.SetChildIndex(this.txtCabecera13, 0);
        	this.Controls.SetChildIndex(this.txtCabecera14, 0);
        	this.Controls.SetChildIndex(this.lblCabecera3, 0);
        	this.Controls.SetChildIndex(this.lblDescripcion, 0);
        	this.Controls.SetChildIndex(this.txtDescripcion, 0);
        	this.Controls.SetChildIndex(this.txtCabecera5, 0);
        	this.Controls.SetChildIndex(this.lblCodigo, 0);
        	this.Controls.SetChildIndex(this.lblCabecera4, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion1, 0);
        	this.Controls.SetChildIndex(this.lblCabecera5, 0);
        	this.Controls.SetChildIndex(this.lblCabecera8, 0);
        	this.Controls.SetChildIndex(this.lblCabecera9, 0);
        	this.Controls.SetChildIndex(this.lblCabecera10, 0);
        	this.Controls.SetChildIndex(this.lblCabecera15, 0);
        	this.Controls.SetChildIndex(this.lblCabecera11, 0);
        	this.Controls.SetChildIndex(this.txtCabecera6, 0);
        	this.Controls.SetChildIndex(this.lblCabecera12, 0);
        	this.Controls.SetChildIndex(this.lblCabecera13, 0);
        	this.Controls.SetChildIndex(this.lblCabecera14, 0);
        	this.Controls.SetChildIndex(this.lblCabecera6, 0);
        	this.Controls.SetChildIndex(this.lblCabecera7, 0);
        	this.Controls.SetChildIndex(this.panelOperacion, 0);
        	this.Controls.SetChildIndex(this.lblTitulo, 0);
        	this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
        	this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
        	this.Controls.SetChildIndex(this.lblUbicacion, 0);
        	this.Controls.SetChildIndex(this.lblTexto, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion2, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion3, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion4, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion5, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion6, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion7, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion8, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion9, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion10, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion12, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion11, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion13, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion14, 0);
        	this.Controls.SetChildIndex(this.cboUbicacion15, 0);
        	this.Controls.SetChildIndex(this.panel1, 0);
        	((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
        	this.panelOperacion.ResumeLayout(false);
        	this.panel1.ResumeLayout(false);
        	this.panel1.PerformLayout();
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }   
    }
}
