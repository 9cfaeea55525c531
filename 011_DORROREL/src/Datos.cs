/*
 * Holds a view name and a DataRow array set once in the constructor, exposed read-only.
 */
using System.Data;
namespace DORROREL
{
	class Datos
	{
		private string viewName;
		private DataRow[] filas;

		public string ViewName
		{
			get { return viewName; }
		}
		public DataRow[] Filas
		{
			get { return filas; }
		}
		public Datos(string viewName_, DataRow[] filas_)
		{
			this.viewName = viewName_;
			this.filas = filas_;
		}
	}
}
