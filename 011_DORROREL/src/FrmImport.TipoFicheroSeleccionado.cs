using CommonClasses;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DORROREL {
    public partial class FrmImport : FrmBase {

        // Tipo de Fichero a importar seleccionado
        private static string tipoFicheroSeleccionado = string.Empty;
    }
}
