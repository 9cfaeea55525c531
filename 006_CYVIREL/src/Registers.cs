namespace CYVIREL
{
    public class Registers
    {
        public Registers(System.Data.IDbConnection c) { }
    }
}
