/*
 * Shows the export tabs that match the export-type combo and keeps a modified flag for the form.
 * It also picks the output location for the BV file, either a local path or an FTP site and
 * folder. The selection handler remembers the last type it applied and skips repeated events for
 * the same value. It loads the substitute characters only while their loaded flags are false, and
 * it reloads both field lists on every real change. The BV path button either opens a local save
 * prompt or a modal FTP browser, and it copies the chosen site and folder back into the text
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using CommonClasses;


using GeneralIntegration;
using static GeneralIntegration.FileConfig;
using static GeneralIntegration.Venta;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Utils;

using UpgradeDB;

namespace DORROREL
{
  public partial class FrmExportacion : FrmBase
  {
    #region Propiedades

    /// <summary>
    /// The selection handler checks these flags and skips the matching substitute-character load
    /// while a flag is true.
    /// </summary>
    private bool LetrasSustitutivasCargardas;
    private bool LetrasSustitutivasTrazabilidadCargardas;

    #endregion

    #region Declaración Variables

    /// <summary>
    /// Both tables are replaced on every real type change, with the header fields in the first and
    /// the footer fields in the second, whatever type was chosen.
    /// </summary>
    private DataTable dtMaestroCamposNombre,     dtMaestroCamposExtension;

    private System.Windows.Forms.TabControl tabExport;
    private System.Windows.Forms.TabPage tabFichero;
    private System.Windows.Forms.TabPage tabCampos;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCampoExtension;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCampoNombre;

    private System.Windows.Forms.TextBox txtDirectorioFtp;
    private System.Windows.Forms.TextBox txtSitioFtp;
    private System.Windows.Forms.TabPage tabFicheroBL0;
    private System.Windows.Forms.ComboBox cboTipoExportacion;
    private System.Windows.Forms.TabPage tabFicheroBV;
    private System.Windows.Forms.Button btnPathFicheroBV;
    private System.Windows.Forms.TextBox txtPathFicheroBV;
    private CheckBox chkFTPBV;
    private TabPage tabTrazabilidad;

    #endregion

    #region Form Controller


    private void cboTipoExportacion_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Convert.ToString turns a null value into an empty string, so an empty or missing selection
      // does nothing.
      if (!string.IsNullOrEmpty(Convert.ToString(cboTipoExportacion.SelectedValue)))
      {
        #region Cargar Información por tipo de exportación
        //Evita que se recargue la info si de esta selección es la misma que estaba (Importante no borrar esta condicion)
        if (cboTipoExportacion.SelectedValue.ToString() == TipoExportacionSeleccionada)
          return;

        ModificadoVinculadoExportacion = true;

        // All five tabs are removed first, so that only the chosen type's tabs remain. For
        // example, going from "3" to "1" drops tabFichero and tabTrazabilidad and then adds
        // tabFicheroBL0.
        if (tabExport.Contains(tabFichero))
          tabExport.TabPages.Remove(tabFichero);

        if (tabExport.Contains(tabCampos))
          tabExport.TabPages.Remove(tabCampos);

        if (tabExport.Contains(tabFicheroBL0))
          tabExport.TabPages.Remove(tabFicheroBL0);

        if (tabExport.Contains(tabFicheroBV))
          tabExport.TabPages.Remove(tabFicheroBV);

        if (tabExport.Contains(tabTrazabilidad))
          tabExport.TabPages.Remove(tabTrazabilidad);//Trazabilidad

        // "1" shows the BL0 tab, "2" the BV tab, and "3" shows tabFichero with tabTrazabilidad.
        // Any other value shows tabFichero with tabCampos.
        if (cboTipoExportacion.SelectedValue.ToString() == "1")
        {
          //BL0
          if (!tabExport.Contains(tabFicheroBL0))
            tabExport.TabPages.Add(tabFicheroBL0);

          tabExport.SelectedTab = tabFicheroBL0;
        }
        else if (cboTipoExportacion.SelectedValue.ToString() == "2")
        {
          //BV
          if (!tabExport.Contains(tabFicheroBV))
            tabExport.TabPages.Add(tabFicheroBV);

          tabExport.SelectedTab = tabFicheroBV;
        }
        else if (cboTipoExportacion.SelectedValue.ToString() == "3")
        {
          //Trazabilidad
          if (!tabExport.Contains(tabFichero))
            tabExport.TabPages.Add(tabFichero);

          if (!tabExport.Contains(tabTrazabilidad))
            tabExport.TabPages.Add(tabTrazabilidad);

          // tabTrazabilidad is selected first and then tabFichero, so tabFichero ends up as the
          // visible tab.
          tabExport.SelectedTab = tabTrazabilidad;
          tabExport.SelectedTab = tabFichero;
          if (!LetrasSustitutivasTrazabilidadCargardas)
            CargarLetrasSustitutivasTrazabilidad();
        }
        else
        {
          //Campos
          if (!tabExport.Contains(tabFichero))
            tabExport.TabPages.Add(tabFichero);

          if (!tabExport.Contains(tabCampos))
            tabExport.TabPages.Add(tabCampos);

          tabExport.SelectedTab = tabCampos;
          tabExport.SelectedTab = tabFichero;

          if (!LetrasSustitutivasCargardas)
            CargarLetrasSustitutivas();
        }
        #endregion
        // The new value is stored only after the tabs are rebuilt, so the guard above compares
        // against the type that was fully applied.
        TipoExportacionSeleccionada = cboTipoExportacion.SelectedValue.ToString();
        dtMaestroCamposNombre = CargarMaestroCampos(riCampoNombre, enuLugar.NombreFichero);
        dtMaestroCamposExtension = CargarMaestroCampos(riCampoExtension, enuLugar.ExtensionFichero);
      }
    }

    private void txtPathFicheroBL0_TextChanged(object sender, EventArgs e)
    {
      ModificadoVinculadoExportacion = true;
    }

    private void grdInfoNombreFichero_Click(object sender, EventArgs e)
    {

    }

    private void txtIdExportacion_TextChanged(object sender, EventArgs e)
    {

    }

    private void btnPathFicheroBV_Click(object sender, EventArgs e)
    {
      // Unchecked means a local file: the translated prompt and the current path are passed in,
      // and the returned path replaces the text.
      if (!chkFTPBV.Checked)
      {
        string strMensaje = AccesoMensajes.ObtenerTraduccion("GuardaFicheroExportacion");
        txtPathFicheroBV.Text = CargarPathFichero(strMensaje, txtPathFicheroBV.Text);
        return;
      }

      // FTP
      Cursor = Cursors.WaitCursor;
      btnPathFicheroBV.Enabled = false;

      int idFtp;
      // A blank or non-numeric site id parses to 0.
      int.TryParse(txtSitioFtp.Text, out idFtp);
      FrmBuscarFtp f = new FrmBuscarFtp(idFtp, txtDirectorioFtp.Text, string.Empty, false, TypeDataFile.None);
      f.ShowDialog();
      // Recoger información de la carpeta seleccionada

      int.TryParse(Convert.ToString(f.IdFtp), out idFtp);
      // Only a positive id from the dialog changes the site and folder boxes, so a result of 0
      // keeps the previous values.
      if (idFtp > 0)
      {
        txtSitioFtp.Text = Convert.ToString(idFtp);
        txtDirectorioFtp.Text = f.DirectorioFtp;

        MostrarCarpetaFtpSeleccionada();
      }

      f.Dispose();

      btnPathFicheroBV.Enabled = true;
      Cursor = Cursors.Default;
    }

    #endregion

    #region Dispose
    /// <summary>
    /// Disposes the designer's components container when disposing is true, then lets the base form
    /// release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion
  }
}
