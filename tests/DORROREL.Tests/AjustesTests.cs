/*
 * Drives the settings windows as a user would, by setting their controls and clicking accept, then
 * reads the saved rows from the schema. The import test checks the cycle flag and the hour range.
 * The export test also checks ExportData.xml as RGI loads it. The CS_1000 test changes one
 * unrelated setting and checks a hidden option's stored value, and the language test checks the
 * seller language saved for user 59.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DORROREL;
using GeneralIntegration;
using Xunit;

/// <summary>The import and export settings windows (FrmConfiguracion, FrmConfiguracionExportacion) and the language window (FrmIdioma).</summary>
[Collection("Dorrorel")]
public class AjustesTests
{
    private readonly BaseDorrorel b;
    public AjustesTests(BaseDorrorel b) { this.b = b; }

    [Fact]
    public void AjustesDeImportacionSeGuardan()
    {
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            // Activator with nonPublic set to true also reaches a parameterless constructor that
            // is not public.
            var f = (FrmConfiguracion)Activator.CreateInstance(typeof(FrmConfiguracion), true);
            f.Show();
            Pantalla.Procesar();
            Pantalla.Campo<CheckBox>(f, "chkCicloBorrarFichero").Checked = true;
            Pantalla.Campo<RadioButton>(f, "optRangoHoras").Checked = true;
            // Only the time of day matters here: the assertions read the hour of HoraInicio (8)
            // and the minute of HoraFin (30).
            Pantalla.Campo<DateTimePicker>(f, "dtpHoraDesde").Value = new DateTime(2020, 1, 1, 8, 0, 0);
            Pantalla.Campo<DateTimePicker>(f, "dtpHoraHasta").Value = new DateTime(2020, 1, 1, 20, 30, 0);
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
        });
        var fila = b.Tabla("SELECT * FROM dat_importacion_parametros").Rows[0];
        // The window's collected messages become the failure text, so a failed save shows what the
        // window reported.
        Assert.True(1 == Convert.ToInt32(fila["CicloCompletoFichero"]), string.Join("\n", Pantalla.Mensajes));
        Assert.Equal(8, Convert.ToDateTime(fila["HoraInicio"]).Hour);
        Assert.Equal(30, Convert.ToDateTime(fila["HoraFin"]).Minute);
    }

    [Fact]
    public void AjustesDeExportacionSeGuardanYRgiLosLee()
    {
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var f = new FrmConfiguracionExportacion();
            f.Show();
            Pantalla.Procesar();
            Pantalla.Campo<RadioButton>(f, "optExportacion").Checked = true;
            // The hour goes straight into the first row of the window's hours table; it is the
            // same 14:15 that is later looked for in listTimes.
            Pantalla.Campo<System.Data.DataTable>(f, "dtHorasExportacion").Rows[0]["Hora"] = new DateTime(2020, 1, 1, 14, 15, 0);
            Pantalla.Campo<CheckBox>(f, "chkFinDia").Checked = true;
            Pantalla.Campo<DateTimePicker>(f, "dtpHoraFinDia").Value = new DateTime(2020, 1, 1, 22, 30, 0);
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
        });
        string m = string.Join("\n", Pantalla.Mensajes);
        var fila = b.Tabla("SELECT * FROM dat_exportacion_parametros_general").Rows[0];
        Assert.True(1 == Convert.ToInt32(fila["FinDia"]), m);
        Assert.Equal(1, Convert.ToInt32(fila["tipoExportacion"]));
        // ExportData.xml as RGI reads it: end of day at 22:30, exports at the hours given
        var g = GeneralConfigExport.Cargar(BaseDorrorel.ExportData);
        Assert.Equal(1, g.endDay);
        Assert.Equal(new TimeSpan(22, 30, 0), g.endDayTime.TimeOfDay);
        Assert.Equal(1, g.typeExportation);
        Assert.Contains(g.listTimes, t => t.hourMinutes.Hour == 14 && t.hourMinutes.Minute == 15);
    }

    /// <summary>With the CS_1000 setting the selected-scales option is hidden; another change keeps its stored value.</summary>
    [Fact]
    public void BalanzasSeleccionadasSeConservanConCs1000()
    {
        // The option starts stored as 1, so a save that dropped the hidden value would show up as
        // 0.
        b.Escalar("UPDATE dat_exportacion_parametros_general SET ExportarBalanzasSeleccionadas = 1");
        Pantalla.Mensajes.Clear();
        CommonClasses.Globales.CS_1000 = true;
        try
        {
            Pantalla.Ejecutar(() =>
            {
                var f = new FrmConfiguracionExportacion();
                f.Show();
                Pantalla.Procesar();
                var finDia = Pantalla.Campo<CheckBox>(f, "chkFinDia");
                // Toggling end of day gives the save a change without touching the hidden option,
                // whatever its starting state.
                finDia.Checked = !finDia.Checked;
                Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
                Pantalla.Procesar();
            });
        }
        finally { CommonClasses.Globales.CS_1000 = false; }
        Assert.True(1 == Convert.ToInt32(b.Escalar("SELECT ExportarBalanzasSeleccionadas FROM dat_exportacion_parametros_general")), string.Join("\n", Pantalla.Mensajes));
    }

    [Fact]
    public void IdiomaElegidoSeGuardaEnLaBase()
    {
        var anterior = System.Threading.Thread.CurrentThread.CurrentUICulture;
        bool cambiado = false;
        Pantalla.Ejecutar(() =>
        {
            // User 59 starts with 'es', so reading 'en' afterwards proves the window wrote it.
            b.Escalar("UPDATE sys_seg_usuario SET IdiomaVendedor = 'es' WHERE IdUsuario = 59");
            var f = new FrmIdioma();
            f.Show();
            Pantalla.Procesar();
            Pantalla.Campo<ComboBox>(f, "cboIdioma").SelectedValue = "en";
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            cambiado = f.IdiomaDORRORELCambiado;
        });
        Assert.Equal("en", Convert.ToString(b.Escalar("SELECT IdiomaVendedor FROM sys_seg_usuario WHERE IdUsuario = 59")));
        Assert.True(cambiado);
    }
}
