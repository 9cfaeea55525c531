/*
 * Extends CultureInfo with NativeNameAdvanced, a label that is the culture's NativeName followed
 * by its code in parentheses, such as " (es-ES)".
 */
using System;
using System.Globalization;

namespace GarbeLor
{
    public class CultureInfoAdvanced : CultureInfo
    {
        public String NativeNameAdvanced
        {
            get
            {
                return this.NativeName + " (" + this.Name + ")";
            }
        }

        public CultureInfoAdvanced(String name_)
            : base(name_)
        {
            
        }
    }
}
