/*
 * Each test opens a list on a type table, creates the type editor in "Alta" mode from the list's
 * data set and adapter, fills the name and template, presses accept, and reads the saved row back
 * by its name. The date format test expects the template stored unchanged in Formato. The EAN test
 * expects IdTipo to be the template with the prefix "EAN_".
 */
using System;
using System.Data;
using System.Windows.Forms;
using DORROREL;
using Xunit;

/// <summary>The EAN types of the imports (FrmTipoDato) and the export date formats (FrmTipoDatoExportacion), each from its list.</summary>
[Collection("Dorrorel")]
public class TiposTests
{
    private readonly BaseDorrorel b;
    public TiposTests(BaseDorrorel b) { this.b = b; }

    [Fact]
    public void FormatoDeFechaNuevoSeGuarda()
    {
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var lista = new FrmListaDetalle("Select dat_exportacion_tipo_campo.* from dat_exportacion_tipo_campo WHERE IdEmpresa = 1 AND GrupoTipo = 'date_format'", "dat_exportacion_tipo_campo", "FrmTipoDatoExportacion");
            lista.commandBuilder = true;
            lista.Show();
            Pantalla.Procesar();
            var f = new FrmTipoDatoExportacion("Alta", Pantalla.Campo<DataSet>(lista, "ds"), lista.da, "dat_exportacion_tipo_campo", 0);
            f.Show();
            Pantalla.Procesar();
            Pantalla.Campo<TextBox>(f, "txtNombre").Text = "Dia mes anio";
            // The row is expected in group date_format with this template as its Formato.
            Pantalla.Campo<TextBox>(f, "txtPlantilla").Text = "ddMMyyyy";
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
        });
        Assert.True("ddMMyyyy" == Convert.ToString(b.Escalar("SELECT Formato FROM dat_exportacion_tipo_campo WHERE Nombre = 'Dia mes anio' AND GrupoTipo = 'date_format'")), string.Join("\n", Pantalla.Mensajes));
    }

    [Fact]
    public void TipoEanNuevoSeGuardaConSuPlantilla()
    {
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var lista = new FrmListaDetalle("Select dat_importacion_tipo_campo.* from dat_importacion_tipo_campo where basico = 0", "dat_importacion_tipo_campo", "FrmTipoDato");
            lista.commandBuilder = true;
            lista.Show();
            Pantalla.Procesar();
            var f = new FrmTipoDato("Alta", Pantalla.Campo<DataSet>(lista, "ds"), lista.da, "dat_importacion_tipo_campo", 0);
            f.Show();
            Pantalla.Procesar();
            Pantalla.Campo<TextBox>(f, "txtNombre").Text = "Codigo y peso";
            // Stored as IdTipo "EAN_nnCCCCCPPPPP", as the assertion below expects.
            Pantalla.Campo<TextBox>(f, "txtPlantilla").Text = "nnCCCCCPPPPP";
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
        });
        Assert.True("EAN_nnCCCCCPPPPP" == Convert.ToString(b.Escalar("SELECT IdTipo FROM dat_importacion_tipo_campo WHERE Nombre = 'Codigo y peso'")), string.Join("\n", Pantalla.Mensajes));
    }
}
