/*
 * Editor of a simple graphic advertisement (dat_publicidad_grafica_simple): code, name, type and
 * the three texts of its five scenes; changes are queued in dat_publicidad_grafica_simple_t_b.
 */
using System.Data;
using System.Data.Common;

namespace Mantenimientos
{
    public class FrmPublicidadAzulSimple : EditorTabla
    {
        public FrmPublicidadAzulSimple()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both constructors call InitializeComponent only after the base constructor has run, so
        /// the base is set up before any field is registered.
        /// </summary>
        public FrmPublicidadAzulSimple(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers 18 fields in this order: the code, the name, IdTipo, then fifteen text fields
        /// looped scene by scene, giving Escena1Texto1, Escena1Texto2, Escena1Texto3, Escena2Texto1
        /// and so on up to Escena5Texto3.
        /// </summary>
        private void InitializeComponent()
        {
            tablaEnvio = "dat_publicidad_grafica_simple_t_b";
            AgregarCampo("IdPublicidad", "Numero", true, true);
            AgregarCampo("NombrePublicidad", "Texto", true, false);
            AgregarCampo("IdTipo", "Numero", false, false);
            for (int escena = 1; escena <= 5; escena++)
                for (int texto = 1; texto <= 3; texto++)
                    AgregarCampo("Escena" + escena + "Texto" + texto, "Texto", false, false);
            Name = "FrmPublicidadAzulSimple";
        }
    }
}
