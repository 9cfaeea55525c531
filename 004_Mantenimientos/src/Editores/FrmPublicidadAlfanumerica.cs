/*
 * Editor of an alphanumeric advertisement (dat_publicidad_alfanumerica): code, name and its four messages
 * (text and rhythm); changes are
 * queued for the scales in dat_publicidad_alfanumerica_t_b.
 */
using System.Data;
using System.Data.Common;

namespace Mantenimientos.Publicidad
{
    public class FrmPublicidadAlfanumerica : EditorTabla
    {
        public FrmPublicidadAlfanumerica()
            : base()
        {
            InitializeComponent();
        }

        public FrmPublicidadAlfanumerica(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tablaEnvio = "dat_publicidad_alfanumerica_t_b";
            AgregarCampo("IdPublicidad", "Numero", true, true);
            AgregarCampo("NombrePublicidad", "Texto", true, false);
            for (int mensaje = 1; mensaje <= 4; mensaje++)
            {
                AgregarCampo("Texto" + mensaje, "Texto", false, false);
                AgregarCampo("Ritmo" + mensaje, "Numero", false, false);
            }
            Name = "FrmPublicidadAlfanumerica";
        }
    }
}
