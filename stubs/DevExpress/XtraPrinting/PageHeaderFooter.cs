// Stand-in for DevExpress.XtraPrinting.PageHeaderFooter (DevExpress is not served): the header and footer of printed pages.
namespace DevExpress.XtraPrinting
{
    public class PageHeaderFooter
    {
        public PageHeaderFooter() { }
        public PageHeaderFooter(PageHeaderArea header, PageFooterArea footer) { Header = header ?? new PageHeaderArea(); Footer = footer ?? new PageFooterArea(); }
        public PageHeaderArea Header { get; } = new PageHeaderArea();
        public PageFooterArea Footer { get; } = new PageFooterArea();
    }
}
