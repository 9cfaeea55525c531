/*
 * Pairs a view name with an array of data rows, both set once by the constructor and exposed only
 * through read-only properties.
 */
using System.Data;

namespace Mantenimientos
{
    class Datos
    {
        private string viewName;
        public string ViewName
        {
            get { return viewName; }
        }

        private DataRow[] filas;
        public DataRow[] Filas
        {
            get { return filas; }
        }

        public Datos(string viewName_, DataRow[] filas_)
        {
            viewName = viewName_;
            // The array reference is stored as passed, so later changes to the caller's array show
            // through Filas.
            filas = filas_;
        }
    }
}
