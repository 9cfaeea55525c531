/*
 * Caches values shared across modules in lazily filled static fields: the currency decimals of the
 * current culture, a fixed weight precision, a Unicode-to-LC table read from the database and a
 * type table built in memory. Each cache is filled on its first read and never refreshed.
 * CultureInfoAdvanced adds a display name ending with the culture code, and ListViewColumnSorter
 * compares ListView rows by the text of one column in a chosen order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using GeneralIntegration;
using CommonClasses;

/// <summary>
/// Variables globales para ser usadas por todos los ficheros
/// </summary>
/// 
namespace GeneralIntegration
{
    public static class DatosComunes
    {
        /// <summary>
        /// -1 marks the value as not yet read; the digits come from the culture of the thread that
        /// first reads the property, so a culture set later by SetUICulture does not change it.
        /// </summary>
        private static int iNumDecimalesImporte = -1;
        public static int NumeroDecimalesImporte
        {
            get
            {
                if (iNumDecimalesImporte == -1)
                {
                    iNumDecimalesImporte = ObtenerDecimalesImporte();
                }
                return iNumDecimalesImporte;
            }
        }

        /// <summary>
        /// Decimales de los importes de la empresa: los de precio de sus tiendas (dat_tienda), o
        /// los de la moneda de la cultura si la empresa no tiene tiendas.
        /// </summary>
        public static int NumeroDecimalesImporteEmpresa(int idEmpresa, IDbConnection conexion)
        {
            IDbCommand comando = conexion.CreateCommand();
            comando.CommandText = "SELECT MAX(DecimalesPrecio) FROM dat_tienda WHERE IdEmpresa = @IdEmpresa";
            IDbDataParameter parametro = comando.CreateParameter();
            parametro.ParameterName = "@IdEmpresa";
            parametro.Value = idEmpresa;
            comando.Parameters.Add(parametro);
            object valor = comando.ExecuteScalar();
            return valor == null || valor == DBNull.Value ? NumeroDecimalesImporte : Convert.ToInt32(valor);
        }

        private static int ObtenerDecimalesImporte()
        {
            return Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
        }
        
        private static int iNumDecimalesPeso = -1;
        public static int NumeroDecimalesPeso
        {
            get
            {
                if (iNumDecimalesPeso == -1)
                {
                    iNumDecimalesPeso = ObtenerDecimalesPeso();
                }
                return iNumDecimalesPeso;
            }
        }
        private static int ObtenerDecimalesPeso()
        {
            // Weights always use 3 decimals, whatever the culture.
            return 3;
        }

        private static DataTable dtLC = null;
        public static DataTable DtLC
        {
            get
            {
                if (dtLC == null)
                {
                    string sql = "SELECT Unicode, LC FROM sys_UnicodeToLC";
                    // Loaded once through the shared connection; later changes to sys_UnicodeToLC
                    // are not seen by this process.
                    dtLC = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql).Tables[0];
                }
                return dtLC;
            }
        }

        private static DataTable dtSysTipo = null;
        public static DataTable DtSysTipo
        {
            get
            {
                if (dtSysTipo == null)
                {
                    // Pares IdTipo - Valor
                    int[,] tipos = { { 1, 0 }, { 2, 1 }, { 3, 4 }, { 4, 3 } };

                    // Columns added without a type default to string, so the pairs are stored as
                    // text such as "1" and "0".
                    dtSysTipo = new DataTable();
                    dtSysTipo.Columns.Add("IdTipo");
                    dtSysTipo.Columns.Add("Valor");
                    for (int i = 0; i < tipos.GetLength(0); i++)
                    {
                        DataRow fila = dtSysTipo.NewRow();
                        fila["IdTipo"] = tipos[i, 0];
                        fila["Valor"] = tipos[i, 1];
                        dtSysTipo.Rows.Add(fila);
                    }
                }
                return dtSysTipo;
            }
        }

        #region Titulo
        public static String NOMBRE_APP
        {
            get
            {
                // Fetched through AccesoMensajes on every read, not cached.
                return AccesoMensajes.ObtenerTraduccion("Titulo");
            }
        }
        #endregion Titulo
    }

    public class CultureInfoAdvanced : CultureInfo
    {
        public string NativeNameAdvanced
        {
            get
            {
                // Example: for es-ES this gives the native name followed by " (es-ES)".
                return this.NativeName + " (" + this.Name + ")";
            }
        }
        /// <summary>
        /// An unknown name makes the base constructor throw CultureNotFoundException.
        /// </summary>
        public CultureInfoAdvanced(string name_) : base(name_) { }

    }


    /// <summary>
    /// Clase utilizada en los listview para poder ordenar las columnas
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Contiene el número de columna del ListView en la que hay que efectuar la comparación
        /// </summary>
        private int ColumnToSort;
        /// <summary>
        /// Contiene el tipo de ordenación en curso (ninguno, ascendente o descendente).
        /// </summary>
        private SortOrder OrderOfSort;
        /// <summary>
        /// Objeto utilizado para la comparación de objetos.
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;
        /// <summary>
        /// Constructor de la clase, que inicializa las variables por defecto.
        /// </summary>
        public ListViewColumnSorter()
        {
            // Por defecto, la columna con la que comparar es la primera
            ColumnToSort = 0;
            // Por defecto, no se ordena
            OrderOfSort = SortOrder.None;
            // Se inicializa el objeto de comparación
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Esta función es llamada por la función Sort() de la clase base ListView.
        /// Compara los ListViewItem que tiene el ListView indicadas y devuelve un 
        /// número entero que indica si uno se sitúa
        /// antes que o después que o en el mismo sitio que el otro.
        /// </summary>
        /// <param name="x">Primer objeto a comparar</param>
        /// <param name="y">Segundo objeto a comparar</param>
        /// <returns>Número que indica el resultado de la comparación</returns>
        public int Compare(object x, object y)
        {
            int CompareResult;
            ListViewItem ListviewX, ListviewY;

            // Comparar los dos ítems
            ListviewX = (ListViewItem)x;
            ListviewY = (ListViewItem)y;

            // Every item needs a sub-item at ColumnToSort, or the indexer throws. The texts are
            // compared case-insensitively with the culture current when the sorter was built, and
            // as text, so "10" sorts before "9".
            CompareResult = ObjectCompare.Compare(ListviewX.SubItems[ColumnToSort].Text, ListviewY.SubItems[ColumnToSort].Text);

            // Calcular el acceso correcto en función de la ordenación en curso
            if (OrderOfSort == SortOrder.Ascending)
            {
                return CompareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                return (-CompareResult);
            }
            else
            {
                // With SortOrder.None every pair compares equal.
                return 0;
            }
        }

        /// <summary>
        /// Obtiene o establece el número de columna por el que realizar la comparación,
        /// sobre el que efectuar la ordenación.
        /// </summary>
        public int SortColumn
        {
            set
            {
                // A new column takes effect from the next comparison; items already sorted keep
                // their places until another sort runs.
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// Obtiene o establece el tipo de ordenación en curso.
        /// </summary>
        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }
    }
}
