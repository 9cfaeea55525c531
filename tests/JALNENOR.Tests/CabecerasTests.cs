// Header groups: a new group made from the designer's dialog gets the next free number.
using Xunit;

namespace JALNENOR.Tests
{
    [Collection("BD")]
    public class CabecerasTests
    {
        private readonly Entorno entorno;
        public CabecerasTests(Entorno entorno) { this.entorno = entorno; }

        [Fact]
        public void NuevoGrupo_TomaElSiguienteNumero()
        {
            // With group 4 as the only row, the next number is the highest plus one, 5, not the
            // row count plus one, 2.
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_grupo_cabeceras; INSERT INTO dat_grupo_cabeceras (IdEmpresa, IdGrupo, Descripcion) VALUES (1, 4, 'Cuatro');");
            using (FrmNuevoGrupo frm = new FrmNuevoGrupo { Descripcion = "Fruta" })
            {
                // Aceptar stores the group and sets IdGrupo, and the description is read back
                // below from the table.
                frm.Aceptar();
                Assert.Equal(5, frm.IdGrupo);
            }
            Assert.Equal("Fruta", entorno.Valor("select Descripcion from dat_grupo_cabeceras where IdEmpresa = 1 and IdGrupo = 5"));
        }
    }
}
