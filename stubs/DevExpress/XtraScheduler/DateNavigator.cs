// Stand-in for DevExpress.XtraScheduler.DateNavigator (DevExpress is not served): a month calendar over the WinForms MonthCalendar; picking a
// day sets DateTime and raises EditDateModified.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Calendar;

namespace DevExpress.XtraScheduler
{
    public class DateNavigator : MonthCalendar, ISupportInitialize
    {
        public DateNavigator()
        {
            MaxSelectionCount = 1;
            DateSelected += (s, e) => { DateTime = e.Start; EditDateModified?.Invoke(this, EventArgs.Empty); };
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public object HotDate { get; set; }
        public bool Multiselect { get => MaxSelectionCount > 1; set => MaxSelectionCount = value ? 42 : 1; }
        public Padding CellPadding { get; set; }

        public event EventHandler EditDateModified;

        public DateTime DateTime
        {
            get => SelectionStart;
            set => SetDate(value < MinDate ? MinDate : value > MaxDate ? MaxDate : value);
        }

        public void BeginInit() { }
        public void EndInit() { }

        public Size CalcBestSize() => SingleMonthSize;

        public CalendarHitInfo GetHitInfo(MouseEventArgs e)
        {
            HitTestInfo h = HitTest(e.X, e.Y);
            return new CalendarHitInfo { InfoType = h.HitArea == HitArea.Date ? CalendarHitInfoType.Day : CalendarHitInfoType.Unknown, HitDate = h.Time };
        }
    }
}
