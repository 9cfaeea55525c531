// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit (DevExpress is not served): settings of a numeric editor (limits, step).
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        public DevExpress.Utils.DefaultBoolean AllowNullInput { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
            /// <summary>Raised when the user changes the value in the editor, before it is committed.</summary>
        public event System.EventHandler Modified;
        public void LanzarModificado(object sender) => Modified?.Invoke(sender, System.EventArgs.Empty);
}
}
