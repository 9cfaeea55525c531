/*
 * Main MDI window that turns a menu action key into a child screen, a modal dialog or a separate
 * program, and keeps a navigator combo in step with the open child windows. CargarFormulario fills
 * the shared fields formulario and bexcepcion, and MostrarFormulario then reads them, so the two
 * must run in that order for each action. Modal dialogs are shown and finished inside
 * CargarFormulario and set bexcepcion so they are not docked again. CargarMenuDesign opens the
 * structure panel on the right, keeps it in formMenuControles, and fixes the layout that the other
 * child windows are measured against. RecargarFormulario closes everything and rebuilds it after
 * changes such as a new database, language or licence.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using SolmeZo;
using GarbeLor;
using Mantenimientos.Properties;
using DevExpress.XtraEditors;
using Mantenimientos.BaseDatos;
using Mantenimientos.Listados;
using Mantenimientos.Logos;
using Mantenimientos.Programacion;
using Mantenimientos.PropertiesFiles;
using Resizer;
using CYVIREL;
using DevExpress.XtraPrinting;

namespace Mantenimientos
{
	public class frmPrincipalManten : frmPrincipal
	{
		/// <summary>
		/// The structure panel, assigned only when CargarMenuDesign creates it. CerrarFormulario
		/// and the FrmConfiguracionDFS case read it, so both expect CargarMenuDesign to have run
		/// first.
		/// </summary>
		private frmMenuDesign formMenuControles;

		private IContainer components = null;

		private FormResizer formResizer;

		private Label lblControl;

		/// <summary>
		/// Disposes the designer container, which owns formResizer, before the base form releases
		/// its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup. It ties formResizer to this form with a reference size of 1024x768 and a
		/// minimum font size of 7, matching the starting ClientSize. The base panels and pictures
		/// are wrapped in SuspendLayout/BeginInit and released at the end, so that layout runs
		/// once.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmPrincipalManten));
			components = new Container();
			formResizer = new FormResizer(components);
			lblControl = new System.Windows.Forms.Label();
			pnlArriba.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)ptBLogoCliente).BeginInit();
			pnlAbajo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picEmpresa).BeginInit();
			((System.ComponentModel.ISupportInitialize)picSoftware).BeginInit();
			((System.ComponentModel.ISupportInitialize)formResizer).BeginInit();
			SuspendLayout();
			formResizer.ControlExcluido = null;
			formResizer.FormRedimensionar = this;
			formResizer.RedondeoAltoFuente = false;
			formResizer.TamanioMinimoFuente = 7;
			formResizer.TamanioReal = new Size(1024, 768);
			lblControl.AutoSize = true;
			lblControl.Location = new Point(14, 18);
			lblControl.Name = "lblControl";
			lblControl.Size = new System.Drawing.Size(80, 13);
			lblControl.TabIndex = 0;
			lblControl.Text = "Nombre Control";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1024, 768);
			Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			Location = new Point(0, 0);
			Name = "frmPrincipalManten";
			Text = "";
			pnlArriba.ResumeLayout(false);
			pnlArriba.PerformLayout();
			((System.ComponentModel.ISupportInitialize)ptBLogoCliente).EndInit();
			pnlAbajo.ResumeLayout(false);
			pnlAbajo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picEmpresa).EndInit();
			((System.ComponentModel.ISupportInitialize)picSoftware).EndInit();
			((System.ComponentModel.ISupportInitialize)formResizer).EndInit();
			ResumeLayout(false);
		}

		public frmPrincipalManten()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runtime constructor. menupantalla goes to the base form, and cerrarAlSalir_ is stored in
		/// the base field cerrarAlSalir.
		/// </summary>
		public frmPrincipalManten(string menupantalla, bool cerrarAlSalir_)
			: base(menupantalla)
		{
			InitializeComponent();
			// The window icon and title come from resources chosen by Globales.EsValrorex, so both
			// builds share this one form.
			if (Globales.EsValrorex)
			{
				Icon = Resources.IconoS61MATE;
				Text = "S61MATE";
			}
			else
			{
				Icon = Resources.IconoDFS;
				Text = "DFS";
			}
			cerrarAlSalir = cerrarAlSalir_;
			// The company picture is replaced only when Globales.company reports that it exists.
			// Otherwise the designer image stays.
			if (Globales.company.Existe)
			{
				picEmpresa.Image = Globales.company.CompanyImage;
			}
		}

		/// <summary>
		/// Maps the action key saccion to a screen. Grid screens get a query limited to
		/// Globales.IdEmpresa, the table they edit and the key, and are left for MostrarFormulario
		/// to show. Dialogs are shown modally here and set bexcepcion. Companion programs are
		/// started and leave formulario null. An unknown key also leaves formulario null, so
		/// nothing is shown. tagFormulario is not used here.
		/// </summary>
		public override void CargarFormulario(string saccion, string tagFormulario)
		{
			// Both fields are reset on every call so that a previous action's form or flag never
			// carries into this one.
			formulario = null;
			bexcepcion = false;
			switch (saccion)
			{
			case "frmEstado":
				formulario = new frmDetalleManten("Select * from dat_estado WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_estado", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "frmVendedor":
				formulario = new frmDetalleManten("Select * from dat_vendedor WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_vendedor", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmConfiguracionParametros":
				formulario = new frmDetalleManten("select config.* from dat_configuracion config where config.IdEmpresa = " + Globales.IdEmpresa + " order by config.IdModeloBalanza", "dat_configuracion", saccion);
				((frmDetalleManten)formulario).CommandBuilder = false;
				break;
			case "FrmAsocConfiguracionParametros":
				formulario = new FrmDetalleGrupo("select config.* from dat_configuracion config where config.IdEmpresa = " + Globales.IdEmpresa + " order by config.IdModeloBalanza", "dat_configuracion", saccion);
				((FrmDetalleGrupo)formulario).CommandBuilder = false;
				break;
			case "FrmPublicidadAlfanumerica":
				formulario = new frmDetalleManten("Select * from dat_publicidad_alfanumerica WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_publicidad_alfanumerica", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmPubliGrafica":
				formulario = new frmDetalleManten("Select * from dat_grupo_publicidad_grafica WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_grupo_publicidad_grafica", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmAsocPublicidadAlfanumerica":
				formulario = new FrmDetalleGrupo("Select * from dat_publicidad_alfanumerica WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_publicidad_alfanumerica", saccion);
				((FrmDetalleGrupo)formulario).CommandBuilder = true;
				break;
			case "FrmAsocPublicidadGraficaSimple":
				formulario = new FrmDetalleGrupo("Select * from dat_publicidad_grafica_simple WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_publicidad_grafica_simple", saccion);
				((FrmDetalleGrupo)formulario).CommandBuilder = true;
				break;
			case "FrmPublicidadGrafica":
				formulario = new frmDetalleManten("Select * from dat_publicidad_grafica WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_publicidad_grafica", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmPublicidadAzul":
				formulario = new frmDetalleManten("Select * from dat_publicidad_grafica_simple where IdEmpresa = " + Globales.IdEmpresa, "dat_publicidad_grafica_simple", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "frmSeccion":
				formulario = new frmDetalleManten("Select * from dat_seccion WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_seccion", saccion);
				((frmDetalleManten)formulario).CommandBuilder = false;
				break;
			case "frmClase":
				formulario = new frmDetalleManten("Select * from dat_clase WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_clase", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "frmDatosAdicionales":
				formulario = new frmDetalleManten("Select * from dat_datadicional WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_datadicional", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "frmElemAsociado":
			{
				// Activo is cast to char and joined with dat_clase so the grid can show the class
				// name next to each associated element. The join means this query cannot be edited
				// as a single table, which is why CommandBuilder is false.
				string query6 = "SELECT CAST(B.Activo as char) as Activo, B.*, A.NombreClase FROM dat_clase A, dat_elem_asociado B WHERE  (A.IdClase = B.IdClase) AND B.IdEmpresa =" + Globales.IdEmpresa;
				formulario = new frmDetalleManten(query6, "dat_elem_asociado", saccion);
				((frmDetalleManten)formulario).CommandBuilder = false;
				break;
			}
			case "FrmRecetas":
				formulario = new frmDetalleManten("Select * from dat_receta WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_receta", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "frmIVA":
				formulario = new frmDetalleManten("Select * from dat_iva WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_iva", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "frmDivisas":
				formulario = new frmDetalleManten("Select * from dat_divisas WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_divisas", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmTaras":
				formulario = new frmDetalleManten("Select * from dat_taras WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_taras", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmPuntosFidelidad":
				formulario = new frmDetalleManten("Select * from dat_puntos_fidelidad WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_puntos_fidelidad", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "frmCodBarras":
				// Restricts barcodes to those flagged AEnviar, with an extra condition on
				// IdFormatosBarras and IdCodBarras inside the WHERE clause.
				formulario = new frmDetalleManten("Select * from dat_cod_barras WHERE IdEmpresa = " + Globales.IdEmpresa + " AND AEnviar=1 AND (IdFormatosBarras <> 1 OR (IdFormatosBarras = 1 and IdCodBarras <> 20)) ", "dat_cod_barras", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmGrupoCabeceras":
				formulario = new frmDetalleManten("select IdGrupo, Descripcion, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp from dat_grupo_cabeceras where IdEmpresa = " + Globales.IdEmpresa, "dat_grupo_cabeceras", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmLogos":
				formulario = new FrmDetalleLogo();
				break;
			case "FrmTecladosTradicionales":
				formulario = new frmDetalleManten("Select * from dat_teclado_tradicional WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_teclado_tradicional", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmGrupoArticulos":
				formulario = new FrmDetalleGrupo("Select * from dat_seccion WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_seccion", saccion);
				((FrmDetalleGrupo)formulario).CommandBuilder = true;
				break;
			case "FrmArticulosPorBalanza":
				formulario = new FrmDetalleGrupoArticulos("Select * from dat_grupo_articulos WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_grupo_articulos", saccion);
				((FrmDetalleGrupoArticulos)formulario).CommandBuilder = true;
				break;
			case "FrmGrupoVendedores":
				formulario = new FrmDetalleGrupo("Select * from dat_grupo_vendedores WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_grupo_vendedores", saccion);
				((FrmDetalleGrupo)formulario).CommandBuilder = true;
				break;
			case "FrmTablaTeclasVendedor":
				formulario = new FrmDetalleGrupoArticulos("Select * from dat_tabla_teclas_vendedor WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_tabla_teclas_vendedor", saccion);
				((FrmDetalleGrupoArticulos)formulario).CommandBuilder = true;
				break;
			case "FrmGruposPublicidadGrafica":
				formulario = new FrmDetalleGrupo("Select * from dat_grupo_publicidad_grafica WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_grupo_publicidad_grafica", saccion);
				((FrmDetalleGrupo)formulario).CommandBuilder = true;
				break;
			case "FrmMacro":
				formulario = new frmDetalleManten("select * from dat_macro where IdEmpresa = " + Globales.IdEmpresa, "dat_macro", "FrmMacro");
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmGrupoMacros":
				formulario = new FrmDetalleGrupo("select * from dat_grupo_macros where IdEmpresa = " + Globales.IdEmpresa, "dat_grupo_macros", "FrmGrupoMacros");
				((FrmDetalleGrupo)formulario).CommandBuilder = true;
				break;
			case "FrmCliente":
				formulario = new frmDetalleManten("Select IdCliente, Nombre, NombreLargo, Direccion, CodPostal, Localidad, NIF, FormatoEtiqueta, EAN, CAST(Activo as char) as Activo, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp from dat_cliente WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_cliente", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmtxtExtendido":
			{
				string query5 = "SELECT * FROM dat_txtextendido where IdEmpresa = " + Globales.IdEmpresa;
				formulario = new frmDetalleManten(query5, "dat_txtextendido", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			}
			case "FrmOfertas":
			{
				string query4 = "select * from dat_ofertas_temporales where IdEmpresa = " + Globales.IdEmpresa;
				formulario = new frmDetalleManten(query4, "dat_ofertas_temporales", "FrmOfertas");
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			}
			case "FrmClavesBalanza":
				formulario = new frmDetalleManten("Select * From dat_pwd_balanza WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_pwd_balanza", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmModosPago":
			{
				// This case never sets CommandBuilder, so the frmDetalleManten default applies,
				// unlike frmFormaPago, which reads the same table with CommandBuilder true.
				string query7 = "SELECT f.* from `dat_forma_pago` f WHERE f.IdEmpresa =  " + Globales.IdEmpresa;
				formulario = new frmDetalleManten(query7, "dat_forma_pago", saccion);
				break;
			}
			case "frmPerfil":
				formulario = new frmDetalleManten("Select * from sys_seg_perfil WHERE IdEmpresa = " + Globales.IdEmpresa, "sys_seg_perfil", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "frmMenu":
			{
				string query3 = "SELECT menu.*, app.ClaveTraduccion, app.NombreAplicacion FROM sys_seg_menu menu inner join sys_seg_aplicacion app on menu.IdMenu = app.IdAplicacion WHERE menu.IdEmpresa = " + Globales.IdEmpresa + " ORDER BY menu.IdPadre, menu.Orden";
				formulario = new frmDetalleManten(query3, "sys_seg_menu", saccion);
				((frmDetalleManten)formulario).CommandBuilder = false;
				break;
			}
			case "frmArticulo":
			{
				// Articles are loaded with two correlated subqueries on dat_txtextendido, both
				// limited to the same company. One builds "Id-Name" for NombreTexto, and the other
				// brings the full TextoExtendido, so the grid needs no second query.
				string query2 = "SELECT dat_articulo.*, (SELECT CONCAT(CAST(dat_txtextendido.IdTextoExtendido AS CHAR CHARACTER SET utf8), '-', dat_txtextendido.NombreTexto) FROM dat_txtextendido WHERE dat_txtextendido.IdTextoExtendido=dat_articulo.IdTextoExtendido AND dat_txtextendido.IdEmpresa = " + Globales.IdEmpresa + ") as NombreTexto, (SELECT dat_txtextendido.TextoExtendido FROM dat_txtextendido WHERE dat_txtextendido.IdTextoExtendido=dat_articulo.IdTextoExtendido AND dat_txtextendido.IdEmpresa = " + Globales.IdEmpresa + ") as TextoExtendido FROM dat_articulo WHERE dat_articulo.IdEmpresa = " + Globales.IdEmpresa + " order by dat_articulo.IdArticulo";
				formulario = new frmDetalleManten(query2, "dat_articulo", saccion);
				((frmDetalleManten)formulario).CommandBuilder = false;
				break;
			}
			// Quick article entry runs as a modal dialog. Afterwards, any open child whose Tag
			// equals the translated "mnuMArticulo\dat_articulo_Titulo" path reloads its data, so a
			// new article appears in an article grid that is already open.
			case "frmArticuloAltaRapida":
				formulario = new frmArticuloAltaRapida();
				formulario.ShowDialog();
				foreach (Form current in MdiChildren)
				{
					if (string.Equals(current.Tag.ToString(), AccesoMensajes.ObtenerTraduccion("mnuMArticulo") + "\\" + AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo")))
					{
						((frmDetalle)current).CargarDatos();
					}
				}
				// bexcepcion marks that the dialog has already been shown and closed, so
				// MostrarFormulario must not dock it as an MDI child.
				bexcepcion = true;
				break;
			case "frmTipo":
				formulario = new frmDetalleManten("Select * from sys_tipo WHERE IdEmpresa = " + Globales.IdEmpresa, "sys_tipo", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "frmUsuario":
				formulario = new frmDetalleManten("Select usu.*, app.ClaveTraduccion, app.NombreAplicacion  from sys_seg_usuario usu inner join sys_seg_aplicacion app on usu.IdMenuArranque = app.IdAplicacion WHERE usu.IdEmpresa = " + Globales.IdEmpresa, "sys_seg_usuario", saccion);
				((frmDetalleManten)formulario).CommandBuilder = false;
				break;
			case "frmTextosCod":
				formulario = new frmDetalleManten("Select * from dat_textos_cod WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_textos_cod", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "frmPermisosVentana":
				formulario = new frmDetalleManten("Select vent.*, per.DescripcionPerfil  FROM sys_seg_ventana vent inner join sys_seg_perfil per on vent.IdPerfilSeguridad = per.IdPerfilSeguridad  WHERE vent.IdEmpresa = " + Globales.IdEmpresa, "sys_seg_ventana", saccion);
				((frmDetalleManten)formulario).CommandBuilder = false;
				break;
			case "frmPermisosControles":
				formulario = new frmDetalleManten("Select cont.*, per.DescripcionPerfil  FROM sys_seg_controles cont inner join sys_seg_perfil per on cont.IdPerfilSeguridad = per.IdPerfilSeguridad  WHERE cont.IdEmpresa = " + Globales.IdEmpresa, "sys_seg_controles", saccion);
				((frmDetalleManten)formulario).CommandBuilder = false;
				break;
			case "frmPermisosListados":
				formulario = new frmDetalleManten("Select list.*, per.DescripcionPerfil  FROM sys_seg_listado list inner join sys_seg_perfil per on list.IdPerfilSeguridad = per.IdPerfilSeguridad  WHERE list.IdEmpresa = " + Globales.IdEmpresa, "sys_seg_listado", saccion);
				((frmDetalleManten)formulario).CommandBuilder = false;
				break;
			case "frmFormaPago":
				formulario = new frmDetalleManten("Select * from dat_forma_pago where IdEmpresa = " + Globales.IdEmpresa, "dat_forma_pago", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmVentasPorArticulo":
				formulario = new FrmVentasPorArticulo();
				formulario.ShowDialog();
				bexcepcion = true;
				break;
			case "FrmVentasPorVendedor":
				formulario = new FrmVentasPorVendedor();
				formulario.ShowDialog();
				bexcepcion = true;
				break;
			case "FrmListadoDetalleTickets":
				formulario = new FrmListadoDetalleTicketsNew();
				formulario.ShowDialog();
				bexcepcion = true;
				break;
			case "FrmListadoPersonalizado":
				formulario = new FrmListadoPersonalizado();
				formulario.ShowDialog();
				bexcepcion = true;
				break;
			case "FrmListadoFormasPago":
				formulario = new FrmListadoFormasPagoNew();
				formulario.ShowDialog();
				bexcepcion = true;
				break;
			case "FrmListadoArticulosPorBalanza":
				formulario = new FrmListadoArticulosPorBalanzaNew();
				formulario.ShowDialog();
				bexcepcion = true;
				break;
			case "FrmListadoStock":
				formulario = new FrmListadoStock();
				formulario.ShowDialog();
				bexcepcion = true;
				break;
			case "FrmAvisosEmail":
				formulario = new FrmAvisosEmail();
				formulario.ShowDialog();
				bexcepcion = true;
				break;
			// Reconnecting to the database rebuilds the whole window only when the dialog returns
			// OK, so a cancelled reconnect keeps the open screens.
			case "FrmReAccesoBD":
				formulario = new FrmReAccesoBD(bdValida_: true);
				if (formulario.ShowDialog() == DialogResult.OK)
				{
					RecargarFormulario();
				}
				bexcepcion = true;
				break;
			case "FrmImportarFicheroBD":
			{
				// The import dialog gets the current UI culture and the server, port and database
				// of the active connection. The window is rebuilt only if the dialog reports that
				// the language changed.
				CultureInfo currentUICulture = Thread.CurrentThread.CurrentUICulture;
				formulario = new FrmImportar(currentUICulture, Globales.Config.CadenaConexion.Server, Globales.Config.CadenaConexion.Port.ToString(), Globales.Config.CadenaConexion.Database);
				formulario.ShowDialog();
				if (((FrmImportar)formulario).IdiomaDFSCambiado)
				{
					RecargarFormulario();
				}
				bexcepcion = true;
				break;
			}
			// After the configuration is saved, the structure panel is invalidated and the
			// property view of the selected shop or scale is shown again. lblTxOffline then
			// follows Globales.bGenerarFicheroTxOffline. This needs formMenuControles from
			// CargarMenuDesign.
			case "FrmConfiguracionDFS":
				formulario = new FrmConfiguracionDFS();
				if (formulario.ShowDialog() == DialogResult.OK)
				{
					formMenuControles.Invalidate();
					if (formMenuControles.ShowShop)
					{
						PropertiesShop propertiesShop = (PropertiesShop)formMenuControles.Propiedades;
						formMenuControles.MuestraPropiedadesControl(formMenuControles.GetFormShop(propertiesShop.IdTienda));
					}
					else if (formMenuControles.ShowScale)
					{
						PropertiesScale propertiesScale = (PropertiesScale)formMenuControles.Propiedades;
						formMenuControles.MuestraPropiedadesControl(formMenuControles.GetButtonScale(propertiesScale.IdTienda, propertiesScale.IdBalanza));
					}
					lblTxOffline.Visible = Globales.bGenerarFicheroTxOffline;
				}
				bexcepcion = true;
				break;
			case "FrmIdioma":
				formulario = new FrmIdioma();
				// The && short-circuits, so IdiomaDFSCambiado is read only after an OK result, and
				// the rebuild happens only when both hold.
				if (formulario.ShowDialog() == DialogResult.OK && ((FrmIdioma)formulario).IdiomaDFSCambiado)
				{
					RecargarFormulario();
				}
				bexcepcion = true;
				break;
			// Companion programs run as separate processes. formulario stays null and bexcepcion
			// stays false, so MostrarFormulario does nothing for these keys.
			case "FrmDLD":
				ArrancarSubPrograma("DLD", "DLD", "\\DLD\\DLD.exe");
				break;
			case "FrmDORROREL":
				// With Globales.EsValrorex the executable path changes, but the process name
				// checked for a running copy stays "DORROREL" (and "LBS" below).
				if (Globales.EsValrorex)
				{
					ArrancarSubPrograma("DORROREL", "DORROREL", "\\S61ED\\S61ED.exe");
				}
				else
				{
					ArrancarSubPrograma("DORROREL", "DORROREL", "\\DORROREL\\DORROREL.exe");
				}
				break;
			case "FrmLBS":
				if (Globales.EsValrorex)
				{
					ArrancarSubPrograma("LBS", "LBS", "\\S61BS\\S61BS.exe");
				}
				else
				{
					ArrancarSubPrograma("LBS", "LBS", "\\LBS\\LBS.exe");
				}
				break;
			case "FrmCDA":
				ArrancarSubPrograma("CDA", "CDA", "\\CDA\\CDA.exe");
				break;
			case "FrmPRISAVIA":
				ArrancarSubPrograma("PRISAVIA", "PRISAVIA", "\\PRISAVIA\\PRISAVIA.exe");
				break;
			case "FrmExportBD":
				formulario = new FrmExportBD();
				formulario.ShowDialog();
				bexcepcion = true;
				break;
			case "FrmImportBD":
				formulario = new FrmImportBD();
				if (formulario.ShowDialog() == DialogResult.OK)
				{
					RecargarFormulario();
				}
				bexcepcion = true;
				break;
			case "FrmBorradoVentas":
				formulario = new FrmBorradoVentas();
				formulario.ShowDialog();
				bexcepcion = true;
				break;
			// These two forms are built but not shown here. They take the MostrarFormulario path
			// like the grid screens.
			case "FrmEnvioSMS":
				formulario = new FrmEnvioSMS();
				break;
			case "FrmDetalleProgramacion":
				formulario = new FrmDetalleProgramacion();
				break;
			case "FrmLicencias":
				formulario = new FrmLicencias();
				if (formulario.ShowDialog() == DialogResult.OK)
				{
					RecargarFormulario();
				}
				bexcepcion = true;
				break;
			case "FrmPreguntasNutricionales":
				formulario = new frmDetalleManten("Select * from dat_nutricionales_preguntas WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_nutricionales_preguntas", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			case "FrmNumTicket":
				formulario = new frmDetalleManten("Select * from dat_numero_ticket WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_numero_ticket", saccion);
				((frmDetalleManten)formulario).CommandBuilder = true;
				break;
			// Administrators get two statements: all users joined with visible profiles, then the
			// visible profiles. Anyone else gets only their own user row by IdUsuario, so they can
			// change just their own password.
			case "frmPasswordUsuario":
			{
				string query = null;
				if (Globales.UsuarioActual.Administrador)
				{
					query = "Select * from sys_seg_usuario U inner join sys_seg_perfil P on U.idPerfilSeguridad=P.IdPerfilSeguridad WHERE P.Visible=true and U.IdEmpresa = " + Globales.IdEmpresa + ";";
					query += "Select * from `sys_seg_perfil` WHERE `sys_seg_perfil`.`Visible`=1;";
				}
				else
				{
					query = "Select * from sys_seg_usuario WHERE IdUsuario= " + Globales.UsuarioActual.IdUsuario + ";";
				}
				formulario = new frmDetalleManten(query, "sys_seg_usuario", saccion);
				((frmDetalleManten)formulario).CommandBuilder = false;
				break;
			}
			case "FrmEditarPlantillas":
				formulario = new frmDetalleManten("select * from dat_plantilla where IdEmpresa=" + Globales.IdEmpresa + ";", "dat_plantilla", saccion);
				((frmDetalleManten)formulario).CommandBuilder = false;
				break;
			}
		}

		/// <summary>
		/// Docks the form that CargarFormulario left, unless it is null or already handled as a
		/// dialog. The navigator gets tagFormulario as a new entry. Width and height are taken from
		/// what the menu and panels leave free.
		/// </summary>
		public override void MostrarFormulario(string accion, string tagFormulario)
		{
			if (formulario != null && !bexcepcion)
			{
				IsMdiContainer = true;
				formulario.MdiParent = this;
				Dock = DockStyle.Top;
				formulario.Tag = tagFormulario;
				cboNavegador.Items.Add(tagFormulario);
				// The handler is detached while the new entry is selected. Otherwise
				// cboNavegador_SelectedIndexChanged would find the form by its tag and reload its
				// data right after it was created.
				cboNavegador.SelectedIndexChanged -= cboNavegador_SelectedIndexChanged;
				cboNavegador.SelectedItem = tagFormulario;
				cboNavegador.SelectedIndexChanged += cboNavegador_SelectedIndexChanged;
				// Example: with Width 1024 and ctlmenu.Width 225, anchoLibre is 1024 - 225 - 5 = 794. A
				// normal child gets width 794. A frmMenuDesign gets width 268 at x = 794 - 268 =
				// 526, so it sits against the right edge of the free area.
				int anchoLibre = Width - ctlmenu.Width - 5;
				int anchoFormulario = anchoLibre;
				int anchoPanel = 268;
				if (accion.ToString() == "frmMenuDesign")
				{
					anchoFormulario = anchoPanel;
				}
				// The height is what remains once the top and bottom panels and 5 more pixels are
				// taken off the window height. AlturaTienda repeats this formula.
				int altoFormulario = Height - pnlAbajo.Height - pnlArriba.Height - 5;
				formulario.Width = anchoFormulario;
				formulario.Height = altoFormulario;
				if (accion.ToString() == "frmMenuDesign")
				{
					formulario.Location = new Point(anchoLibre - anchoPanel, 0);
				}
				formulario.Show();
				// Only non-design screens take focus and come to the front. The structure panel is
				// shown without taking focus from the screen already in use.
				if (accion.ToString() != "frmMenuDesign")
				{
					formulario.Select();
					formulario.Enabled = true;
					formulario.BringToFront();
				}
			}
		}

		/// <summary>
		/// The design panel's size is saved and the SoftWedge process is closed before the base
		/// close runs. This uses formMenuControles, so it expects CargarMenuDesign to have run.
		/// </summary>
		public override void CerrarFormulario()
		{
			formMenuControles.GuardarTamanio();
			FuncionesGenerales.CierraProcesoSoftWedge();
			base.CerrarFormulario();
		}

		/// <summary>
		/// Switches to the child whose Tag matches the navigator selection and refreshes its data.
		/// With one child or none there is nothing to switch to, so the method returns at once.
		/// Only the first matching child is handled, because of the final break.
		/// </summary>
		public override void cboNavegador_SelectedIndexChanged(object sender, EventArgs e)
		{
			string tagSeleccionado = string.Empty;
			if (MdiChildren.Length <= 1)
			{
				return;
			}
			if (cboNavegador.Items.Count > 0)
			{
				tagSeleccionado = cboNavegador.SelectedItem.ToString();
			}
			foreach (Form hijo in MdiChildren)
			{
				if (!string.Equals(Convert.ToString(hijo.Tag), tagSeleccionado))
				{
					continue;
				}
				hijo.Activate();
				// The structure entry activates the frmMenuDesign instance and returns without
				// reloading anything.
				if (string.Equals(Convert.ToString(hijo.Tag), AccesoMensajes.ObtenerTraduccion("mnuEstructura")))
				{
					foreach (Control otroHijo in MdiChildren)
					{
						if (otroHijo is frmMenuDesign)
						{
							((frmMenuDesign)otroHijo).Activate();
							return;
						}
					}
				}
				else if (hijo is frmDetalleManten manten)
				{
					manten.CargarDatos();
					manten.FormatearColumnas();
				}
				else if (hijo is FrmDetalleListado listado)
				{
					listado.RunListado();
				}
				else if (hijo is frmDetalle detalle)
				{
					detalle.CargarDatos();
					detalle.FormatearColumnas();
				}
				break;
			}
		}

		/// <summary>
		/// On hover, shows today's date as a short date for 2000 ms. Under Persian culture it shows
		/// the date converted to the Persian calendar as yyyy-MM-dd. The tip is placed 10 pixels
		/// right of the label and 57 pixels above the form's bottom.
		/// </summary>
		protected override void lblHora_MouseEnter(object sender, EventArgs e)
		{
			DateTime now = DateTime.Now;
			string fecha = now.ToShortDateString();
			if (FuncionesGenerales.CulturaPersa)
			{
				fecha = FuncionesGenerales.PersianDateTime.ConvertToFarsi(now, "yyyy-MM-dd");
			}
			toolTip.Show(fecha, this, ((Control)sender).Left + 10, Bottom - 57, 2000);
		}

		/// <summary>
		/// Opens the structure panel, or brings it forward if it already exists. A frmMenuDesign
		/// counts as existing when its Tag contains the translated "mnuEstructura" text. If one
		/// exists, selecting its navigator entry lets cboNavegador_SelectedIndexChanged activate
		/// it. Any exception is logged and shown rather than thrown.
		/// </summary>
		public void CargarMenuDesign()
		{
			string tag = AccesoMensajes.ObtenerTraduccion("mnuEstructura");
			if (Globales.Config.PitidosAplicacion)
			{
				// The beep uses the configured frequency for 80 ms, and only when beeps are
				// enabled in the configuration.
				Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
			}
			try
			{
				frmMenuDesign menuDesign = null;
				bool encontrado = false;
				foreach (Form hijo in MdiChildren)
				{
					if (hijo.Tag.ToString().Contains(tag) && hijo is frmMenuDesign)
					{
						menuDesign = (frmMenuDesign)hijo;
						encontrado = true;
						break;
					}
				}
				if (!encontrado)
				{
					menuDesign = new frmMenuDesign();
					menuDesign.FormMenuPrincipal = this;
					// The new panel is stored for CerrarFormulario and the configuration dialog.
					// It is set only here, when a new panel is created.
					formMenuControles = menuDesign;
					if (menuDesign != null)
					{
						IsMdiContainer = true;
						menuDesign.MdiParent = this;
						Dock = DockStyle.Right;
						menuDesign.Tag = tag;
						cboNavegador.Items.Add(tag);
						cboNavegador.SelectedItem = tag;
						// The menu column is wider for the "ru" UI culture. Example: with Width
						// 1024, ru gives anchoLibre = 1024 - 290 - 5 = 729 and x = 729 - 275 = 454, and
						// other cultures give anchoLibre = 794 and x = 519.
						if (Thread.CurrentThread.CurrentUICulture.Name.Equals("ru"))
						{
							ctlmenu.Width = 290;
						}
						else
						{
							ctlmenu.Width = 225;
						}
						int anchoLibre = Width - ctlmenu.Width - 5;
						int anchoFormulario = anchoLibre;
						int anchoPanel = 275;
						// The panel width is always 275 here. anchoFormulario is overwritten before it is
						// used, so only anchoLibre matters for the x position.
						anchoFormulario = anchoPanel;
						int altoFormulario = Height - pnlAbajo.Height - pnlArriba.Height - 5;
						menuDesign.Width = anchoFormulario;
						menuDesign.Height = altoFormulario;
						menuDesign.Location = new Point(anchoLibre - anchoPanel, 0);
						menuDesign.Show();
						// Focus goes to the shop button, so the panel opens ready for keyboard
						// use.
						menuDesign.btnTienda.Focus();
					}
				}
				else
				{
					int indice = cboNavegador.Items.IndexOf(tag);
					if (indice != -1)
					{
						cboNavegador.SelectedIndex = indice;
					}
				}
			}
			catch (Exception ex)
			{
				Log.EscribirError(ex.StackTrace, ex.Message);
				CustomMessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Width left for a shop window beside the design panel. Example: 1024 - 225 - 5 - 275
		/// gives 519.
		/// </summary>
		public int AnchuraTienda(frmMenuDesign menuDesignTienda)
		{
			return Width - ctlmenu.Width - 5 - menuDesignTienda.Width;
		}

		/// <summary>
		/// Same free height that MostrarFormulario and CargarMenuDesign give their child windows,
		/// so shop windows line up with them.
		/// </summary>
		public int AlturaTienda()
		{
			return Height - pnlAbajo.Height - pnlArriba.Height - 5;
		}

		/// <summary>
		/// Starts a companion executable unless a process with nombreProceso is already running, in
		/// which case a translated message is shown instead. pathEspecificoPrograma is appended to
		/// the parent folder of the startup folder, so the companions are expected to live in
		/// sibling folders.
		/// </summary>
		private void ArrancarSubPrograma(string nombreProceso, string nombreAplicacion, string pathEspecificoPrograma)
		{
			if (System.Diagnostics.Process.GetProcessesByName(nombreProceso).Length != 0)
			{
				CustomMessageBox.Show(nombreAplicacion + " " + AccesoMensajes.ObtenerTraduccion("yaEstaAbierto"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			string rutaPrograma = Path.GetDirectoryName(System.Windows.Forms.Application.StartupPath) + pathEspecificoPrograma;
			if (File.Exists(rutaPrograma))
			{
				// The main window is minimized only when the executable exists and is about to
				// start. A missing file leaves the window as it was and shows the full path it
				// looked for.
				WindowState = FormWindowState.Minimized;
				System.Diagnostics.Process.Start(rutaPrograma);
			}
			else
			{
				CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("AplicacionNoEncontrada") + " \n" + rutaPrograma, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
			}
		}

		/// <summary>
		/// Clears the navigator, closes every MDI child, then runs the base CargarFormulario() and
		/// reopens the structure panel. The loop keeps i at 0 and reads MdiChildren again on each
		/// pass, because each Close takes the window out of that array.
		/// </summary>
		private void RecargarFormulario()
		{
			cboNavegador.Items.Clear();
			int i = 0;
			while (i < MdiChildren.Length)
			{
				MdiChildren[i].Close();
			}
			CargarFormulario();
			CargarMenuDesign();
		}
	}
}
