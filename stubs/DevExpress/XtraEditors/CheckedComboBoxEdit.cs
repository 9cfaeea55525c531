// Stand-in for DevExpress.XtraEditors.CheckedComboBoxEdit (DevExpress is not served): a text box whose drop-down is a list of check items
// (Properties.Items, or the rows of Properties.DataSource); the EditValue lists the checked values separated by Properties.SeparatorChar.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckedComboBoxEdit : BaseEdit
    {
        protected readonly TextBox caja = new TextBox { Dock = DockStyle.Fill, ReadOnly = true };
        private readonly Button boton = new Button { Dock = DockStyle.Right, Width = 18, Text = "▼" };

        public CheckedComboBoxEdit()
        {
            Controls.Add(caja);
            Controls.Add(boton);
            Height = caja.PreferredHeight;
            boton.Click += (s, e) => ShowPopup();
            caja.Click += (s, e) => ShowPopup();
        }

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemCheckedComboBoxEdit();

        public event CustomDisplayTextEventHandler CustomDisplayText
        {
            add => Properties.CustomDisplayText += value;
            remove => Properties.CustomDisplayText -= value;
        }

        /// <summary>Fills Properties.Items from the data source (ValueMember/DisplayMember) when it has one.</summary>
        private void CargarElementos()
        {
            if (Properties.DataSource == null) return;
            IList filas = Properties.DataSource is DataTable dt ? dt.DefaultView : Properties.DataSource is IListSource ls ? ls.GetList() : Properties.DataSource as IList;
            if (filas == null) return;
            Properties.Items.Clear();
            foreach (object fila in filas)
                Properties.Items.Add(RepositoryItemLookUpEdit.Campo(fila, Properties.ValueMember), Convert.ToString(RepositoryItemLookUpEdit.Campo(fila, Properties.DisplayMember)));
        }

        /// <summary>Marks the items whose values the EditValue lists.</summary>
        private void MarcarSegunValor()
        {
            var valores = Convert.ToString(EditValue ?? "").Split(Properties.SeparatorChar).Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            foreach (CheckedListBoxItem i in Properties.Items)
                i.CheckState = valores.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
        }

        public void RefreshEditValue()
        {
            EditValue = string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
        }

        public void SetEditValue(object valor) => EditValue = valor;

        public void CheckAll()
        {
            CargarElementos();
            foreach (CheckedListBoxItem i in Properties.Items) i.CheckState = CheckState.Checked;
            RefreshEditValue();
        }

        public void UnCheckAll()
        {
            foreach (CheckedListBoxItem i in Properties.Items) i.CheckState = CheckState.Unchecked;
            RefreshEditValue();
        }

        /// <summary>Shows the check list under the box; closing it sets the EditValue.</summary>
        public void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            CargarElementos();
            MarcarSegunValor();
            // The list has no Select All item in this stub, while DevExpress puts one at the top
            // unless Properties.SelectAllItemVisible is false.
            CheckedListBox lista = new CheckedListBox { CheckOnClick = true, Width = Math.Max(Width, 150), Height = Math.Min(300, 18 * (Properties.Items.Count + 1) + 4) };
            foreach (CheckedListBoxItem i in Properties.Items) lista.Items.Add(i, i.CheckState);
            ToolStripDropDown desplegable = new ToolStripDropDown { Padding = Padding.Empty };
            desplegable.Items.Add(new ToolStripControlHost(lista) { Padding = Padding.Empty, AutoSize = false, Size = lista.Size });
            // In this stub any close of the drop-down applies the checks, while the DevExpress
            // popup has OK and Cancel buttons, and Cancel leaves the value unchanged.
            desplegable.Closed += (s, e) =>
            {
                for (int n = 0; n < lista.Items.Count; n++) Properties.Items[n].CheckState = lista.GetItemCheckState(n);
                RefreshEditValue();
            };
            desplegable.Show(this, 0, Height);
        }

        protected override void MostrarValor() => caja.Text = Properties.GetDisplayText(EditValue) ?? "";

        public override string Text { get => caja.Text; set => EditValue = value; }
    }
}
