using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using UpgradeDB;
using Xunit;

/// <summary>The start's upgrade question and the master-data editors as a user fills them from their list.</summary>
[Collection("BD")]
public class MaestrosTests
{
    private readonly BaseMantenimientos bd;
    public MaestrosTests(BaseMantenimientos bd_) { bd = bd_; Programa.Entrar(); }

    private int Filas(string sql) => Convert.ToInt32(bd.Escalar(sql));

    /// <summary>The list of the menu action; each answer fills the editor that a button opens.</summary>
    private static void EnLista(string accion, Action<SolmeZo.frmDetalle, Dialogos> pasos)
    {
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.CargarFormulario(accion, accion);
            SolmeZo.frmDetalle lista = (SolmeZo.frmDetalle)Privado.Campo(principal, "formulario");
            lista.Show();
            Application.DoEvents();
            pasos(lista, dialogos);
            lista.Close();
        }
    }

    private static void Editar<T>(Dialogos dialogos, SolmeZo.frmDetalle lista, string boton, params string[] cajaValor) where T : Form
    {
        dialogos.Vistos.RemoveAll(f => f is T);
        dialogos.Con<T>((editor, interno) =>
        {
            for (int i = 0; i < cajaValor.Length; i += 2)
            {
                Control c = Programa.Buscar(editor, cajaValor[i]);
                if (c is ComboBox combo) combo.SelectedIndex = int.Parse(cajaValor[i + 1]);
                else
                {
                    // typed key by key, as the box's key filter lets them through
                    c.Text = string.Empty;
                    foreach (char tecla in cajaValor[i + 1])
                    {
                        var pulsada = new KeyPressEventArgs(tecla);
                        Privado.Llamar(c, "OnKeyPress", pulsada);
                        if (pulsada.KeyChar != '\0') c.Text += pulsada.KeyChar;
                    }
                }
            }
            Programa.Pulsar(editor, "btnAceptar");
            if (editor.Visible) interno.Mensajes.Add("abierto");
        });
        Programa.Pulsar(lista, boton);
    }

    private static void Enfocar(SolmeZo.frmDetalle lista, string filtro)
    {
        var grv = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(lista, "grvDatos");
        DataTable t = ((DataSet)((DevExpress.XtraGrid.GridControl)Privado.Campo(lista, "grdDatos")).DataSource).Tables[0];
        grv.FocusedRowHandle = grv.GetRowHandle(t.Rows.IndexOf(t.Select(filtro)[0]));
    }

    [Fact]
    public void La_primera_pregunta_de_la_actualizacion_dice_las_versiones_y_no_su_clave()
    {
        string bdNueva = Servidor.NombreNuevo("mant_preg");
        var anterior = Globales.Config.CadenaConexion;
        try
        {
            Servidor.Cargar(bdNueva, "SYS_DATOS_DFS.SQL");
            Globales.Config.CadenaConexion = new GarbeLor.MySqlConnectionStringBuilder(Servidor.Cadena(bdNueva)) { Provider = AccesoDatosGenerico.PROVIDER_MYSQL };
            AccesoDatosGenerico.Connection = null;
            using (Dialogos dialogos = new Dialogos { Respuesta = DialogResult.No })
            {
                Assert.False(Program.ComprobarBaseDatos());
                Assert.Contains("101", Assert.Single(dialogos.Mensajes));
                Assert.Contains("174", dialogos.Mensajes[0]);
                Assert.DoesNotContain("SeguroActualizarDB1", dialogos.Mensajes[0]);
            }
        }
        finally
        {
            Globales.Config.CadenaConexion = anterior;
            AccesoDatosGenerico.Connection = null;
            Servidor.Borrar(bdNueva);
        }
    }

    [Fact]
    public void Articulo_sin_los_campos_numericos_opcionales_se_guarda_una_vez_y_se_cierra_y_sin_descripcion_se_rechaza()
    {
        bd.Escalar("DELETE FROM dat_articulo WHERE Descripcion = 'Higo' OR Descripcion IS NULL");
        EnLista("frmArticulo", (lista, dialogos) =>
        {
            Editar<frmArticulo>(dialogos, lista, "btnNuevo", "txtDescripcion", "Higo", "txtPrecioConIVA", "2.5");
            Assert.Empty(dialogos.Mensajes);
            Editar<frmArticulo>(dialogos, lista, "btnNuevo", "txtPrecioConIVA", "3");
            Assert.Equal(2, dialogos.Mensajes.Count);
        });
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_articulo WHERE Descripcion = 'Higo' AND PrecioConIVA = 2.5"));
        Assert.Equal(0, Filas("SELECT COUNT(*) FROM dat_articulo WHERE Descripcion IS NULL OR Descripcion = ''"));
    }

    [Fact]
    public void Tara_recien_creada_se_cambia_y_cambio_de_divisa_tecleado_se_guarda_tal_cual()
    {
        bd.Escalar("DELETE FROM dat_taras; DELETE FROM dat_divisas WHERE Nombre = 'Libra'");
        EnLista("FrmTaras", (lista, dialogos) =>
        {
            Editar<FrmTaras>(dialogos, lista, "btnNuevo", "txeTara", "0.3");
            Enfocar(lista, "IdTara = 1");
            Editar<FrmTaras>(dialogos, lista, "btnModificar", "txeTara", "0.4");
            Assert.Empty(dialogos.Mensajes);
        });
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_taras WHERE IdTara = 1 AND Tara = 0.4"));
        EnLista("frmDivisas", (lista, dialogos) => Editar<frmDivisas>(dialogos, lista, "btnNuevo", "txtNombre", "Libra", "txtSimbolo", "L", "txeCambio", "1.08", "cboDivisaActiva", "0"));
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_divisas WHERE Nombre = 'Libra' AND Cambio = 1.08"));
    }

    [Fact]
    public void Forma_de_pago_muestra_su_modo_y_cabecera_de_ticket_guarda_el_texto_de_sus_lineas()
    {
        bd.Escalar("DELETE FROM dat_forma_pago WHERE Descripcion = 'Vale'; DELETE FROM dat_grupo_cabeceras; DELETE FROM dat_cabecera_ticket");
        EnLista("frmFormaPago", (lista, dialogos) =>
        {
            dialogos.Con<frmFormaPago>((editor, interno) => Assert.True(Programa.Buscar(editor, "cboModoPago").Visible));
            Programa.Pulsar(lista, "btnNuevo");
            Editar<frmFormaPago>(dialogos, lista, "btnNuevo", "txtDescripcion", "Vale", "cboModoPago", "1");
            Assert.Empty(dialogos.Mensajes);
        });
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_forma_pago WHERE Descripcion = 'Vale' AND Contado = '2'"));
        EnLista("FrmGrupoCabeceras", (lista, dialogos) => Editar<FrmGrupoCabeceras>(dialogos, lista, "btnNuevo", "txtDescripcion", "Tienda", "txtCabecera1", "Carniceria Pepe", "cboUbicacion1", "1"));
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_cabecera_ticket WHERE IdCabecera = 1 AND Descripcion = 'Carniceria Pepe'"));
    }

    [Fact]
    public void Perfil_copiado_con_otro_codigo_se_guarda_con_su_menu_y_la_entrada_de_menu_oculta_no_sale_al_volver_a_entrar()
    {
        bd.Escalar("DELETE FROM sys_seg_perfil WHERE IdPerfilSeguridad = 'Copia'; DELETE FROM sys_seg_menu WHERE IdPerfilSeguridad = 'Copia'");
        EnLista("frmPerfil", (lista, dialogos) =>
        {
            Assert.True(((DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(lista, "grvDatos")).Columns["DescripcionPerfil"].Visible);
            Enfocar(lista, "IdPerfilSeguridad = 'AdminDFS'");
            Editar<frmPerfil>(dialogos, lista, "btnCopiar", "txtPerfil", "Copia");
            Assert.Empty(dialogos.Mensajes);
        });
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM sys_seg_perfil WHERE IdPerfilSeguridad = 'Copia'"));
        // the copy key duplicates the profile with its menu, so its users see the same menu
        Assert.NotEqual(0, Filas("SELECT COUNT(*) FROM sys_seg_menu WHERE IdPerfilSeguridad = 'Copia'"));
        Assert.Equal(Filas("SELECT COUNT(*) FROM sys_seg_menu WHERE IdPerfilSeguridad = 'AdminDFS' AND (Modificado = 0 OR Operacion <> 'B')"), Filas("SELECT COUNT(*) FROM sys_seg_menu WHERE IdPerfilSeguridad = 'Copia'"));
        try
        {
            EnLista("frmMenu", (lista, dialogos) =>
            {
                var grv = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(lista, "grvDatos");
                Enfocar(lista, "IdPerfilSeguridad = 'AdminDFS' AND Accion = 'FrmTaras'");
                Assert.True(grv.Columns["Visible"].Visible && grv.Columns["Visible"].OptionsColumn.AllowEdit);
                grv.SetFocusedRowCellValue("Visible", false);
            });
            Programa.Entrar();
            using (frmPrincipalManten principal = Programa.Principal())
                Assert.Throws<InvalidOperationException>(() => Programa.Menu(principal, "FrmTaras"));
        }
        finally { bd.Escalar("UPDATE sys_seg_menu SET Visible = 1 WHERE Accion = 'FrmTaras'"); }
    }
}
