/*
 * Edits, copies, filters and deletes one row of the salesperson-group table held in the shared
 * data set, by overriding the hooks of frmHijoDetalle. The two text boxes are bound to that row
 * through a BindingSource, except in "Filtro" mode, where their text is turned into a WHERE
 * fragment instead. The operation string, one of "Alta", "Copiar", "Modificacion", "Baja" or
 * "Filtro", decides which number is proposed, which box is locked and which checks run. The checks
 * before a delete look up the salespeople of the current company in the database, and the group's
 * links to scales are removed in a separate step.
 */
using System;
using System.Data;
using GarbeLor;
using SolmeZo;
using System.Windows.Forms;

namespace Mantenimientos
{
    public partial class FrmGrupoVendedores : frmHijoDetalle
    {
        public FrmGrupoVendedores()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the operation, data set, adapter, table name and current row index to the base
        /// form, then builds the controls.
        /// </summary>
        public FrmGrupoVendedores(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, Int32 filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the previous constructor, but hands the base a grid view instead of a row index.
        /// </summary>
        public FrmGrupoVendedores(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title and id label keys are prefixed with the table name, while the name label uses
        /// the shared key "NombreGrupo". Each label gets the "dosPuntos" translation appended.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");

            lblIdGrupo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblNombreGrupo.Text = AccesoMensajes.ObtenerTraduccion("NombreGrupo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        /// <summary>
        /// A new BindingSource replaces bmb on every call. In "Filtro" mode the boxes stay unbound,
        /// so typing into them never writes into a data row and ObtenerSelect can read them as
        /// criteria.
        /// </summary>
        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            if (OperacionPantalla != "Filtro")
            {
                txtIdGrupo.DataBindings.Add("Text", bmb, "IdGrupo");
                txtNombreGrupo.DataBindings.Add("Text", bmb, "NombreGrupo");

            }
        }

        /// <summary>
        /// Joins one ConstruirLike fragment per non-empty box with AND, matching the id as "Numero"
        /// and the name as "Texto". For example, id "3" and name "Norte" give the id fragment, then
        /// " AND ", then the name fragment. If both boxes are empty the result is an empty string.
        /// </summary>
        public override string ObtenerSelect()
        {
            string SQL = string.Empty;

            if (!string.IsNullOrEmpty(txtIdGrupo.Text))
            {
                if (string.IsNullOrEmpty(SQL))
                    SQL = ConstruirLike("IdGrupo", txtIdGrupo.Text, "Numero");
                else
                    if (ConstruirLike("IdGrupo", txtIdGrupo.Text, "Numero") != string.Empty)
                        SQL = SQL + " AND " + ConstruirLike("IdGrupo", txtIdGrupo.Text, "Numero");
            }
            if (!string.IsNullOrEmpty(txtNombreGrupo.Text))
            {
                if (string.IsNullOrEmpty(SQL))
                    SQL = ConstruirLike("NombreGrupo", txtNombreGrupo.Text, "Texto");
                else
                    SQL = SQL + " AND " + ConstruirLike("NombreGrupo", txtNombreGrupo.Text, "Texto");
            }

            return SQL;
        }

        /// <summary>
        /// Error icons are cleared first so that markers from an earlier attempt disappear. Checks
        /// stop at the first failure: the id, then duplicates (only in "Alta"), then the name. For
        /// a missing field, the icon keeps the short "campoObligatorio" text, while sError is
        /// replaced by the longer message with "[]" swapped for the field's label.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool ValidacionCorrecta = true;

            try
            {
                string sError = string.Empty;
                //vaciamos iconos de error
                error.SetError(txtIdGrupo, string.Empty);
                error.SetError(txtNombreGrupo, string.Empty);
               

                if (Operacion == "Alta")
                {
                    if (string.IsNullOrEmpty(txtIdGrupo.Text))
                    {
                        sError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                        error.SetError(txtIdGrupo, sError);
                        sError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo"));
                        txtIdGrupo.Focus();
                        ValidacionCorrecta = false;
                    }
                    else
                    {
                        // The duplicate check looks only at rows already loaded in dsPantalla, not
                        // at the database table. The text goes straight into the expression, and
                        // KeyPress filtering plus MaxLength 4 keep it short.
                        string expresionDS = "IdGrupo =" + txtIdGrupo.Text;

                        if (dsPantalla.Tables[tablaPantalla].Select(expresionDS).Length > 0)
                        {
                            sError = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                            error.SetError(txtIdGrupo, sError);
                            txtIdGrupo.Focus();
                            ValidacionCorrecta = false;
                        }
                        else if (string.IsNullOrEmpty(txtNombreGrupo.Text))
                        {
                            sError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtNombreGrupo, sError);
                            sError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreGrupo"));
                            txtNombreGrupo.Focus();
                            ValidacionCorrecta = false;
                        }

                    }
                }
                else if (Operacion == "Modificacion")
                {
                    if (string.IsNullOrEmpty(txtIdGrupo.Text))
                    {
                        sError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                        error.SetError(txtIdGrupo, sError);
                        sError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdGrupo"));
                        txtIdGrupo.Focus();
                        ValidacionCorrecta = false;
                    }
                    else
                        if (string.IsNullOrEmpty(txtNombreGrupo.Text))
                    {
                        sError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                        error.SetError(txtNombreGrupo, sError);
                        sError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreGrupo"));
                        txtNombreGrupo.Focus();
                        ValidacionCorrecta = false;
                    }

                }
                else if (Operacion == "Baja")
                {
                    // If the id text is not a number, TryParse leaves idGrupo at 0. When the
                    // current company still has salespeople in this group, the outcome is whatever
                    // FrmConfirmacionBorrado.Borrar returns for the current row. With no
                    // salespeople, validation passes without asking.
                    string dependencia = string.Empty;
                    TablasDependientes = string.Empty;

                    int idGrupo;
                    int.TryParse(txtIdGrupo.Text, out idGrupo);

                    dependencia = "SELECT count(1) FROM dat_vendedor WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdGrupo=" + idGrupo;

                    if (Convert.ToInt32(GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, dependencia).ToString()) > 0)
                    {
                        ValidacionCorrecta = false;
                        ValidacionCorrecta = FrmConfirmacionBorrado.Borrar(tablaPantalla, dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]);
                    }
                }


