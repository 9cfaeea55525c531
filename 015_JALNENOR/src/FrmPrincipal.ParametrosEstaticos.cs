/*
 * Declares a static string field, modelo500Cliente, on the main ribbon form with a fixed value.
 */
using DevExpress.XtraBars.Ribbon;

namespace JALNENOR
{
    public partial class FrmPrincipal : RibbonForm
    {
        #region PARAMETROS ESTÁTICOS

        static string modelo500Cliente = "Skipper"; // Hacemos la variable estática para que no sea necesario crear la clase.
        #endregion
    }
}
