// Stand-in for DevExpress.Data.Filtering.CriteriaOperator (DevExpress is not served): a filter criterion, kept as its filter string.
namespace DevExpress.Data.Filtering
{
    public class CriteriaOperator
    {
        private readonly string texto;
        public CriteriaOperator(string texto) { this.texto = texto ?? ""; }
        public static CriteriaOperator Parse(string texto) => new CriteriaOperator(texto);
        public string LegacyToString() => texto;
        public override string ToString() => texto;
    }
}
