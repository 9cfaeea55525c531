using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using GarbeLor;
using SolmeZo;
using Xunit;

[Collection("BD")]
public class ListaTests
{
    private const string SQL_IVA = "Select * from dat_iva WHERE IdEmpresa = 1";

    internal static void DatosIVA()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_iva; DELETE FROM dat_iva_t_b; DELETE FROM dat_tienda; DELETE FROM dat_balanza");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_iva (IdIVA, IdEmpresa, PorcentajeIVA) VALUES (1, 1, 21), (2, 1, 10), (3, 1, 4), (1, 2, 99)");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre, DecimalesPrecio, Moneda) VALUES (1, 1, 'Centro', 2, 'EUR')");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, DireccionLogica, Dir_Ip, BalanzaTradicional) VALUES (1, 1, 1, 'Charcuteria', 5, '127.0.0.5', 20), (1, 1, 2, 'Fruta', 6, '127.0.0.6', 1)");
    }

    internal static ListaPrueba Abrir(string sql, string tabla, string ventana)
    {
        ListaPrueba lista = new ListaPrueba(sql, tabla, ventana);
        lista.CommandBuilder = true;
        lista.Show();
        Application.DoEvents();
        return lista;
    }

    [Fact]
    public void Lista_muestra_las_filas_de_la_empresa_filtra_ordena_y_recupera_su_disenio()
    {
        DatosIVA();
        string diseno = Globales.RUTA_DIRECTORIO_CONFIG + @"\frmIVA.xml";
        File.Delete(diseno);
        try
        {
            using (ListaPrueba lista = Abrir(SQL_IVA, "dat_iva", "frmIVA"))
            {
                Assert.Equal(3, lista.Vista.RowCount);
                lista.Vista.Columns["PorcentajeIVA"].SortOrder = ColumnSortOrder.Descending;
                Assert.Equal(21.0, lista.Vista.GetRowCellValue(0, "PorcentajeIVA"));
                lista.Vista.ActiveFilterString = "[PorcentajeIVA] < 20";
                Assert.Equal(2, lista.Vista.RowCount);
                Assert.Equal(2, Convert.ToInt32(lista.Vista.GetFocusedDataRow()["IdIVA"]));
                lista.Vista.Columns["IdIVA"].Visible = false;
                lista.Close();
            }
            Assert.True(File.Exists(diseno));
            using (ListaPrueba lista = Abrir(SQL_IVA, "dat_iva", "frmIVA"))
            {
                Assert.False(lista.Vista.Columns["IdIVA"].Visible);
                Assert.Equal(2, lista.Vista.RowCount);
                Assert.Equal(10.0, lista.Vista.GetRowCellValue(0, "PorcentajeIVA"));
                lista.Close();
            }
        }
        finally
        {
            File.Delete(diseno);
        }
    }
}
