// Stand-in for Bahsas.Dates (an outside Hijri date converter, not served): checks a Hijri date text and converts between Hijri and
// Gregorian date texts in a given format, through System.Globalization.HijriCalendar.
using System;
using System.Globalization;

namespace Bahsas
{
    public class Dates
    {
        private static readonly CultureInfo culturaHijri = CrearCulturaHijri();

        private static CultureInfo CrearCulturaHijri()
        {
            CultureInfo c = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            c.DateTimeFormat.Calendar = new HijriCalendar();
            return c;
        }

        private static readonly string[] formatos = { "dd/MM/yyyy", "d/M/yyyy", "yyyy/MM/dd", "yyyy-MM-dd", "dd-MM-yyyy" };

        /// <summary>True when the text is a valid Hijri date.</summary>
        public bool IsHijri(string fecha)
        {
            DateTime d;
            return DateTime.TryParseExact(fecha, formatos, culturaHijri, DateTimeStyles.None, out d);
        }

        /// <summary>The Gregorian date (in formato) of a Hijri date text; empty when it is not one.</summary>
        public string HijriToGreg(string fecha, string formato)
        {
            DateTime d;
            if (!DateTime.TryParseExact(fecha, formatos, culturaHijri, DateTimeStyles.None, out d)) return string.Empty;
            return d.ToString(formato, CultureInfo.InvariantCulture);
        }

        /// <summary>The Hijri date (in formato) of a Gregorian date text; empty when it is not one.</summary>
        public string GregToHijri(string fecha, string formato)
        {
            DateTime d;
            if (!DateTime.TryParse(fecha, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                && !DateTime.TryParseExact(fecha, formatos, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return string.Empty;
            return d.ToString(formato, culturaHijri);
        }

        /// <summary>Today's Gregorian date in formato.</summary>
        public string GDateNow(string formato)
        {
            return DateTime.Now.ToString(formato, CultureInfo.InvariantCulture);
        }
    }
}
