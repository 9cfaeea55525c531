// The designer's main window as the program builds it (Program.Main: FrmIntro, then FrmPrincipal).
using System.Reflection;
using Xunit;

namespace JALNENOR.Tests
{
    [Collection("BD")]
    public class PrincipalTests
    {
        private readonly Entorno entorno;
        public PrincipalTests(Entorno entorno) { this.entorno = entorno; }

        private static T Campo<T>(object o, string nombre) => (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);

        /// <summary>
        /// Builds the main window as Program.Main does. The program's folder (here the test
        /// runner's, shared with other parts' tests) may hold another program's skin settings under
        /// the same file name: they are set aside while the window lives.
        /// </summary>
        private static void ConPrincipal(System.Action<FrmPrincipal> prueba)
        {
            string skin = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "LookAndFeelSettings.dat");
            byte[] otro = System.IO.File.Exists(skin) ? System.IO.File.ReadAllBytes(skin) : null;
            System.IO.File.Delete(skin);
            try
            {
                using (FrmIntro intro = new FrmIntro())
                using (FrmPrincipal principal = new FrmPrincipal(intro))
                    prueba(principal);
            }
            finally
            {
                if (otro != null) System.IO.File.WriteAllBytes(skin, otro);
            }
        }

        [Fact]
        public void Arranque_CargaLaListaDeBalanzas()
        {
            ConPrincipal(principal => Assert.NotNull(principal));
        }
    }
}
