// Stand-in for DevExpress.XtraEditors.Controls.EditorButtonCollection (DevExpress is not served): the buttons of a button editor.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : List<EditorButton>
    {
        /// <summary>Adds the buttons; the default button a new editor starts with gives way to them.</summary>
        public void AddRange(EditorButton[] buttons)
        {
            if (predeterminado != null && Count == 1 && this[0] == predeterminado) Clear();
            predeterminado = null;
            base.AddRange(buttons);
        }

        private EditorButton predeterminado;

        /// <summary>The one button (Ellipsis) a new button editor has until others are set.</summary>
        internal void AnadirPredeterminado()
        {
            if (Count > 0) return;
            predeterminado = new EditorButton(ButtonPredefines.Ellipsis);
            Add(predeterminado);
        }
    }
}
