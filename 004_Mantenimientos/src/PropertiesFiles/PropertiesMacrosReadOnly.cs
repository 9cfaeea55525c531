/*
 * Editable scale view in which only the macro group is locked. It keeps every PropertiesScale
 * property as is and redeclares IdGrupoMacros with ReadOnly(true) and the Macros converter.
 */
using System.ComponentModel;
using Mantenimientos.PropertiesFiles.Types;
using Mantenimientos.Controls;
using SolmeZo;

namespace Mantenimientos.PropertiesFiles
{
    class PropertiesMacrosReadOnly : PropertiesScale
    {
        public PropertiesMacrosReadOnly(MyButtonScale controlOrigen) : base(controlOrigen)
        {

        }
        [ReadOnly(true), GlobalizedProperty("IdGrupoMacros", Description = "IdGrupoMacros"), MyCategory("Grupos"), TypeConverter(typeof(Types.Macros))]
        public override object IdGrupoMacros
        {
            get { return base.IdGrupoMacros; }
            set { base.IdGrupoMacros = value; }
        }
    }
}
