/*
 * Runs a modal dialog that shows the store's active sections as a checklist, pre-checked from the
 * SeccionesArticulos value passed to the constructor, and a combo of article groups with the
 * current group selected. On Load it translates the captions, fills the checklist and then binds
 * the combo. Both maintenance buttons open FrmBuscarManten, then reload their list so edits made
 * there appear and prior choices stay selected. Accept writes the checked section ids and the
 * chosen group, or null, into the held struct and closes with OK; callers read the result through
 * ListaSecciones.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using GarbeLor;
using SolmeZo;

namespace Mantenimientos.Design
{
    public partial class FrmAsociacionSecciones : Form
    {
        /// <summary>
        /// Group rows from CargarDatasetGruposArticulos, kept in a field because both the Load path
        /// and the group maintenance button rebind the combo to its first table.
        /// </summary>
        DataSet dsGruposArticulos;

        /// <summary>
        /// Carries the selection in and out: the section ids to check and the group id, where null
        /// means no group.
        /// </summary>
        public struct SeccionesArticulos
        {
            public List<int> ListaSecciones;
            public object IdGrupoArticulos;
        }

        /// <summary>
        /// The constructor copies the struct, but ListaSecciones is a List reference, so the
        /// caller's list object is the one cleared and refilled here.
        /// </summary>
        private SeccionesArticulos seccionesArticulos;

        /// <summary>
        /// Returns a copy of the struct, so callers must read this after the dialog closes to see
        /// IdGrupoArticulos, which is only changed on the form's own copy.
        /// </summary>
        public SeccionesArticulos ListaSecciones
        {
            get { return this.seccionesArticulos; }
        }

        /// <summary>
        /// One ToolTip shared by the select-all and clear-all buttons; each MouseMove handler swaps
        /// its text.
        /// </summary>
        ToolTip toolTip = new ToolTip();

        /// <summary>
        /// ListaSecciones must not be null, since loading calls Contains on it and accepting calls
        /// Clear.
        /// </summary>
        public FrmAsociacionSecciones(SeccionesArticulos seccionesArticulos_)
        {
            InitializeComponent();
            this.seccionesArticulos = seccionesArticulos_;
        }

        void TraducirPantalla()
        {
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("asociacionArticulos");
            grpSecciones.Text = AccesoMensajes.ObtenerTraduccion("mnuSeccion");
            grpArticulosPorBalanza.Text = AccesoMensajes.ObtenerTraduccion("ArticulosPorBalanza");
            lblGrupo.Text = AccesoMensajes.ObtenerTraduccion("columnLGrupo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblAvisoAsociacion.Text = AccesoMensajes.ObtenerTraduccion("avisoAsociacion");
            lblAvisoDesasociacion.Text = AccesoMensajes.ObtenerTraduccion("avisoDesasociacion");
        }

        void CargarSecciones()
        {
            // Rows whose Operacion is 'B' are left out, so only those sections can be listed or
            // checked.
            string sqlTodasSecciones = "SELECT IdSeccion, NombreSeccion, IdEmpresa FROM dat_seccion WHERE Operacion!='B'";

            DataSet ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlTodasSecciones);

            foreach (DataRow dr in ds.Tables[0].Select("IdEmpresa = " + Globales.IdEmpresa))
            {
                // IdSeccion is read as text and parsed, so it must be numeric; a match against the
                // incoming ids decides the initial check state.
                if (seccionesArticulos.ListaSecciones.Contains(int.Parse(Convert.ToString(dr["IdSeccion"]))))
                {
                    // Each item's value is the id as a string and its caption the id plus name,
                    // e.g. id 12 named Carnes shows "12- Carnes".
                    checkedListBoxControl1.Items.Add(Convert.ToString(dr["IdSeccion"]),
                        Convert.ToString(dr["IdSeccion"]) + "- " + Convert.ToString(dr["NombreSeccion"]), CheckState.Checked, true);
                }
                else
                {
                    checkedListBoxControl1.Items.Add(Convert.ToString(dr["IdSeccion"]),
                        Convert.ToString(dr["IdSeccion"]) + "- " + Convert.ToString(dr["NombreSeccion"]), CheckState.Unchecked, true);
                }
            }
        }

        void CargarGruposArticulos()
        {
            CargarDatasetGruposArticulos();
            this.cboGruposArticulos.ValueMember = this.dsGruposArticulos.Tables[0].Columns["IdGrupo"].ToString();
            this.cboGruposArticulos.DisplayMember = this.dsGruposArticulos.Tables[0].Columns["Texto"].ToString();
            this.cboGruposArticulos.DataSource = this.dsGruposArticulos.Tables[0];
            // A null group clears the selection with index -1 so the combo starts empty instead of
            // on its first row.
            if (seccionesArticulos.IdGrupoArticulos == null)
            {
                this.cboGruposArticulos.SelectedIndex = -1;
            }
            else
            {
                this.cboGruposArticulos.SelectedValue = seccionesArticulos.IdGrupoArticulos;
            }
        }

        void CargarDatasetGruposArticulos()
        {
            // Texto joins the id and name for display, e.g. IdGrupo 4 and NombreGrupo Fruta give
            // "4 - Fruta"; the CAST turns the number into character text for CONCAT.
            string strSql = "Select *, CONCAT(CAST(IdGrupo AS CHAR CHARACTER SET utf8), ' - ', NombreGrupo) as Texto from dat_grupo_articulos WHERE IdEmpresa = " + Globales.IdEmpresa;
            this.dsGruposArticulos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strSql);
        }

        /// <summary>
        /// Steps run in order, and an exception stops the later ones; it is logged and shown while
        /// the form stays open.
        /// </summary>
        private void FrmAsociacionSecciones_Load(object sender, EventArgs e)
        {
            try
            {
                TraducirPantalla();
                CargarSecciones();
                CargarGruposArticulos();
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// btnSalir carries DialogResult.Cancel in the designer, so closing here returns Cancel to
        /// the caller.
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {

            try
            {
                // Rebuilt from scratch so unchecked sections drop out; each checked entry is
                // converted to int.
                seccionesArticulos.ListaSecciones.Clear();
                for (int i = 0; i < checkedListBoxControl1.CheckedItems.Count; i++)
                {
                    seccionesArticulos.ListaSecciones.Add(Convert.ToInt32(checkedListBoxControl1.CheckedItems[i]));
                }

                // A null or empty SelectedValue yields an empty string, which stores null as the
                // group.
                if (!string.IsNullOrEmpty(Convert.ToString(this.cboGruposArticulos.SelectedValue)))
                {
                    seccionesArticulos.IdGrupoArticulos = this.cboGruposArticulos.SelectedValue;
                }
                else
                {
                    seccionesArticulos.IdGrupoArticulos = null;
                }

                // Setting OK before Close is what tells the caller to apply the selection.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void button1_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("marcarTodos"));
        }

        private void btnDesmarcar_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip.SetToolTip((Control)sender, AccesoMensajes.ObtenerTraduccion("desmarcarTodos"));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            checkedListBoxControl1.CheckAll();
        }

        private void btnDesmarcar_Click(object sender, EventArgs e)
        {
            checkedListBoxControl1.UnCheckAll();
        }

        private void btnSeccion_Click(object sender, EventArgs e)
        {
            // Optional click beep at the configured frequency for 80 ms.
            if (Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            }
            FrmBuscarManten BusquedaSeccion = new FrmBuscarManten(
                    "Select * from dat_seccion WHERE IdEmpresa = " + Globales.IdEmpresa + " ORDER BY IdSeccion"
                    , "dat_seccion", "frmSeccion") {
                        CommandBuilder = false,
                        Titulo = AccesoMensajes.ObtenerTraduccion("dat_seccion_Titulo")
                    };
            BusquedaSeccion.ShowDialog();

            // Saves the on-screen checks into ListaSecciones first, because the reload below
            // clears the items and would otherwise lose checks made since the form opened.
            seccionesArticulos.ListaSecciones.Clear();
            for (int i = 0; i < checkedListBoxControl1.CheckedItems.Count; i++)
            {
                seccionesArticulos.ListaSecciones.Add(Convert.ToInt32(checkedListBoxControl1.CheckedItems[i]));
            }

            this.checkedListBoxControl1.Items.Clear();
            CargarSecciones();
            // CargarSecciones re-checks from ListaSecciones while loading, but all checks are
            // cleared here and reapplied by the id match below.
            this.checkedListBoxControl1.UnCheckAll();

            // Each saved id is matched against item values; e.g. saved {3, 7} with reloaded items
            // 1 to 5 checks only 3, since 7 was removed in maintenance, while new sections stay
            // unchecked.
            for (int i = 0; i < seccionesArticulos.ListaSecciones.Count; i++)
            {
                int idSeccion = Convert.ToInt32(seccionesArticulos.ListaSecciones[i]);

                for (int j = 0; j < checkedListBoxControl1.Items.Count; j++)
                {
                    int idSeccionItem = Convert.ToInt32(checkedListBoxControl1.Items[j].Value);
                    if (idSeccion == idSeccionItem)
                    {
                        checkedListBoxControl1.Items[j].CheckState = CheckState.Checked;
                        break;
                    }
                }
            }
        }

        private void btnSeccion_BusquedaFormClosing(object sender, FormClosingEventArgs e)
        {
           
        }

        /// <summary>
        /// Called on every mouse move over the title label, passing the form handle, since the form
        /// has no control box.
        /// </summary>
        private void lblTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            FuncionesComunes.MoverFormulario(this.Handle);
        }

        private void btnGruposArticulos_Click(object sender, EventArgs e)
        {
            try
            {
                if (Globales.Config.PitidosAplicacion)
                {
                    Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
                }
                // Seleccionado passes the current group so the search opens on it, and is read
                // back afterwards as the user's choice.
                FrmBuscarManten BusquedaSeccion = new FrmBuscarManten(
                        "Select * from dat_grupo_articulos WHERE IdEmpresa = "+ Globales.IdEmpresa
                        , "dat_grupo_articulos", "FrmArticulosPorBalanza")
                {
                    CommandBuilder = true,
                    Titulo = AccesoMensajes.ObtenerTraduccion("dat_grupo_articulos_Titulo"),
                    Seleccionado = this.cboGruposArticulos.SelectedValue
                };
                DialogResult resultado = BusquedaSeccion.ShowDialog();

                // The group table is queried and bound again so groups added, renamed or deleted
                // in maintenance show in the combo; members are set before DataSource.
                CargarDatasetGruposArticulos();
                this.cboGruposArticulos.ValueMember = this.dsGruposArticulos.Tables[0].Columns["IdGrupo"].ToString();
                this.cboGruposArticulos.DisplayMember = this.dsGruposArticulos.Tables[0].Columns["Texto"].ToString();
                this.cboGruposArticulos.DataSource = this.dsGruposArticulos.Tables[0];
                // The group is reselected only when the search returned OK with a non-empty
                // choice; otherwise the combo is left as it is after rebinding.
                if (resultado == DialogResult.OK && !string.IsNullOrEmpty(Convert.ToString(BusquedaSeccion.Seleccionado)))
                {
                    this.cboGruposArticulos.SelectedValue = BusquedaSeccion.Seleccionado;
                }
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
