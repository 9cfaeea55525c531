// Stand-in for DevExpress.XtraBars.Ribbon.RibbonControl (DevExpress is not served): the ribbon, drawn as a strip of page tabs over a WinForms ToolStrip
// (wrapping onto more rows) with the selected page's groups (caption, then its items); a button runs its item (a drop-down one lists its menu),
// an editor item shows a combo box of its repository item's values, a text box or a toggle bound to its EditValue.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly ToolStrip barra = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
        private readonly ToolStrip pestanias = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private RibbonPage seleccionada;
        private int bloqueo;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 100;
            Controls.Add(barra);
            Controls.Add(pestanias);
            Toolbar = new RibbonQuickAccessToolbar(this);
            Pages.Cambio += (s, e) => Dibujar();
        }

        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RibbonQuickAccessToolbar Toolbar { get; }
        public RibbonStatusBar StatusBar { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        public string ApplicationCaption { get; set; }
        public string ApplicationDocumentCaption
        {
            get => documento;
            set { documento = value; Form f = FindForm(); if (f != null) f.Text = string.IsNullOrEmpty(value) ? ApplicationCaption : value + " - " + ApplicationCaption; }
        }
        private string documento;
        public string ApplicationButtonText { get; set; }
        public Image ApplicationIcon { get; set; }
        public int ApplicationButtonAnimationLength { get; set; }
        public int GalleryAnimationLength { get; set; }
        public int GroupAnimationLength { get; set; }
        public int ItemAnimationLength { get; set; }
        public int PageAnimationLength { get; set; }
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public bool Minimized { get => !barra.Visible; set => barra.Visible = !value; }

        public event RibbonPageChangingEventHandler SelectedPageChanging;
        public event EventHandler SelectedPageChanged;

        public RibbonPage SelectedPage
        {
            get => seleccionada;
            set
            {
                if (seleccionada == value) return;
                var e = new RibbonPageChangingEventArgs(value);
                SelectedPageChanging?.Invoke(this, e);
                if (e.Cancel) return;
                seleccionada = value;
                Dibujar();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); Height = barra.Bottom; }

        public void BeginInit() => bloqueo++;
        public void EndInit() { bloqueo--; Dibujar(); }

        /// <summary>Rebuilds the strip from the selected page's visible groups and items.</summary>
        private void Dibujar()
        {
            if (bloqueo > 0) return;
            barra.Items.Clear();
            pestanias.Items.Clear();
            RibbonPage pagina = seleccionada ?? Pages.FirstOrDefault(p => p.Visible);
            foreach (RibbonPage p in Pages.Where(p => p.Visible))
                pestanias.Items.Add(new ToolStripButton(p.Text, null, (s, e) => SelectedPage = p) { Checked = p == pagina });
            pestanias.Visible = pestanias.Items.Count > 1;
            if (pagina == null) return;
            foreach (RibbonPageGroup g in pagina.Groups.Where(g => g.Visible))
            {
                if (barra.Items.Count > 0) barra.Items.Add(new ToolStripSeparator());
                barra.Items.Add(new ToolStripLabel(g.Text) { ForeColor = SystemColors.GrayText });
                foreach (BarItemLink l in g.ItemLinks) Anadir(l.Item);
            }
        }

        private bool redibujoPendiente, escribiendo;

        /// <summary>Redraws once the current event is over (an item may change while its own tool is handling an event).</summary>
        private void RedibujarLuego()
        {
            if (!IsHandleCreated) { Dibujar(); return; }
            if (redibujoPendiente || escribiendo) return;
            redibujoPendiente = true;
            BeginInvoke((Action)(() => { redibujoPendiente = false; Dibujar(); }));
        }

        private readonly System.Collections.Generic.HashSet<BarItem> vigilados = new System.Collections.Generic.HashSet<BarItem>();

        /// <summary>Adds the item's tool; sinTexto: an item of a button group, shown by its picture alone.</summary>
        private void Anadir(BarItem item, bool sinTexto = false)
        {
            // A change of caption, state or visibility of an item shown redraws the strip.
            if (vigilados.Add(item)) item.Cambio += (s, e) => RedibujarLuego();
            if (item.Visibility == BarItemVisibility.Never) return;
            if (item is BarEditItem le && !(le.Edit is RepositoryItemCheckEdit) && !string.IsNullOrEmpty(item.Caption)) barra.Items.Add(new ToolStripLabel(item.Caption));
            if (item is BarButtonGroup grupo) { foreach (BarItemLink l in grupo.ItemLinks) Anadir(l.Item, true); return; }
            if (item is BarEditItem edit && edit.Edit is RepositoryItemComboBox combo)
            {
                // a combo whose text editor is on (TextEditStyle Standard) takes a typed value too
                bool tecleable = combo.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                var cb = new ToolStripComboBox { ToolTipText = edit.Caption, DropDownStyle = tecleable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
                cb.ComboBox.FormattingEnabled = true;
                cb.ComboBox.Format += (s, e) => e.Value = combo.GetDisplayText(e.ListItem);
                // The items are read again on each opening: the program fills the list after the ribbon is built.
                cb.DropDown += (s, e) => { cb.Items.Clear(); cb.Items.AddRange(combo.Items.ToArray()); cb.SelectedItem = edit.EditValue; };
                cb.Items.AddRange(combo.Items.ToArray());
                cb.SelectedItem = edit.EditValue;
                cb.SelectedIndexChanged += (s, e) => { if (cb.SelectedItem != null) edit.EditValue = cb.SelectedItem; };
                if (tecleable)
                {
                    if (cb.SelectedIndex < 0) cb.Text = Convert.ToString(edit.EditValue);
                    cb.TextChanged += (s, e) => { if (cb.SelectedIndex < 0) { escribiendo = true; edit.EditValue = cb.Text; escribiendo = false; } };
                }
                barra.Items.Add(cb);
                return;
            }
            if (item is BarEditItem texto && texto.Edit is RepositoryItemTextEdit)
            {
                var tb = new ToolStripTextBox { AutoSize = false, Width = texto.Width > 0 ? texto.Width : 40, Text = Convert.ToString(texto.EditValue), Enabled = item.Enabled };
                // Typed values are kept without redrawing the strip (which would take the text box away while typing).
                tb.TextChanged += (s, e) => { escribiendo = true; texto.EditValue = tb.Text; escribiendo = false; };
                barra.Items.Add(tb);
                return;
            }
            ToolStripItem b;
            if (item is BarButtonItem boton && boton.DropDownControl is PopupMenu menu)
            {
                foreach (BarItemLink l in menu.ItemLinks) if (vigilados.Add(l.Item)) l.Item.Cambio += (s, e) => RedibujarLuego();
                var sb = new ToolStripSplitButton(item.Caption, item.Glyph ?? item.LargeGlyph) { DropDown = menu.CrearMenu() };
                sb.ButtonClick += (s, e) => item.PerformClick();
                b = sb;
            }
            else b = new ToolStripButton(item.Caption, item.Glyph ?? item.LargeGlyph, (s, e) => item.PerformClick())
            {
                Checked = item is BarCheckItem c && c.Checked || item is BarEditItem v && v.Edit is RepositoryItemCheckEdit && Equals(v.EditValue, true)
            };
            b.Enabled = item.Enabled;
            b.DisplayStyle = (sinTexto || (item.RibbonStyle & (RibbonItemStyles.Large | RibbonItemStyles.SmallWithText)) == 0) && item.Glyph != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            barra.Items.Add(b);
        }

        /// <summary>Runs the item whose shortcut is the key combination; true when one ran.</summary>
        internal bool EjecutarAtajo(Keys teclas)
        {
            BarItem item = Items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == teclas && i.Enabled && i.Visibility != BarItemVisibility.Never);
            item?.PerformClick();
            return item != null;
        }
            public RibbonBarManager Manager { get; } = new RibbonBarManager();
}
}
