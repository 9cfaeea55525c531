// Stand-in for DevExpress.XtraEditors.GridLookUpEdit (DevExpress is not served): a drop-down list of the rows of Properties.DataSource shown by
// their DisplayMember, after the pictures of the view's picture columns; the EditValue is the chosen row's ValueMember.
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class GridLookUpEdit : BaseEdit
    {
        protected readonly ComboBox lista = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private bool mostrando;

        public GridLookUpEdit()
        {
            Controls.Add(lista);
            Height = lista.PreferredHeight;
            lista.DropDown += (s, e) => Recargar();
            lista.DrawMode = DrawMode.OwnerDrawFixed;
            lista.DrawItem += (s, e) => Properties.PintarFila(e, filas, lista.Items);
            lista.SelectedIndexChanged += (s, e) =>
            {
                if (mostrando || lista.SelectedIndex < 0) return;
                ValorDesdeControl(RepositoryItemLookUpEdit.Campo(filas[lista.SelectedIndex], Properties.ValueMember));
            };
        }

        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemGridLookUpEdit();

        private IList filas = new ArrayList();

        private void Recargar()
        {
            mostrando = true;
            try
            {
                filas = Properties.Filas();
                lista.Items.Clear();
                int elegido = -1;
                for (int i = 0; i < filas.Count; i++)
                {
                    lista.Items.Add(Convert.ToString(RepositoryItemLookUpEdit.Campo(filas[i], Properties.DisplayMember)));
                    if (EditValue != null && Convert.ToString(RepositoryItemLookUpEdit.Campo(filas[i], Properties.ValueMember)) == Convert.ToString(EditValue)) elegido = i;
                }
                lista.SelectedIndex = elegido;
            }
            finally { mostrando = false; }
        }

        /// <summary>The data source row of the current value.</summary>
        public object GetSelectedDataRow() => Properties.GetDataSourceRowByKeyValue(EditValue);

        protected override void MostrarValor() => Recargar();

        public override string Text { get => lista.Text; set => EditValue = Properties.ValorDeTexto(value); }
    }
}
