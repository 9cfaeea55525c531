/*
 * Extends the framework culture type with one extra property: a label made of the culture's native
 * name followed by its culture name in parentheses.
 */
namespace SyvaDex
{
    /// <summary>
    /// Class that extends CultureInfo
    /// </summary>
    public class CultureInfoAdvanced : System.Globalization.CultureInfo
    {
        /// <summary>
        /// Returns the native name of the culture characterized by the language and region
        /// </summary>
        public string NativeNameAdvanced
        {
            get
            {
                // Example: for "en-US" this gives "English (United States) (en-US)".
                return this.NativeName + " (" + this.Name + ")";
            }
        }

        /// <summary>
        /// Initializes a new instance of the CultureInfoAdvanced class based on the culture specified by the name of the culture.
        /// </summary>
        /// <param name="name_">A predefined CultureInfo name.</param>
        public CultureInfoAdvanced(string name_)
            : base(name_)
        {

        }
    }
}
