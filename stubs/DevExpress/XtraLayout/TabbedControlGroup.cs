// Stand-in for DevExpress.XtraLayout.TabbedControlGroup (DevExpress is not served): layout groups shown as tab pages; one is selected.
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class TabbedControlGroup : BaseLayoutItem, ISupportInitialize
    {
        public TabbedGroupPages TabPages { get; } = new TabbedGroupPages();
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();

        public LayoutControlGroup SelectedTabPage
        {
            get => SelectedTabPageIndex >= 0 && SelectedTabPageIndex < TabPages.Count ? TabPages[SelectedTabPageIndex] as LayoutControlGroup : null;
            set => SelectedTabPageIndex = TabPages.IndexOf(value);
        }

        public int SelectedTabPageIndex { get; set; } = -1;

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TabbedGroupPages : List<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items) => base.AddRange(items);
    }
}
