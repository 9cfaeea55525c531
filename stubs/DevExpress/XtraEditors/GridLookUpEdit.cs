// Stand-in for DevExpress.XtraEditors.GridLookUpEdit (DevExpress is not served): a drop-down list of the rows of Properties.DataSource shown by
// their DisplayMember, after the pictures of the view's picture columns; the EditValue is the chosen row's ValueMember.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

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
            lista.DrawItem += PintarFila;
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

        /// <summary>A row of the list: the pictures of the view's picture columns, each fitted to the row's height and twice as wide, then its text.</summary>
        private void PintarFila(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= filas.Count) return;
            var r = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Height * 2, e.Bounds.Height);
            foreach (GridColumn c in Properties.View.VisibleColumns)
            {
                Image imagen = c.ColumnEdit is RepositoryItemPictureEdit ? RepositoryItemPictureEdit.Imagen(RepositoryItemLookUpEdit.Campo(filas[e.Index], c.FieldName)) : null;
                if (imagen == null) continue;
                float k = Math.Min((float)r.Width / imagen.Width, (float)r.Height / imagen.Height);
                e.Graphics.DrawImage(imagen, r.X, r.Y, imagen.Width * k, imagen.Height * k);
                r.X += r.Width;
            }
            TextRenderer.DrawText(e.Graphics, Convert.ToString(lista.Items[e.Index]), e.Font, new Point(r.X, e.Bounds.Y), e.ForeColor);
        }

        /// <summary>The data source row of the current value.</summary>
        public object GetSelectedDataRow() => Properties.GetDataSourceRowByKeyValue(EditValue);

        protected override void MostrarValor() => Recargar();

        public override string Text { get => lista.Text; set => EditValue = Properties.ValorDeTexto(value); }
    }
}
