// Stand-in for DevExpress.XtraEditors.ViewInfo.SplitContainerViewInfo (DevExpress is not served): layout information of a SplitContainerControl;
// GetSplitterSize gives the splitter's thickness.
namespace DevExpress.XtraEditors.ViewInfo
{
    public class SplitContainerViewInfo
    {
        public SplitContainerViewInfo(SplitContainerControl container) { Owner = container; }

        public SplitContainerControl Owner { get; }

        protected virtual int GetSplitterSize() => 4;

        internal int TamanioSeparador => GetSplitterSize();
    }
}
