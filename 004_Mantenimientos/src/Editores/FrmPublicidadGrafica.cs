/*
 * Editor of a graphic advertisement screen (dat_publicidad_grafica): its screen number, name and the
 * logo shown; changes are queued for the scales in dat_publicidad_grafica_t_b.
 */
using System.Data;
using System.Data.Common;

namespace Mantenimientos.Publicidad
{
    public class FrmPublicidadGrafica : EditorTabla
    {
        public FrmPublicidadGrafica()
            : base()
        {
            InitializeComponent();
        }

        public FrmPublicidadGrafica(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AgregarCampo("IdNumeroPantalla", "Numero", true, true);
            AgregarCampo("NombrePublicidad", "Texto", true, false);
            AgregarCampo("IdLogo", "Numero", false, false);
            Name = "FrmPublicidadGrafica";
        }
    }
}
