// Stand-in for DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection (DevExpress is not served): the columns of a lookup editor's list.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columnas) => base.AddRange(columnas);
        public LookUpColumnInfo this[string fieldName] => Find(c => c.FieldName == fieldName);
    }
}
