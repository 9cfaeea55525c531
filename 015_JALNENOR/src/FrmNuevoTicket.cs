/*
 * Asks for the scale series and the measuring unit of a new ticket. Tickets exist for the L and
 * 500 series only. Balanza holds the chosen series and Unidad the chosen unit (null when none was
 * chosen, so the current unit stays).
 */
using System.Windows.Forms;
using LN.Designs;

namespace JALNENOR
{
    public partial class FrmNuevoTicket : DevExpress.XtraEditors.XtraForm
    {
        private readonly ComboBox cboBalanza = new ComboBox { Left = 12, Top = 30, Width = 296, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cboUnidad = new ComboBox { Left = 12, Top = 80, Width = 296, DropDownStyle = ComboBoxStyle.DropDownList };

        public FrmNuevoTicket()
        {
            Text = Traducciones.MensajesDLD.NuevoTicket;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(320, 150);
            Controls.Add(new Label { Left = 12, Top = 10, Width = 296, Text = Traducciones.MensajesDLD.SeleccioneModelo });
            Controls.Add(cboBalanza);
            Controls.Add(new Label { Left = 12, Top = 60, Width = 296, Text = Traducciones.MensajesDLD.SeleccioneUnidad });
            Controls.Add(cboUnidad);
            cboBalanza.Items.AddRange(new object[] { Traducciones.MensajesDLD.SerieL, Traducciones.MensajesDLD.Serie500 });
            cboUnidad.Items.AddRange(new object[] { Traducciones.MensajesDLD.Milimetros, Traducciones.MensajesDLD.Pixeles });
            cboBalanza.SelectedIndex = 0;
            var aceptar = new Button { Left = 152, Top = 116, Text = "OK", DialogResult = DialogResult.OK };
            var cancelar = new Button { Left = 233, Top = 116, Text = "Cancel", DialogResult = DialogResult.Cancel };
            Controls.Add(aceptar);
            Controls.Add(cancelar);
            AcceptButton = aceptar;
            CancelButton = cancelar;
        }

        /// <summary>The series chosen: L (index 0) or 500 (index 1).</summary>
        public Balanza.MODELO Balanza
        {
            get => cboBalanza.SelectedIndex == 1 ? LN.Designs.Balanza.MODELO.SERIE_500 : LN.Designs.Balanza.MODELO.SERIE_L;
            set => cboBalanza.SelectedIndex = value == LN.Designs.Balanza.MODELO.SERIE_500 ? 1 : 0;
        }

        /// <summary>The unit chosen (millimetres or dots), null when none was chosen.</summary>
        public Design.UNIDAD_MEDIDA? Unidad
        {
            get => cboUnidad.SelectedIndex < 0 ? (Design.UNIDAD_MEDIDA?)null : cboUnidad.SelectedIndex == 0 ? Design.UNIDAD_MEDIDA.MM : Design.UNIDAD_MEDIDA.DOTS;
            set => cboUnidad.SelectedIndex = value == null ? -1 : value == Design.UNIDAD_MEDIDA.MM ? 0 : 1;
        }
    }
}
