// Stand-in for DevExpress.XtraEditors.BaseEdit (DevExpress is not served): an editor control that holds an EditValue, shows its text and
// raises EditValueChanging/EditValueChanged; its settings are in Properties.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        private RepositoryItem propiedades;
        private object editValue;
        private bool cambiando;

        public BaseEdit() { }

        /// <summary>The settings of this editor (subclasses return their own repository item type).</summary>
        public RepositoryItem Properties
        {
            get
            {
                if (propiedades == null) { propiedades = CrearPropiedades(); propiedades.OwnerEdit = this; }
                return propiedades;
            }
        }

        protected virtual RepositoryItem CrearPropiedades() => new RepositoryItem();

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public object OldEditValue { get; private set; }
        public bool IsModified { get; set; }
        public string ErrorText { get; set; } = "";
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public object MenuManager { get; set; }
        /// <summary>An editor's font is its own (its appearance), not its parent's: the default font until one is set.</summary>
        private System.Drawing.Font fuente;
        public override System.Drawing.Font Font { get => fuente ?? DefaultFont; set { fuente = value; base.Font = value; } }

        /// <summary>The value; setting it asks EditValueChanging (which may cancel), shows the text and raises EditValueChanged.</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value) || cambiando) return;
                var e = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, e);
                if (e.Cancel || Properties.LanzarCambiando(this, editValue, value)) { MostrarValor(); return; }
                cambiando = true;
                try
                {
                    OldEditValue = editValue;
                    editValue = e.NewValue;
                    IsModified = true;
                    MostrarValor();
                }
                finally { cambiando = false; }
                OnEditValueChanged();
            }
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.LanzarCambiado(this);
        }

        /// <summary>Raises TextChanged when the shown text differs from the last raised, so a handler that sets the same text again ends there
        /// (editors whose inner control shows the text call it once a new value is shown: typed, bound or set).</summary>
        private string textoAvisado = "";
        protected void AvisarTexto()
        {
            if (Text == textoAvisado) return;
            textoAvisado = Text;
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Shows the value in the editor's inner control.</summary>
        protected virtual void MostrarValor() => base.Text = Properties.GetDisplayText(editValue);

        /// <summary>Sets the value from the inner control without echoing it back; false when the change was refused and the old text shown again.</summary>
        protected bool ValorDesdeControl(object valor)
        {
            if (cambiando) return true;
            cambiando = true;
            object anterior = editValue;
            try
            {
                var e = new ChangingEventArgs(anterior, valor);
                EditValueChanging?.Invoke(this, e);
                if (e.Cancel || Properties.LanzarCambiando(this, anterior, valor)) { cambiando = false; MostrarValor(); return false; }
                OldEditValue = anterior;
                editValue = valor;
                IsModified = true;
            }
            finally { cambiando = false; }
            OnEditValueChanged();
            return true;
        }

        public virtual bool DoValidate() { return true; }
        public virtual void SelectAll() { }
        public virtual void Reset() => EditValue = null;
    }
}
