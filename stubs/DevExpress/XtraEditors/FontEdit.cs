// Stand-in for DevExpress.XtraEditors.FontEdit (DevExpress is not served): a combo box of the installed font families; the chosen name is the EditValue.
using System.Drawing;
using System.Drawing.Text;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class FontEdit : ComboBoxEdit
    {
        public FontEdit()
        {
            using (InstalledFontCollection fuentes = new InstalledFontCollection())
                foreach (FontFamily f in fuentes.Families) Properties.Items.Add(f.Name);
        }

        public new RepositoryItemFontEdit Properties => (RepositoryItemFontEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemFontEdit();
    }
}
