// Stand-in for DevExpress.Utils.FormatInfo (DevExpress is not served): the format type and string that turn a cell value into its text.
using System;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; } = FormatType.None;
        public string FormatString { get; set; } = "";

        /// <summary>Text of the value under this format (plain ToString when no format is set; "{0:n3}" is a composite format).</summary>
        public virtual string GetDisplayText(object valor)
        {
            if (valor == null || valor is DBNull) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && valor is IFormattable f)
                return FormatString.Contains("{0") ? string.Format(FormatString, valor) : f.ToString(FormatString, null);
            return Convert.ToString(valor);
        }
    }
}
