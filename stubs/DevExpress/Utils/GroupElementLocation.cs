// Stand-in for DevExpress.Utils.GroupElementLocation (DevExpress is not served): where a group's button stands beside its caption.
namespace DevExpress.Utils
{
    public enum GroupElementLocation { Default, BeforeText, AfterText }
}
