// Stand-in for DevExpress.XtraGrid.Views.Layout.LayoutView (DevExpress is not served): a view that shows rows as cards built from a template (a
// carousel here); the grid shows its cards as rows of its table, one at a time focused, moved with MoveNext/MovePrev.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView : ColumnView
    {
        public LayoutViewAppearances Appearance { get; } = new LayoutViewAppearances();
        public LayoutViewOptions OptionsBehavior { get; } = new LayoutViewOptions();
        public LayoutViewOptions OptionsCustomization { get; } = new LayoutViewOptions();
        public LayoutViewOptions OptionsFilter { get; } = new LayoutViewOptions();
        public LayoutViewOptions OptionsHeaderPanel { get; } = new LayoutViewOptions();
        public LayoutViewOptions OptionsCarouselMode { get; } = new LayoutViewOptions();
        public LayoutViewOptions OptionsView { get; } = new LayoutViewOptions();
        public LayoutOpcionesTexto OptionsItemText { get; } = new LayoutOpcionesTexto();
        public List<BaseLayoutItem> HiddenItems { get; } = new List<BaseLayoutItem>();
        public LayoutViewCard TemplateCard { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public string CardCaptionFormat { get; set; } = "";
        public int CardHorzInterval { get; set; }
        public Size CardMinSize { get; set; }
        internal override bool OpcionEditable => OptionsBehavior.Editable;

        /// <summary>Raised when the card shown changes (one card at a time: the focused row's).</summary>
        public event DevExpress.XtraGrid.Views.Layout.Events.LayoutViewVisibleRecordIndexChangedEventHandler VisibleRecordIndexChanged;

        public LayoutView()
        {
            FocusedRowChanged += (s, e) => VisibleRecordIndexChanged?.Invoke(this, new DevExpress.XtraGrid.Views.Layout.Events.LayoutViewVisibleRecordIndexChangedEventArgs(e.PrevFocusedRowHandle, e.FocusedRowHandle));
        }
        public DevExpress.XtraGrid.Views.Grid.GridOptionsPrint OptionsPrint { get; } = new DevExpress.XtraGrid.Views.Grid.GridOptionsPrint();
        public bool ActiveFilterEnabled { get; set; } = true;
        /// <summary>The record shown in front (the focused row).</summary>
        public int VisibleRecordIndex { get => FocusedRowHandle; set => FocusedRowHandle = value; }
    }
}
