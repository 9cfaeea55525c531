// Stand-in for DevExpress.XtraEditors.Mask.MaskProperties (DevExpress is not served): the input mask of a text editor; a numeric or date mask also formats the shown text.
using System;

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public MaskType MaskType { get; set; } = MaskType.None;
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool BeepOnError { get; set; }

        /// <summary>The text of a value under a numeric or date mask used as display format; null otherwise.</summary>
        internal string Formatear(object valor)
        {
            if (!UseMaskAsDisplayFormat || string.IsNullOrEmpty(EditMask) || valor == null || valor is DBNull) return null;
            if (MaskType == MaskType.Numeric && decimal.TryParse(Convert.ToString(valor), out decimal d)) return d.ToString(EditMask);
            if ((MaskType == MaskType.DateTime || MaskType == MaskType.DateTimeAdvancingCaret) && valor is DateTime f) return f.ToString(EditMask);
            return valor is string s ? TextoFecha(s) : null;
        }

        /// <summary>Under a date-time mask, the start of a text that is a whole value in the mask's format ("14:30" of "14:30:00" under HH:mm);
        /// null when there is none.</summary>
        internal string TextoFecha(string texto)
        {
            if ((MaskType != MaskType.DateTime && MaskType != MaskType.DateTimeAdvancingCaret) || string.IsNullOrEmpty(EditMask)) return null;
            int largo = DateTime.Today.ToString(EditMask).Length;
            return texto.Length >= largo && DateTime.TryParseExact(texto.Substring(0, largo), EditMask, null, System.Globalization.DateTimeStyles.None, out _)
                ? texto.Substring(0, largo) : null;
        }
    }
}
