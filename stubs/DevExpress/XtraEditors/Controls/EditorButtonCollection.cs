// Stand-in for DevExpress.XtraEditors.Controls.EditorButtonCollection (DevExpress is not served): the buttons of a button editor.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : List<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) => base.AddRange(buttons);
    }
}
