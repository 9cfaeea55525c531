/*
 * Exercises GeneralIntegration's export, file-name, design and Tormelia code directly. Each test
 * builds the smallest object its case needs and checks one output. The date tests switch a thread
 * culture only around the export call and restore it in a finally block, so a failure cannot leak
 * the culture into later tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using GeneralIntegration;
using Xunit;

/// <summary>The layouts of 019 that RGI runs: an export date in Persian and a day of the year, the processed file's name, a saved and loaded import design, a Tormelia line's texts.</summary>
public class IntegracionGeneralTests
{
    [Fact]
    public void Una_fecha_de_venta_del_dia_31_del_mes_2_persa_se_exporta()
    {
        // A single DATE_DDMMYY field six characters wide, so the whole output is that one date.
        var exportacion = new FileConfigExport { listFieldsLine = new[] { new FileConfigExport.Field { name = "Fecha", type = "DATE_DDMMYY", lenght = 6 } } };
        var t = new DataTable();
        t.Columns.Add("NumeroClave");
        t.Columns.Add("Fecha", typeof(DateTime));
        t.Rows.Add("1", new DateTime(2024, 5, 20)); // 1403/02/31
        var errores = new List<FileErrorExport>();
        string salida = null;
        CultureInfo antes = Thread.CurrentThread.CurrentUICulture;
        // Only the UI culture becomes Persian. The expected "310203" is day 31, month 02 and year
        // 03 of the Persian date, so the test relies on this culture choosing the calendar.
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("fa");
        try { exportacion.TratarDatosLineaVenta(errores, Venta.enuLugar.Linea, t.Rows[0], out salida); }
        finally { Thread.CurrentThread.CurrentUICulture = antes; }
        Assert.Empty(errores);
        Assert.Equal("310203", salida);
    }

    [Fact]
    public void El_dia_del_anio_de_una_venta_se_exporta_con_la_cultura_de_mes_primero()
    {
        var exportacion = new FileConfigExport { listFieldsLine = new[] { new FileConfigExport.Field { name = "Fecha", type = "DATE_JJJ", lenght = 3 } } };
        var t = new DataTable();
        t.Columns.Add("NumeroClave");
        t.Columns.Add("Fecha", typeof(DateTime));
        // 2024 is a leap year, so 5 March is day 31 + 29 + 5 = 65, padded to three characters as
        // "065". The 18:30 time does not move the day.
        t.Rows.Add("1", new DateTime(2024, 3, 5, 18, 30, 0));
        var errores = new List<FileErrorExport>();
        string salida = null;
        CultureInfo antes = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        try { exportacion.TratarDatosLineaVenta(errores, Venta.enuLugar.Linea, t.Rows[0], out salida); }
        finally { Thread.CurrentThread.CurrentCulture = antes; }
        Assert.Empty(errores);
        Assert.Equal("065", salida);
    }

    [Fact]
    public void Un_fichero_procesado_sin_extension_toma_el_nombre_del_importado()
    {
        // The '*' takes the imported name without its extension, so "ART.TXT" gives "ART_hecho" in
        // the processed folder under the base folder passed in.
        var importacion = new FileConfig { processedFile = "*_hecho", processedDefault = 0, processedFolder = "proc" };
        Assert.Equal(Path.Combine("rgi", "proc", "ART_hecho"), importacion.ObtenerProcessedFile("ART.TXT", "rgi"));
    }

    [Fact]
    public void El_no_importar_de_una_transformacion_vuelve_como_caracter_al_cargar_el_diseno()
    {
        var diseno = new GeneralConfig();
        diseno.lstFileConfig.Add(new FileConfig { importName = "Articulos", listFields = new FileConfig.Field[0], transformationsConfig = new TransformationsConfig { listFields = new[] {
            new TransformationsConfig.FieldTransformation { name = "Descripcion", Transformations = new[] { new TransformationsConfig.Transformation("X", FuncionesComunes.CHAR_NO_IMPORTAR.ToString()) } } } } });
        string ruta = Path.GetTempFileName();
        // Round trip through a temporary file; the no-import marker must come back as the same
        // one-character string.
        diseno.Guardar(ruta);
        var cargado = GeneralConfig.Cargar(ruta);
        File.Delete(ruta);
        Assert.Equal(FuncionesComunes.CHAR_NO_IMPORTAR.ToString(), cargado.lstFileConfig[0].transformationsConfig.listFields[0].Transformations[0].transformationvalue);
    }

    [Fact]
    public void Dos_textos_cortos_de_Tormelia_quedan_juntos_en_Texto1_y_no_se_repiten_en_Texto2()
    {
        // "PAN " plus "BLANCO" is 10 characters, within Texto1's 24, so both are joined there in
        // single quotes and Texto2 is left as an empty quoted string.
        var linea = new FileConfig { listFields = new[] {
            new FileConfig.Field { name = "Texto1", lenght = 24, type = "STRING", value = "PAN " },
            new FileConfig.Field { name = "Texto2", lenght = 24, type = "STRING", value = "BLANCO" } } };
        linea.TratarDatosLineaFicheroTormelia(new List<FileError>(), new List<FileWarning>(), 1, "ART.TXT", FileConfig.TypeDataFile.ARTICLES, 0);
        Assert.Equal("'PAN BLANCO'", linea.listFields[0].value);
        Assert.Equal("''", linea.listFields[1].value);
    }
}
