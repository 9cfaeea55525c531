// Stand-in for DevExpress.XtraBars.BarListItem (DevExpress is not served): a list of strings shown as sub-items; choosing one sets ItemIndex and raises ListItemClick.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class BarListItem : BarItem
    {
        public BarListItemStrings Strings { get; } = new BarListItemStrings();
        public bool ShowChecks { get; set; }
        public int ItemIndex { get => indice; set { indice = value; OnCambio(); } }
        private int indice = -1;
        public int DataIndex { get => ItemIndex; set => ItemIndex = value; }
        public event ListItemClickEventHandler ListItemClick;

        /// <summary>Chooses the string at the index, as a click on that sub-item does.</summary>
        public void ElegirIndice(int i)
        {
            ItemIndex = i;
            ListItemClick?.Invoke(this, new ListItemClickEventArgs(this, i));
        }
    }
}
