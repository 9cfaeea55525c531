/*
 * Category attribute that passes its name straight to CategoryAttribute and adds no behaviour.
 */
using System.ComponentModel;
using GarbeLor;

namespace Mantenimientos.PropertiesFiles
{
    public class MyCategoryAttribute : CategoryAttribute
    {
        public MyCategoryAttribute(string category) : base(category)
        {

        }
    }
}
