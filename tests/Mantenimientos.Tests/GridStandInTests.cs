using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Mantenimientos;
using Xunit;

/// <summary>004's screens on the grid stand-in: lists, detail levels and layout views as a user sees them.</summary>
[Collection("BD")]
public class GridStandInTests
{
    private readonly BaseMantenimientos bd;
    public GridStandInTests(BaseMantenimientos bd_) { bd = bd_; Programa.Entrar(); }

    /// <summary>The windows the program holds (each one an X window under Mono).</summary>
    private static int Ventanas() => ((ICollection)typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd")
        .GetField("windows", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Count;

    [Fact]
    public void La_lista_de_articulos_se_abre_sin_miles_de_ventanas()
    {
        using (new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            int antes = Ventanas();
            DateTime inicio = DateTime.Now;
            principal.CargarFormulario("frmArticulo", "frmArticulo");
            var lista = (SolmeZo.frmDetalle)Privado.Campo(principal, "formulario");
            lista.Show();
            Application.DoEvents();
            Console.WriteLine("ventanas " + antes + " -> " + Ventanas() + " en " + (DateTime.Now - inicio));
            Assert.InRange(Ventanas() - antes, 0, 1000);
            lista.Close();
        }
    }
}
