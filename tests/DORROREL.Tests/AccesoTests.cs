/*
 * Loads a user's data, makes it the current user and runs FrmAcceso's password checks. The stored
 * password opens only with its exact case, and the encrypted check refuses it. The name loaded in
 * lowercase as "general" still yields the General key. A user with no password in the settings is
 * refused even an empty one.
 */
using DORROREL;
using Xunit;

/// <summary>The login of FrmAcceso: the users' password hashes come from the settings.</summary>
[Collection("Dorrorel")]
public class AccesoTests
{
    [Fact]
    public void ClaveDelAjusteAbreYOtraNo()
    {
        var u = new DORROREL.Usuario();
        DORROREL.Usuario.CargarDatosUsuario(u, "general");
        Globales.UsuarioActual = u;
        Pantalla.Ejecutar(() =>
        {
            using (var f = new FrmAcceso())
            {
                Assert.True(f.ValidarUsuarioContrasenia("prueba"));
                Assert.False(f.ValidarUsuarioContrasenia("Prueba"));
                Assert.False(f.ValidarUsuarioContraseniaEncriptada("prueba"));
            }
        });
        Assert.Equal(DORROREL.Usuario.ClaveUsuario.General, u.pClaveUsuario);
    }

    [Fact]
    public void UsuarioSinClaveEnLosAjustesNoEntra()
    {
        var u = new DORROREL.Usuario();
        DORROREL.Usuario.CargarDatosUsuario(u, "BRARITOCHINA");
        Globales.UsuarioActual = u;
        Pantalla.Ejecutar(() => { using (var f = new FrmAcceso()) Assert.False(f.ValidarUsuarioContrasenia("")); });
    }
}
