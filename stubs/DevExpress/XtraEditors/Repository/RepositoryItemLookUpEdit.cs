// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit (DevExpress is not served): settings of a lookup editor:
// a value (ValueMember) shows as the DisplayMember of its row in DataSource.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
        public int PopupWidth { get; set; }
        public int DropDownRows { get; set; } = 7;

        /// <summary>The rows of the data source.</summary>
        internal IList Filas()
        {
            object o = DataSource;
            if (o is DataTable dt) return dt.DefaultView;
            if (o is IListSource ls) return ls.GetList();
            return o as IList ?? new ArrayList();
        }

        internal static object Campo(object fila, string campo)
        {
            if (fila == null || string.IsNullOrEmpty(campo)) return fila;
            if (fila is DataRowView drv) return drv.Row.Table.Columns.Contains(campo) ? drv[campo] : null;
            return TypeDescriptor.GetProperties(fila).Find(campo, true)?.GetValue(fila);
        }

        /// <summary>The data source row whose ValueMember equals the value (compared as text), or null.</summary>
        public object GetDataSourceRowByKeyValue(object valor)
        {
            if (valor == null || valor is DBNull) return null;
            string clave = Convert.ToString(valor);
            foreach (object fila in Filas()) if (Convert.ToString(Campo(fila, ValueMember)) == clave) return fila;
            return null;
        }

        public object GetDisplayValueByKeyValue(object valor) => Campo(GetDataSourceRowByKeyValue(valor), DisplayMember);

        protected override string TextoDe(object valor)
        {
            object fila = GetDataSourceRowByKeyValue(valor);
            return fila == null ? null : Convert.ToString(Campo(fila, DisplayMember));
        }

        internal override object ValorDeTexto(string texto)
        {
            foreach (object fila in Filas()) if (Convert.ToString(Campo(fila, DisplayMember)) == texto) return Campo(fila, ValueMember);
            return texto;
        }
    }
}
