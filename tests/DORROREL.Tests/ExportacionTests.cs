/*
 * Opens the export list on dat_exportacion and builds FrmExportacion in add mode from the list's
 * DataSet, adapter and connection, then fills the editor and clicks accept. The first test adds
 * fields to each section's table and checks the saved row and each section's field names, in
 * order, in ExportData.xml. The second test hit-tests the form to check that the output-options
 * list is the topmost control at its centre on its tab, and that its second entry saves
 * FicheroTicket and fileTicket as 1.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORROREL;
using GeneralIntegration;
using Xunit;

/// <summary>
/// An export job made in the program's export editor (FrmExportacion opened from the export list
/// as the list opens it), saved with its accept button and written to ..\RGI\ExportData.xml.
/// </summary>
[Collection("Dorrorel")]
public class ExportacionTests
{
    private readonly BaseDorrorel b;
    public ExportacionTests(BaseDorrorel b) { this.b = b; }

    [Fact]
    public void ExportacionGuardadaSeEscribeEnExportData()
    {
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var lista = new FrmListaDetalle("Select * from dat_exportacion WHERE IdEmpresa = 1", "dat_exportacion", "FrmExportacion");
            lista.commandBuilder = true;
            lista.Show();
            Pantalla.Procesar();
            var f = new FrmExportacion("Alta", Pantalla.Campo<DataSet>(lista, "ds"), lista.da, "dat_exportacion", 0, Pantalla.Campo<IDbConnection>(lista, "conexion"));
            f.Show();
            Pantalla.Procesar();
            Pantalla.Campo<TextBox>(f, "txtNombreExportacion").Text = "Ventas del dia";
            Pantalla.Campo<TextBox>(f, "txtPathFichero").Text = "/tmp/ventas";
            Pantalla.Campo<CheckBox>(f, "chkActivo").Checked = true;
            // Index 0 of each of the three lists gives every combo a selection before the save.
            foreach (var c in new[] { "cboCamposFicheroSalida", "cboOpcionesExportacion", "cboTipoLineaExportacion" })
                Pantalla.Campo<ComboBox>(f, c).SelectedIndex = 0;
            // the fields as the section grids hold them after the user picks them
            Campo(f, "dtCamposNombre", "NoReemplazable", 0, 6, "ventas");
            Campo(f, "dtCamposCabecera", "NumTicket", 0, 6, "");
            Campo(f, "dtCamposLinea", "IdArticulo", 0, 6, "");
            Campo(f, "dtCamposLinea", "Peso", 1, 5, "");
            Campo(f, "dtCamposFormaPago", "IdFormaPago", 0, 2, "");
            Campo(f, "dtCamposFinDia", "ImporteTotal", 0, 8, "");
            // Each section's changed flag is set by hand, because the rows were added straight to
            // its table and not through the grids.
            f.ModificadoCamposNombre = f.ModificadoCamposCabecera = f.ModificadoCamposLinea = f.ModificadoCamposFormaPago = f.ModificadoCamposFinDia = true;
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
        });
        string m = string.Join("\n", Pantalla.Mensajes);
        // The query filters on the name, so a missing row gives null, which Convert.ToString turns
        // into an empty string that fails the check.
        Assert.True("Ventas del dia" == Convert.ToString(b.Escalar("SELECT NombreExportacion FROM dat_exportacion WHERE NombreExportacion = 'Ventas del dia'")), m);
        Assert.True(File.Exists(BaseDorrorel.ExportData), m);
        var e = GeneralConfigExport.Cargar(BaseDorrorel.ExportData).lstFileConfigExport.Single(x => x.exportName == "Ventas del dia");
        Assert.Equal("/tmp/ventas", e.PATH_FILE);
        Assert.Equal(new[] { "NumTicket" }, e.listFieldsHeader.Select(x => x.name).ToArray());
        // Order counts here: the line section keeps IdArticulo at position 0 before Peso at
        // position 1.
        Assert.Equal(new[] { "IdArticulo", "Peso" }, e.listFieldsLine.Select(x => x.name).ToArray());
        Assert.Equal(new[] { "IdFormaPago" }, e.listFieldsPaymentMode.Select(x => x.name).ToArray());
        // The fields added to dtCamposFinDia come back as the accumulated-total list.
        Assert.Equal(new[] { "ImporteTotal" }, e.listFieldsAccumulateTotal.Select(x => x.name).ToArray());
    }

    /// <summary>
    /// The "File fields" tab's output-options list ("Todas a uno" / "Fichero por ticket") is what a
    /// click over it reaches, and its choice is saved into FicheroTicket and ExportData.xml.
    /// </summary>
    [Fact]
    public void FicheroPorTicketSeAlcanzaEnSuPestanaYSeGuarda()
    {
        Pantalla.Mensajes.Clear();
        string alcanzado = null;
        Pantalla.Ejecutar(() =>
        {
            var lista = new FrmListaDetalle("Select * from dat_exportacion WHERE IdEmpresa = 1", "dat_exportacion", "FrmExportacion");
            lista.commandBuilder = true;
            lista.Show();
            Pantalla.Procesar();
            var f = new FrmExportacion("Alta", Pantalla.Campo<DataSet>(lista, "ds"), lista.da, "dat_exportacion", 0, Pantalla.Campo<IDbConnection>(lista, "conexion"));
            f.Show();
            Pantalla.Procesar();
            // The tab is selected first so that its controls are shown, since the hit-test below
            // skips invisible controls.
            Pantalla.Campo<TabControl>(f, "tabExport").SelectedTab = Pantalla.Campo<TabPage>(f, "tabCampos");
            Pantalla.Procesar();
            var opciones = Pantalla.Campo<ComboBox>(f, "cboOpcionesExportacion");
            // the control the pointer finds over the middle of the list, from the form down
            Control c = f;
            // The combo's centre is mapped to screen coordinates and then to the form's client
            // coordinates.
            var p = f.PointToClient(opciones.PointToScreen(new System.Drawing.Point(opciones.Width / 2, opciones.Height / 2)));
            // Each pass asks the current control for the visible child under the point and
            // re-expresses the point in that child's coordinates. The loop ends at the deepest
            // control, whose name is the combo's only if nothing covers it.
            for (Control h; (h = c.GetChildAtPoint(p, GetChildAtPointSkip.Invisible)) != null; c = h) p = h.PointToClient(c.PointToScreen(p));
            alcanzado = c.Name;
            Pantalla.Campo<TextBox>(f, "txtNombreExportacion").Text = "Por ticket";
            Pantalla.Campo<TextBox>(f, "txtPathFichero").Text = "/tmp/porticket";
            // Index 1 is the per-ticket entry, which is expected to store 1 in FicheroTicket and
            // in fileTicket.
            opciones.SelectedIndex = 1;
            Campo(f, "dtCamposNombre", "NoReemplazable", 0, 6, "ventas");
            Campo(f, "dtCamposCabecera", "NumTicket", 0, 6, "");
            f.ModificadoCamposNombre = f.ModificadoCamposCabecera = true;
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
        });
        string m = string.Join("\n", Pantalla.Mensajes);
        Assert.True("cboOpcionesExportacion" == alcanzado, alcanzado + "\n" + m);
        Assert.Equal(1, Convert.ToInt32(b.Escalar("SELECT FicheroTicket FROM dat_exportacion WHERE NombreExportacion = 'Por ticket'")));
        Assert.Equal(1, GeneralConfigExport.Cargar(BaseDorrorel.ExportData).lstFileConfigExport.Single(x => x.exportName == "Por ticket").fileTicket);
    }

    /// <summary>
    /// Appends one field row to the editor's section table named tabla, setting only its code,
    /// start position, length and fixed value. A column missing from the table makes the DataRow
    /// indexer throw.
    /// </summary>
    private static void Campo(FrmExportacion f, string tabla, string campo, int posicion, int longitud, string valor)
    {
        var t = Pantalla.Campo<DataTable>(f, tabla);
        var r = t.NewRow();
        r["IdCampo"] = campo; r["PosicionInicial"] = posicion; r["Longitud"] = longitud; r["Valor"] = valor;
        t.Rows.Add(r);
    }
}
