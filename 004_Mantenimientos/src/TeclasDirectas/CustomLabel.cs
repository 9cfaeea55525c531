/*
 * A text placed on the keyboard image of FrmEditorTeclado: a label that can be selected (a dashed
 * frame is drawn round it, and SelectionChange tells the editor, which then shows the label's font
 * and colour) and copied for the undo history.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Mantenimientos.TeclasDirectas
{
    public class CustomLabel : Label
    {
        public delegate void SelectionChangeEventHandler(object sender, EventArgs e);

        /// <summary>Se lanza cuando la etiqueta pasa a estar seleccionada o deja de estarlo.</summary>
        public event SelectionChangeEventHandler SelectionChange;

        private bool seleccionado;

        public bool Seleccionado
        {
            get { return seleccionado; }
            set
            {
                if (seleccionado == value)
                    return;
                seleccionado = value;
                Invalidate();
                if (SelectionChange != null)
                    SelectionChange(this, EventArgs.Empty);
            }
        }

        /// <summary>Copia de la etiqueta (texto, aspecto, posición y tamaño), sin marco ni eventos.</summary>
        public CustomLabel Copy()
        {
            return new CustomLabel
            {
                Text = Text,
                Font = Font,
                ForeColor = ForeColor,
                BackColor = BackColor,
                AutoSize = AutoSize,
                TextAlign = TextAlign,
                MinimumSize = MinimumSize,
                MaximumSize = MaximumSize,
                Location = Location,
                Size = Size,
                Cursor = Cursor
            };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (seleccionado)
                using (Pen pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
