/*
 * Converts date text and DateTime values between the Persian and Gregorian calendars using the
 * .NET PersianCalendar. Text is parsed by finding the runs of y, M and d in a format string and
 * reading the same positions from the date text. The two IsValid methods attempt the matching
 * conversion and report whether it threw.
 */
using System;
using System.Globalization;

namespace CommonClasses
{
    public static class PersianDateTime
    {
        /// <summary>
        /// Public and shared by all callers; ConvertToGregorian passes it to the DateTime
        /// constructor so the numbers are read as Persian.
        /// </summary>
        public static PersianCalendar persianConver = new PersianCalendar();
        /// <summary>
        /// Devuelve la fecha a partir de un string con el formato indicado
        /// </summary>
        /// <param name="fecha"></param>
        /// <param name="formato"></param>
        public static DateTime ConvertToDateTime(string fecha, string formato)
        {
            int anio, mes, dia;
            
            try
            {
                // Each part is read from the span where its letter appears in the format; with
                // "dd/MM/yyyy" and "05/11/2023", the spans 6-9, 3-4 and 0-1 give 2023, 11 and 5.
                anio = Convert.ToInt16(fecha.Substring(formato.IndexOf('y'), formato.LastIndexOf('y') - formato.IndexOf('y') + 1));
                mes = Convert.ToInt16(fecha.Substring(formato.IndexOf('M'), formato.LastIndexOf('M') - formato.IndexOf('M') + 1));
                dia = Convert.ToInt16(fecha.Substring(formato.IndexOf('d'), formato.LastIndexOf('d') - formato.IndexOf('d') + 1));
            }
            catch
            {
                throw new Exception("Format not valid");
            }

            // This line sits outside the try, so a well-formed but impossible date such as
            // "31/02/2023" throws the DateTime range error instead of "Format not valid".
            DateTime fechaGregoriana = new DateTime(anio, mes, dia);

            return fechaGregoriana;
        }

        /// <summary>
        /// Obtiene la Fecha Gregoriana a partir de una Fecha en Formato Persa
        /// </summary>
        /// <param name="fechaPersa">Fecha en Formato Persa (yyyy/MM/dd)</param>
        public static DateTime ConvertToGregorian(string fechaPersa)
        {
            // formato del texto de la fecha persa
            string fmtGregoriano = "yyyy/MM/dd";

            int anioPersa, mesPersa, diaPersa;
            try
            {
                // Reads fixed positions 0-3, 5-6 and 8-9, so "1402/07/15" yields year 1402, month
                // 7 and day 15.
                anioPersa  = Convert.ToInt16(fechaPersa.Substring(fmtGregoriano.IndexOf('y'), fmtGregoriano.LastIndexOf('y') - fmtGregoriano.IndexOf('y') + 1));
                mesPersa   = Convert.ToInt16(fechaPersa.Substring(fmtGregoriano.IndexOf('M'), fmtGregoriano.LastIndexOf('M') - fmtGregoriano.IndexOf('M') + 1));
                diaPersa   = Convert.ToInt16(fechaPersa.Substring(fmtGregoriano.IndexOf('d'), fmtGregoriano.LastIndexOf('d') - fmtGregoriano.IndexOf('d') + 1));
            }
            catch
            {
                throw new Exception("Format not valid");
            }

            try
            {
                // Reads the three numbers as a Persian date and yields the matching Gregorian
                // DateTime; an impossible Persian date, such as month 13, is reported as "Date not
                // valid".
                DateTime fechaResultado = new DateTime(anioPersa, mesPersa, diaPersa, persianConver);
                
                return fechaResultado;
            }
            catch
            {
                throw new Exception("Date not valid");
            }
        }

        /// <summary>
        /// Dice si una fecha es Válida como grogoriana
        /// </summary>
        /// <param name="fechaGrogriana"></param>
        /// <param name="formato"></param>
        public static bool IsValidGregorianDateTime(string fechaGrogriana, string formato)
        {
            bool esValida = true;
            try
            {
                // Any exception, whether from the format or from the range, makes the result
                // false.
                ConvertToDateTime(fechaGrogriana, formato);
            }
            catch
            {
                esValida = false;
            }
            return esValida;

        }
        /// <summary>
        /// Dice si una fecha es Válida como persa
        /// </summary>
        /// <param name="fechaPersa"></param>
        public static bool IsValidPersianDateTime(string fechaPersa)
        {
            bool esValida = true;
            try
            {
                ConvertToGregorian(fechaPersa);
            }
            catch
            {
                esValida = false;
            }
            return esValida;

        }

        /// <summary>
        /// Reads the Persian year, month, day and time of the given instant and stores them in
        /// plain DateTime fields. The result's Year, Month and Day therefore show the Persian
        /// values, while the object itself still uses the Gregorian calendar.
        /// </summary>
        public static DateTime ConvertToFarsi(DateTime dtGregoriana)
        {
            PersianCalendar pc = new PersianCalendar();
            int year = pc.GetYear(dtGregoriana);
            int month = pc.GetMonth(dtGregoriana);
            int day = pc.GetDayOfMonth(dtGregoriana);
            int hh = pc.GetHour(dtGregoriana);
            int mm = pc.GetMinute(dtGregoriana);
            int ss = pc.GetSecond(dtGregoriana);
            return new DateTime(year, month, day, hh, mm, ss);
        }
    }
}
