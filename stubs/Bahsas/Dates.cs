// Stand-in for Bahsas.Dates (an outside Hijri date converter, not served): checks a Hijri date text and converts between Hijri and
// Gregorian date texts in a given format, through System.Globalization.HijriCalendar.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Bahsas
{
    public class Dates
    {
        private static readonly HijriCalendar calendarioHijri = new HijriCalendar();

        private static readonly string[] formatos = { "dd/MM/yyyy", "d/M/yyyy", "yyyy/MM/dd", "yyyy-MM-dd", "dd-MM-yyyy" };

        // The day (d), month (M) and year (y) fields of a format.
        private static readonly Regex campos = new Regex("d+|M+|y+");

        /// <summary>True when the text is a valid Hijri date.</summary>
        public bool IsHijri(string fecha)
        {
            DateTime d;
            return LeerHijri(fecha, out d);
        }

        /// <summary>The Gregorian date (in formato) of a Hijri date text; empty when it is not one.</summary>
        public string HijriToGreg(string fecha, string formato)
        {
            DateTime d;
            if (!LeerHijri(fecha, out d)) return string.Empty;
            return d.ToString(formato, CultureInfo.InvariantCulture);
        }

        /// <summary>The Hijri date (in formato) of a Gregorian date text; empty when it is not one.</summary>
        public string GregToHijri(string fecha, string formato)
        {
            DateTime d;
            if (!DateTime.TryParse(fecha, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                && !DateTime.TryParseExact(fecha, formatos, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return string.Empty;
            return campos.Replace(formato, m => (m.Value[0] == 'd' ? calendarioHijri.GetDayOfMonth(d)
                : m.Value[0] == 'M' ? calendarioHijri.GetMonth(d) : calendarioHijri.GetYear(d)).ToString(new string('0', m.Length)));
        }

        // The Gregorian date of a Hijri date text that one of the formats reads; false when none does or the date is not one.
        private static bool LeerHijri(string fecha, out DateTime d)
        {
            d = DateTime.MinValue;
            foreach (string f in formatos)
            {
                Match m = Regex.Match(fecha ?? string.Empty,
                    "^" + campos.Replace(f, c => "(?<" + c.Value[0] + ">\\d{" + (c.Length == 1 ? "1,2" : c.Length.ToString()) + "})") + "$");
                if (!m.Success) continue;
                try
                {
                    d = calendarioHijri.ToDateTime(int.Parse(m.Groups["y"].Value), int.Parse(m.Groups["M"].Value), int.Parse(m.Groups["d"].Value), 0, 0, 0, 0);
                    return true;
                }
                catch (ArgumentOutOfRangeException) { }
            }
            return false;
        }

        /// <summary>Today's Gregorian date in formato.</summary>
        public string GDateNow(string formato)
        {
            return DateTime.Now.ToString(formato, CultureInfo.InvariantCulture);
        }
    }
}
