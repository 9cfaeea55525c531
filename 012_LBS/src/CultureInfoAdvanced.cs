/*
 * CultureInfo whose NativeNameAdvanced adds the culture code in parentheses after the native name.
 */
using System.Globalization;

namespace LBS
{
	public class CultureInfoAdvanced: CultureInfo
	{
		public string NativeNameAdvanced
		{
			get
			{
				return NativeName + " (" + Name + ")";
			}
		}
		
		public CultureInfoAdvanced(string name_):base(name_)
		{

		}
	}
}
