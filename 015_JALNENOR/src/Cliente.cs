/*
 * Customer variant codes, as FrmPrincipal.CLIENTE returns them from the company name in
 * DataCompany.xml: TELVALIO is the plain program (no variant matched), CALNONIX, LANNOZO and
 * LORNELIN are the three variants that show their own company pictures (evlanix, jalvito,
 * prinotec).
 */
namespace JALNENOR
{
    public static class Cliente
    {
        public const int TELVALIO = 0;
        public const int CALNONIX = 2;
        public const int LANNOZO = 3;
        public const int LORNELIN = 4;
    }
}
