/*
 * Read-only scale view that adds only the macro group to the basic data. It inherits the locked
 * basic fields of PropertiesScaleReadOnly and redeclares IdGrupoMacros as read-only with the
 * Macros converter, whose creation reloads the group list from the database.
 */
using Mantenimientos.PropertiesFiles.Types;
using SolmeZo;
using Mantenimientos.Controls;
using System.ComponentModel;
using GarbeLor;
using System.Resources;
using Mantenimientos.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using static Mantenimientos.Saco;

namespace Mantenimientos.PropertiesFiles
{
    class PropertiesScaleReadOnlyMacrosReadOnly : PropertiesScaleReadOnly
    {
        public PropertiesScaleReadOnlyMacrosReadOnly(MyButtonScale controlOrigen) : base(controlOrigen)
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
