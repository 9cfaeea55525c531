namespace LicenseChecker
{
    public class Licencia
    {
        public int ClaveCliente_E { set; get; }
        public int ClaveCliente_N { set; get; }
        public int ClaveCliente_D { set; get; }
        public byte[] ClavesPublicasCliente { set; get; }
    public string CPU { set; get; }
        public string CodigoLicencia { set; get; }
    }
}
