// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemFontEdit (DevExpress is not served): settings of a font-name editor.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public bool ShowOnlyRegularFonts { get; set; }
    }
}
