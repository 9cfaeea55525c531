/*
 * Extends CultureInfo with a display text that appends the culture code in parentheses to the
 * native name.
 */
using System.Globalization;

namespace JALNENOR
{
    public class CultureInfoAdvanced : CultureInfo
    {

        public string NativeNameAdvanced
        {
            get { return NativeName + " (" + Name + ")"; }
        }

        public CultureInfoAdvanced(string name_)
            : base(name_)
        {
        }
    }
}