                // Only the "Alta" and "Modificacion" checks fill sError, so the "Baja" branch
                // never shows this box.
                if (!string.IsNullOrEmpty(sError))
                    GarbeLor.CustomMessageBox.Show(sError, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }

            return ValidacionCorrecta;
        }

        public override void vaciarErrores()
        {
            error.SetError(txtIdGrupo, string.Empty);
            error.SetError(txtNombreGrupo, string.Empty);
        }

        /// <summary>
        /// Runs only for "Alta" and "Copiar". MAX returns no value when the company has no groups,
        /// and its ToString() is empty, so the first group gets 1. Otherwise, a maximum of 7
        /// becomes 8. The number is written to the text box, where the user can still change it
        /// before the duplicate check.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":
                        string consulta;
                        Int32 id;

                        consulta = "SELECT MAX(IdGrupo) FROM dat_grupo_vendedores WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
                        if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString()==string.Empty)
                            id = 1;
                        else
                        {
                            id = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString());
                            id = id + 1;
                        }
                        
                        txtIdGrupo.Text = id.ToString();
                       
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only in "Modificacion" is the id box disabled, so an existing row's key cannot change.
        /// In "Alta" and "Copiar" it stays editable.
        /// </summary>
        public override void BloquearClaves()
        {
            switch (OperacionPantalla)
            {   
                case "Modificacion":
                    txtIdGrupo.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Removes every row of dat_balanzas_grupos_vendedores of the current company whose IdGrupo matches the box.
        /// Non-numeric text makes the id 0.
        /// </summary>
        public override void OtrosBorrados()
        {
            int idGrupo;
            int.TryParse(txtIdGrupo.Text, out idGrupo);

            string Delete = "DELETE FROM dat_balanzas_grupos_vendedores WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdGrupo=" + idGrupo;
            AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, Delete);
        }

        /// <summary>
        /// Wired to txtIdGrupo.KeyPress in the designer. It hands each keystroke to
        /// Saco.ctrlNumerico_KeyPress.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }
    }
}
