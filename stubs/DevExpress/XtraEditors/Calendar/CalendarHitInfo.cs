// Stand-in for DevExpress.XtraEditors.Calendar.CalendarHitInfo (DevExpress is not served): what lies at a point of a calendar.
using System;

namespace DevExpress.XtraEditors.Calendar
{
    public class CalendarHitInfo
    {
        public CalendarHitInfoType InfoType { get; internal set; } = CalendarHitInfoType.Unknown;
        public DateTime HitDate { get; internal set; }
    }

    public enum CalendarHitInfoType { Unknown, Day, Header, LeftArrow, RightArrow, Today }
}
