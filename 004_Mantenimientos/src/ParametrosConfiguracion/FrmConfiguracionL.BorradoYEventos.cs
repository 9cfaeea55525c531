/*
 * Settings form logic that saves deletions of the company's configuration record, fills a grid of
 * substitute barcode letters and fills loyalty-points fields from a search dialog. The grid is
 * also the source of the extra characters that the barcode text boxes accept.
 * CargarGridLetrasSustitutivas therefore has to run before those KeyPress handlers can allow any
 * letter. Length limits and numeric-field checks are passed on to Saco helpers with a fixed length
 * for each field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using System.Data.Common;

namespace Mantenimientos.ParametrosConfiguracion
{
	public partial class FrmConfiguracionL : SolmeZo.frmHijoDetalle
	{
        /// <summary>
        /// Builds the DELETE that the form's data adapter runs for a removed configuration row. The
        /// row is matched on both company and configuration id, taken from the label and text box
        /// when this method is called.
        /// </summary>
        public override void CargaDeleteCommand(DbDataAdapter daPantalla)
        {
            string sqlDelete = "DELETE FROM dat_configuracion WHERE IdEmpresa = ?IdEmpresa AND IdConfiguracion = ?IdConfiguracion";
            // The query is written with ?Name placeholders, so it is passed through
            // AdaptarSentenciaProveedor before the command is created.
            sqlDelete = AccesoDatosGenerico.AdaptarSentenciaProveedor(sqlDelete);
            IDbCommand cmdDelete = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlDelete);
            AccesoDatosGenerico.AddParametro(cmdDelete, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(cmdDelete, "IdConfiguracion", txtIdConfiguracion.Text);
            AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, cmdDelete);
        }

        private void CargarGridLetrasSustitutivas()
        {
            try
            {
                string sqlLetras = string.Empty;
                // Both branches skip rows whose Operacion is 'B' when Modificado is 1. When
                // PC_Chino is false, the letter 'P' is also left out of the table.
                if (FuncionesGenerales.PC_Chino)
                {
                    sqlLetras = "SELECT * FROM sys_letras_sustitucion " +
                                             "WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdLetra";
                }
                else
                {
                    sqlLetras = "SELECT * FROM sys_letras_sustitucion " +
                                             "WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND (IdLetra!='P') ORDER BY IdLetra";
                }

                DataSet dsLetras = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlLetras);
                grdDatos.DataSource = dsLetras;
                grdDatos.DataMember = dsLetras.Tables[0].ToString();

                // All columns are hidden first so that only IdLetra and Representacion become
                // visible at the end.
                for (int i = 0; i < grdDatos.Columns.Count; i++)
                {
                    grdDatos.Columns[i].Visible = false;
                }
                // Editing the DataRow changes the bound grid cell. Representacion is replaced only
                // when ClaveTraduccion has a non-empty translation; otherwise the stored value
                // stays.
                foreach (DataRow dr in dsLetras.Tables[0].Rows)
                {
                    if (!string.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion(dr["ClaveTraduccion"].ToString())))
                    {
                        dr["Representacion"] = AccesoMensajes.ObtenerTraduccion(dr["ClaveTraduccion"].ToString());
                    }
                }
                grdDatos.Columns["IdLetra"].Width = 70;
                grdDatos.Columns["Representacion"].Width = 210;

                grdDatos.Columns["IdLetra"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Font fuente = new Font("Arial", 10);
                grdDatos.Columns["Representacion"].DefaultCellStyle.Font = fuente;
                grdDatos.Refresh();

                grdDatos.Columns["IdLetra"].Visible = true;
                grdDatos.Columns["Representacion"].Visible = true;
                AccesoMensajes.TraducirColumnasGrid(grdDatos, "sys_letras_sustitucion");
                grdDatos.Refresh();
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }
        private void btnTrazabilidad_Click(object sender, EventArgs e)
        {
            // Lists the loyalty-points rules of the current company, excluding rows with Operacion
            // 'B' when Modificado is 1.
            string sqlPuntos =  "Select * from dat_puntos_fidelidad WHERE IdEmpresa = "
                                + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdPuntosFidelidad";
            FrmBuscarManten frmBuscar = new FrmBuscarManten(sqlPuntos, "dat_puntos_fidelidad", "FrmPuntosFidelidad") { CommandBuilder = true };

            frmBuscar.Titulo = AccesoMensajes.ObtenerTraduccion("dat_puntos_fidelidad_Titulo");

            // Preselects the rule already entered so the dialog opens on it.
            frmBuscar.Seleccionado = txtIdPuntosFidelidad.Text;

            // All three fields are filled only when the dialog returns OK with a non-empty
            // selection and a selected row. Any other result, including cancel, clears all three.
            if (frmBuscar.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(Convert.ToString(frmBuscar.Seleccionado)) && frmBuscar.DrSeleccionada != null)
            {
               
                    txtIdPuntosFidelidad.Text = Convert.ToString(frmBuscar.Seleccionado);
                    txtCantidadPuntosFidelid.Text = Convert.ToString(frmBuscar.DrSeleccionada["PuntosFidelidad"]);
                    txtTextosPuntosFidelid.Text = Convert.ToString(frmBuscar.DrSeleccionada["TextoPuntosFidelidad"]);
                
            }
            else
            {
                txtIdPuntosFidelidad.Text = string.Empty;
                txtCantidadPuntosFidelid.Text = string.Empty;
                txtTextosPuntosFidelid.Text = string.Empty;
            }
        }
        private void txtNombreSello_TextChanged(object sender, EventArgs e)
        {
            // Passes 20 as the length limit for this field.
            Saco.AsignarMaxLegth(sender, e, 20);
        }
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        private void txtEAN80_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allowed keys are backspace, the ten digits and every IdLetra in the grid. For
            // example, grid letters A and B give "\b0123456789AB". The check is case-sensitive, so
            // 'a' would be rejected. With an empty grid, only digits and backspace pass.
            string teclasPermitidas = "\b" + "0" + "1" + "2" + "3" + "4" + "5" + "6" + "7" + "8" + "9";
            for (int i = 0; i < grdDatos.Rows.Count; i++)
            {
                teclasPermitidas += grdDatos["IdLetra", i].Value.ToString();
            }
            if (!teclasPermitidas.Contains(Convert.ToString(e.KeyChar)))
            {
                // Replaces the key with the null character so that it is not inserted.
                e.KeyChar = (char)0;
            }
        }

        private void txtEAN80_TextChanged(object sender, EventArgs e)
        {
            // EAN fields are limited to 13 characters.
            Saco.AsignarMaxLegth(sender, e, 13);
        }

        private void txtEAN81_TextChanged(object sender, EventArgs e)
        {
            Saco.AsignarMaxLegth(sender, e, 13);           
        }
        private void txtEAN81_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the first EAN field: backspace, digits and the grid's substitute
            // letters.
            string teclasPermitidas = "\b" + "0" + "1" + "2" + "3" + "4" + "5" + "6" + "7" + "8" + "9";
            for (int i = 0; i < grdDatos.Rows.Count; i++)
            {
                teclasPermitidas += grdDatos["IdLetra", i].Value.ToString();
            }
            if (!teclasPermitidas.Contains(Convert.ToString(e.KeyChar)))
            {
                e.KeyChar = (char)0;
            }
        }

        private void txtCODE25_TextChanged(object sender, EventArgs e)
        {
            // CODE25 allows up to 17 characters, more than the EAN fields.
            Saco.AsignarMaxLegth(sender, e, 17);
        }

        private void txtCODE25_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The allowed set is rebuilt from the grid on every key press, so letters added to the
            // grid are picked up at once.
            string teclasPermitidas = "\b" + "0" + "1" + "2" + "3" + "4" + "5" + "6" + "7" + "8" + "9";
            for (int i = 0; i < grdDatos.Rows.Count; i++)
            {
                teclasPermitidas += grdDatos["IdLetra", i].Value.ToString();
            }
            if (!teclasPermitidas.Contains(Convert.ToString(e.KeyChar)))
            {
                e.KeyChar = (char)0;
            }
        }

        private void ctrlNumerico_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Passes the DevExpress editor's pending change to Saco's numeric check.
            Saco.ctrlNumerico_EditValueChanging(sender, e);
        }

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
		{
            // The designer components are released only when disposing is called explicitly. The
            // base form is always disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
