/*
 * Connects to a database server, creating or upgrading the database when needed, then lets the
 * user import scale record files into it on two tabs: master data and sales. Connecting creates
 * the Registers object that every later list load and import goes through, so nothing on the tabs
 * works until CambiarEstado(true) has enabled them. Each grid row carries a set of two-letter
 * record codes and, optionally, a destination type. The Destino combo for that row fills the
 * matching id field (idConfiguracion, idSeccion, idBalanza, idGrupoVendedor). The import buttons
 * join the codes of the selected rows, ask for a culture, check the fixed-width file layout, and
 * pass the codes, ids and file path to Registers.
 */
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using System.Text;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.ComponentModel;
using System.Resources;
using DevExpress.XtraEditors;
using System.Linq;
using GarbeLor;

namespace CYVIREL
{
	/// <summary>
	/// Single form holding the connection panel and the two import tabs; all state below belongs to
	/// one open instance.
	/// </summary>
	public class FrmImportar:System.Windows.Forms.Form
	{
		# region Declaraciones
		
		/// <summary>
		/// The member names are stored as text in the TipoDato column and compared as literal
		/// strings such as "configuraciones" in several switches, so renaming a member breaks that
		/// matching.
		/// </summary>
		public enum TipoDestino:int
		{
			ninguno = 0,
			configuraciones = 1,
			secciones = 2,
			balanzas = 3,
			gruposVendedores = 4
		};
		
		/// <summary>
		/// True until grvDatos first receives focus; grvDatos_GotFocus uses it to fill the
		/// destination combo exactly once on that first focus.
		/// </summary>
		private bool conectando = true;
		System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();

		// Datos
		Registers registros;
		/// <summary>
		/// Rows shown in the master-data grid; the import handler reads Seleccionado and Registros
		/// from here.
		/// </summary>
		System.Data.DataTable dtGridDatos;
		System.Data.DataTable dtGridVentas;
		/// <summary>
		/// Cached destination lists, each refilled by CargarListaMaestroDestino and read by
		/// ObtenerListaDestinosTipo; each is expected to have Destino and IdDestino columns.
		/// </summary>
		DataTable dtListaModelosBalanza;
		DataTable dtListaConfiguracionesModelo;
		DataTable dtListaSecciones;
		DataTable dtListaTiendas;
		DataTable dtListaBalanzasTienda;
		DataTable dtListaGruposVendedores;
		/// <summary>
		/// The destination ids passed to the import calls. CargarComboDestino sets all four
		/// to the first list entry's id, or -1 for an empty list. grvDatos_CellValueChanging sets
		/// all four from the user's choice.
		/// </summary>
		int idConfiguracion;
		int idSeccion;
		int idBalanza;
		int idGrupoVendedor;
		/// <summary>
		/// Connection values received from the caller; baseDatosDFS is compared with the chosen
		/// database when the form is closed.
		/// </summary>
		string servidorDFS;
		string baseDatosDFS;
		string puertoDFS;
		/// <summary>
		/// UI culture in force right after the constructor applied the caller's culture;
		/// btnCancelar_Click restores or compares against it.
		/// </summary>
		CultureInfo culturaDFS;
		/// <summary>
		/// Set by btnCancelar_Click when the same database is still selected but the UI culture now
		/// differs from culturaDFS.
		/// </summary>
		public bool IdiomaDFSCambiado;
		
		# endregion
		
		# region Carga inicial
		
		/// <summary>
		/// InitializeComponent must run first because the later steps write to its controls. The
		/// culture is applied before culturaDFS is read and before TraducirPantalla, so both see
		/// the requested language.
		/// </summary>
		public FrmImportar(System.Globalization.CultureInfo cultura, string servidor, string puerto, string basedatos)
		{
			this.InitializeComponent();
			this.servidorDFS = servidor;
			this.puertoDFS = puerto;
			this.baseDatosDFS = basedatos;
			
			GarbeLor.FuncionesGenerales.FuncionesIdiomas.SetUICulture(cultura);			
			culturaDFS = Thread.CurrentThread.CurrentUICulture;
			
			TraducirPantalla();
			
			CargarDatosConexionBD_DFS(servidor, puerto, basedatos);		
		}
		
		
		/// <summary>
		/// Looks up every caption through AccesoMensajes in the current UI culture; grid columns
		/// are found by field name, so those names must match the columns built in
		/// InitializeComponent.
		/// </summary>
		private void TraducirPantalla()
		{
			lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("ImportarRegistros");
			lblBasedatos.Text = AccesoMensajes.ObtenerTraduccion("BaseDatosImportar");
			lblBD.Text =  AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblServidor.Text = AccesoMensajes.ObtenerTraduccion("AppConfig_Servidor") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblPuerto.Text = AccesoMensajes.ObtenerTraduccion("AppConfig_Puerto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			btnValoresDefecto.Text = AccesoMensajes.ObtenerTraduccion("ValoresDefecto");
			btnConectar.Text = AccesoMensajes.ObtenerTraduccion("Conectar");
			lblEstado.Text = AccesoMensajes.ObtenerTraduccion("Desconectado");
			
			tabDatos.Text = AccesoMensajes.ObtenerTraduccion("CarpetaDatos");
			lblFichero.Text = AccesoMensajes.ObtenerTraduccion("FicheroAImportar") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblModelo.Text =  AccesoMensajes.ObtenerTraduccion("modeloDestino") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblDatosAImportar.Text = AccesoMensajes.ObtenerTraduccion("datosAImportar");
			chkSeleccionado.Text = AccesoMensajes.ObtenerTraduccion("SeleccionarTodo");
			
			grvDatos.Columns["Seleccionado"].Caption = AccesoMensajes.ObtenerTraduccion("Seleccionado");
			grvDatos.Columns["Datos"].Caption = AccesoMensajes.ObtenerTraduccion("Datos");
			grvDatos.Columns["Destino"].Caption = AccesoMensajes.ObtenerTraduccion("Destino");
			btnImportarDatos.Text = AccesoMensajes.ObtenerTraduccion("ImportarDatos");
			
			tabVentas.Text = AccesoMensajes.ObtenerTraduccion("CarpetaVentas");
			lblFicheroVentas.Text = AccesoMensajes.ObtenerTraduccion("FicheroAImportar") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblTienda.Text =  AccesoMensajes.ObtenerTraduccion("tiendaDestino") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblDatosAImportarVentas.Text = AccesoMensajes.ObtenerTraduccion("datosAImportar");
		
			grvVentas.Columns["Seleccionado"].Caption = AccesoMensajes.ObtenerTraduccion("Seleccionado");
			grvVentas.Columns["Datos"].Caption = AccesoMensajes.ObtenerTraduccion("Datos");
			grvVentas.Columns["Destino"].Caption = AccesoMensajes.ObtenerTraduccion("Destino");
			btnImportarVentas.Text = AccesoMensajes.ObtenerTraduccion("ImportarDatos");
		}
		
		
		/// <summary>
		/// With a database name, the received server and port are shown and passed on with that
		/// name. Otherwise the default server and port are used with an empty name.
		/// </summary>
		private void CargarDatosConexionBD_DFS(string servidor, string puerto, string basedatos)
		{
			if (!string.IsNullOrEmpty(basedatos.Trim()))
			{
				//Cargar los datos con los parámetros recibidos				
				txtServidor.Text = servidor;
				int puertoInt = 3306;
				// The parsed port goes into the spinner, and the spinner's Value, not the raw
				// string, is what is passed to CargarBasesDeDatosServidor.
				int.TryParse(puerto, out puertoInt);
				upDownPuerto.Value = puertoInt;
				upDownPuerto.Refresh();
				FuncionesGenerales.CargarBasesDeDatosServidor(cboBasesDeDatos, txtServidor.Text, Convert.ToString(upDownPuerto.Value), basedatos, true);
			}
			else
			{
				//Cargar los datos por defecto
				CargarDatosConexionBD_Defecto();
			}
		}


		/// <summary>
		/// Carga de datos de conexión con las opciones por defecto
		/// </summary>
		private void CargarDatosConexionBD_Defecto()
		{
			// Defaults are the local machine on port 3306; the database list is then reloaded for
			// them.
			txtServidor.Text = "localHost";
			upDownPuerto.Value = 3306;
			upDownPuerto.Update();
			FuncionesGenerales.CargarBasesDeDatosServidor(cboBasesDeDatos, txtServidor.Text, Convert.ToString(upDownPuerto.Value), string.Empty, true);
		}

		#endregion
		
		#region Carga de datos
		
		/// <summary>
		/// Shared schema for both grids. Registros holds semicolon-separated two-letter record
		/// codes. TipoDato holds a TipoDestino name, or is empty when the row has no destination to
		/// choose.
		/// </summary>
		private DataTable CargarColumnas()
		{
			DataTable dtColumnas = new DataTable();
			dtColumnas.Columns.Add(new DataColumn("Seleccionado", typeof(bool)));
			dtColumnas.Columns.Add(new DataColumn("Registros"));
			dtColumnas.Columns.Add(new DataColumn("Datos"));
			dtColumnas.Columns.Add(new DataColumn("Destino"));
			dtColumnas.Columns.Add(new DataColumn("TipoDato"));
			return dtColumnas;
		}
		
		
		/// <summary>
		/// Toggles the whole screen between the two states. Connected locks the connection inputs
		/// and enables the tabs. Disconnected unlocks them, unbinds both grids and disables the
		/// tabs. The button text set here is what btnConectar_Click compares to decide whether to
		/// connect or disconnect.
		/// </summary>
		private void CambiarEstado(bool bEstado)
		{
			if (bEstado)
			{
				lblEstado.ForeColor = Color.Green;
				lblEstado.Text = AccesoMensajes.ObtenerTraduccion("Conectado");
				btnValoresDefecto.Enabled = false;
				txtServidor.Enabled = false;
				cboBasesDeDatos.Enabled = false;
				btnCargarBDs.Enabled = false;
				upDownPuerto.Enabled = false;
				btnConectar.Text = AccesoMensajes.ObtenerTraduccion("Desconectar");
				btnConectar.Image = global::CYVIREL.Properties.Resources.stop;
				tcImportar.Enabled = true;
			}
			else
			{
				lblEstado.ForeColor = Color.Red;
				lblEstado.Text = AccesoMensajes.ObtenerTraduccion("Desconectado");
				btnValoresDefecto.Enabled = true;
				txtServidor.Enabled = true;
				upDownPuerto.Enabled = true;
				cboBasesDeDatos.Enabled = true;
				btnCargarBDs.Enabled = true;
				btnConectar.Text = AccesoMensajes.ObtenerTraduccion("Conectar");
				btnConectar.Image = global::CYVIREL.Properties.Resources.connect;
				grdDatos.DataSource = null;
				grdVentas.DataSource = null;
				tcImportar.Enabled = false;
			}
		}
		
		
		/// <summary>
		/// Needs registros to exist, so it runs only after a successful connection. It binds the
		/// model and store lists, builds both grids, then loads the destination lists into the rows
		/// that use them.
		/// </summary>
		private void CargarDatosImportar()
		{
			//Pestaña de datos
			dtListaModelosBalanza = registros.CargarListaModelos();
			cboModelo.ValueMember = dtListaModelosBalanza.Columns["IdModeloBalanza"].ToString();
			cboModelo.DisplayMember = dtListaModelosBalanza.Columns["TextoModeloBalanza"].ToString();
			// Binding the data source can raise cboModelo_SelectedIndexChanged; the grid is not
			// bound yet at that point, so the configuration list is loaded again below once the
			// rows exist.
			cboModelo.DataSource = dtListaModelosBalanza;
			
			dtGridDatos = CargarGridDatos();
			grdDatos.DataSource = dtGridDatos;
			// The three calls share riDestinoDatos, and each replaces its items, so the combo ends
			// holding seller groups until a row focus change refills it for the focused row.
			CargarListaMaestroDestino(grvDatos, TipoDestino.configuraciones);
			CargarListaMaestroDestino(grvDatos, TipoDestino.secciones);
			CargarListaMaestroDestino(grvDatos, TipoDestino.gruposVendedores);
			
			//Pestaña de ventas
			dtListaTiendas = registros.CargarListaTiendas();
			cboTienda.ValueMember = dtListaTiendas.Columns["IdTienda"].ToString();
			cboTienda.DisplayMember = dtListaTiendas.Columns["TextoTienda"].ToString();
			cboTienda.DataSource = dtListaTiendas;
			
			dtGridVentas = CargarGridVentas();
			grdVentas.DataSource = dtGridVentas;
			CargarListaMaestroDestino(grvVentas, TipoDestino.balanzas);
		}
		
		
		/// <summary>
		/// Six fixed rows, all selected by default. Only the configuration, article and seller rows
		/// name a destination type; the others are imported without one and are drawn gray.
		/// </summary>
		private DataTable CargarGridDatos()
		{
			DataTable dtDatos = CargarColumnas();
			
			DataRow dataRow = dtDatos.NewRow();
			dataRow["Seleccionado"] = true;
			dataRow["Registros"] = "ZH;ZP;Z0;ZA;ZI";
			dataRow["Datos"] = AccesoMensajes.ObtenerTraduccion("Configuracion");
			dataRow["Destino"] = string.Empty;
			dataRow["TipoDato"] = TipoDestino.configuraciones.ToString();
			dtDatos.Rows.Add(dataRow);
			
			dataRow = dtDatos.NewRow();
			dataRow["Seleccionado"] = true;
			dataRow["Registros"] = "ZS;ST;HE;Z1;Z9;SA";
			dataRow["Datos"] = AccesoMensajes.ObtenerTraduccion("Secciones");
			dataRow["Destino"] = string.Empty;
			dataRow["TipoDato"] = string.Empty;
			dtDatos.Rows.Add(dataRow);
			
			dataRow = dtDatos.NewRow();
			dataRow["Seleccionado"] = true;
			dataRow["Registros"] = "L2;L3;H2;H3;L5;AS;CW;PK";
			dataRow["Datos"] = AccesoMensajes.ObtenerTraduccion("Articulos");
			dataRow["Destino"] = string.Empty;
			dataRow["TipoDato"] = TipoDestino.secciones.ToString();
			dtDatos.Rows.Add(dataRow);
			
			dataRow = dtDatos.NewRow();
			dataRow["Seleccionado"] = true;
			dataRow["Registros"] = "L4;H4;H5;X4;TE";
			dataRow["Datos"] = AccesoMensajes.ObtenerTraduccion("TextoArticulos");
			dataRow["Destino"] = string.Empty;
			dataRow["TipoDato"] = string.Empty;
			dtDatos.Rows.Add(dataRow);
			
			dataRow = dtDatos.NewRow();
			dataRow["Seleccionado"] = true;
			dataRow["Registros"] = "AV;X5";
			dataRow["Datos"] = AccesoMensajes.ObtenerTraduccion("Vendedores");
			dataRow["Destino"] = string.Empty;
			dataRow["TipoDato"] = TipoDestino.gruposVendedores.ToString();
			dtDatos.Rows.Add(dataRow);
			
			dataRow = dtDatos.NewRow();
			dataRow["Seleccionado"] = true;
			dataRow["Registros"] = "NR";
			dataRow["Datos"] = AccesoMensajes.ObtenerTraduccion("dat_articulo_Nutricionales");
			dataRow["Destino"] = string.Empty;
			dataRow["TipoDato"] = string.Empty;
			dtDatos.Rows.Add(dataRow);
			
			return dtDatos;
		}
		
		
		/// <summary>
		/// Single sales row whose destination is a scale of the chosen store.
		/// </summary>
		private DataTable CargarGridVentas()
		{
			DataTable dtVentas = CargarColumnas();
			
			DataRow dataRow = dtVentas.NewRow();
			dataRow["Seleccionado"] = true;
			dataRow["Registros"] = "LY;HV;LA;HT;HA";
			dataRow["Datos"] = AccesoMensajes.ObtenerTraduccion("Ventas");
			dataRow["Destino"] = string.Empty;
			dataRow["TipoDato"] = TipoDestino.balanzas.ToString();
			dtVentas.Rows.Add(dataRow);
			
			return dtVentas;
		}
		
		
		/// <summary>
		/// Refreshes the cached list for the given type, then fills the combo for the first grid
		/// row whose TipoDato names that type and stops there. For configurations and scales the
		/// list is loaded only when the model or store combo has a positive id; otherwise the
		/// previous list stays cached. Example: model id 3 loads
		/// CargarListaConfiguracionesModelo(3).
		/// </summary>
		private void CargarListaMaestroDestino(GridView grvCampo, TipoDestino datoTipo)
		{
			bool cargarCombo = true;
			switch (datoTipo)
			{
				case TipoDestino.configuraciones:
					int idModelo = 0;
					// An empty selection converts to an empty string, TryParse gives 0, and the
					// load is skipped.
					int.TryParse(Convert.ToString(cboModelo.SelectedValue), out idModelo);
					if (idModelo > 0)
					{
						dtListaConfiguracionesModelo = registros.CargarListaConfiguracionesModelo(idModelo);
					}
					break;
				case TipoDestino.secciones:
					dtListaSecciones = registros.CargarListaSecciones();
					break;
				case TipoDestino.balanzas:
					int idTienda = 0;
					int.TryParse(Convert.ToString(cboTienda.SelectedValue), out idTienda);
					if (idTienda > 0)
					{
						dtListaBalanzasTienda = registros.CargarListaBalanzasTienda(idTienda);
					}
					break;
				case TipoDestino.gruposVendedores:
					dtListaGruposVendedores = registros.CargarListaGruposVendedores();
					break;
				default:
					cargarCombo = false;
					break;
			}
			
			if (cargarCombo)
			{
				for (int fila = 0; fila < grvCampo.RowCount; fila++)
				{
					DataRow dataRow = grvCampo.GetDataRow(fila);
					string tipoDato = Convert.ToString(dataRow["TipoDato"]);
					if (tipoDato != null && tipoDato == datoTipo.ToString())
					{
						CargarComboDestino(grvCampo, dataRow);
						return;
					}
				}
			}
		}
		
		
		/// <summary>
		/// One combo repository item serves every row of a grid, so its items are replaced with the
		/// list for this row's type. The row's Destino is reset to the first entry and the matching
		/// id field to that entry's IdDestino. An empty list gives an empty Destino and id -1. A
		/// type with no cached list, such as an empty TipoDato, only clears the items.
		/// </summary>
		private void CargarComboDestino(GridView grvCampo, DataRow drFila)
		{
			DataTable dtLista = null;
			if (drFila != null)
			{
				string tipoDato = Convert.ToString(drFila["TipoDato"]);
				if (tipoDato != null)
				{
					RepositoryItemComboBox riDestino = null;
					// Relies on the view names set in InitializeComponent to pick the right
					// repository item.
					switch (grvCampo.Name)
					{
						case "grvDatos":
							riDestino = riDestinoDatos;
							break;
						case "grvVentas":
							riDestino = riDestinoVentas;
							break;
					}
					
					dtLista = ObtenerListaDestinosTipo(tipoDato);
					riDestino.Items.Clear();
					if (dtLista != null)
					{
						// Starting at -1 means an empty list leaves the id at -1, which
						// btnImportarVentas_Click treats as no scale available.
						int iDestino = -1;
						if (dtLista.Rows.Count > 0)
						{
							foreach (DataRow dr in dtLista.Rows)
							{
								riDestino.Items.Add(dr["Destino"]);
							}
							drFila["Destino"] = riDestino.Items[0];
							int.TryParse(Convert.ToString(dtLista.Rows[0]["IdDestino"]), out iDestino);
						}
						else
						{
							drFila["Destino"] = string.Empty;
						}
						
						// Each type stores the first entry's id in its own field.
						switch (tipoDato)
						{
							case "configuraciones":
								idConfiguracion = iDestino;
								break;
							case "secciones":
								idSeccion = iDestino;
								break;
							case "balanzas":
								idBalanza = iDestino;
								break;
							case "gruposVendedores":
								idGrupoVendedor = iDestino;
								break;
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Finds the list entry by its display name with a DataTable filter, doubling single quotes
		/// so a name like O'Hara becomes 'O''Hara'. The name comes from combo items built from this
		/// same list. If names repeat, the first matching entry's id is returned.
		/// </summary>
		private int ObtenerIdDestino(string destino, DataTable dtListaDestino)
		{
			int iDestino = 0;
			int.TryParse(Convert.ToString(dtListaDestino.Select("Destino='" + destino.Replace("'", "''") + "'")[0]["IdDestino"]), out iDestino);
			return iDestino;
		}
		
		
		/// <summary>
		/// Maps a TipoDato string to its cached list; an empty or unknown type returns null, which
		/// callers use to skip id updates.
		/// </summary>
		private DataTable ObtenerListaDestinosTipo(string datoTipo)
		{
			DataTable dtLista = null;
			switch (datoTipo)
			{
				case "configuraciones":
					dtLista = dtListaConfiguracionesModelo;
					break;
				case "secciones":
					dtLista = dtListaSecciones;
					break;
				case "balanzas":
					dtLista = dtListaBalanzasTienda;
					break;
				case "gruposVendedores":
					dtLista = dtListaGruposVendedores;
					break;
			}
			return dtLista;
		}
		
		#endregion
		
		#region Ficheros
		
		/// <summary>
		/// Returns textoInicial unchanged when the dialog is cancelled or returns no name; the
		/// default filter offers .txt and .bck files.
		/// </summary>
		public static string CargarFichero(string textoInicial, string filter)
		{
			string fichero = textoInicial;
			OpenFileDialog dialogo = new OpenFileDialog();
			if (string.IsNullOrEmpty(filter))
			{
				dialogo.Filter = "*.txt, *.bck|*.txt;*.bck;";
			}
			else
			{
				dialogo.Filter = filter;
			}
			dialogo.Title = AccesoMensajes.ObtenerTraduccion("AbreFicheroImportacion");
			dialogo.FileName = textoInicial;
			if (dialogo.ShowDialog() == DialogResult.OK && dialogo.FileName.Length > 0)
			{
				fichero = dialogo.FileName.ToString();
			}
			return fichero;
		}
		
		
		/// <summary>
		/// Returns the index of the last CR LF pair in the record, or 0 when there is none.
		/// Example: a 130-byte record ending in 13,10 returns 128. The loop stops one byte early so
		/// registro[i + 1] stays in range.
		/// </summary>
		private static int PosicionCRLF(byte[] registro)
		{
			int posicion = 0;
			for (int i = 0; i < registro.Length - 1; i++)
			{
				if (registro[i] == 13 && registro[i + 1] == 10)
				{
					posicion = i;
				}
			}
			return posicion;
		}
		
		
		/// <summary>
		/// Tries the 130-byte layout first, then the 128-byte layout. inicioLinea reports where the
		/// record text starts: 2 for 130-byte records, 0 for 128-byte records, -1 when neither
		/// layout fits. That value is passed on to TratarFicheroDatos.
		/// </summary>
		internal static bool FicheroValido(CultureInfo cultura, string ficheroRegistros, string registrosTratar, out int inicioLinea)
		{
			bool valido = false;
			inicioLinea = -1;
			
			int longitudRegistro = 130;
			if (EsFicheroValido(cultura, ficheroRegistros, registrosTratar, longitudRegistro))
			{
				inicioLinea = 2;
				valido = true;
			}
			
			longitudRegistro = 128;
			if (!valido && EsFicheroValido(cultura, ficheroRegistros, registrosTratar, longitudRegistro))
			{
				inicioLinea = 0;
				valido = true;
			}
			return valido;
		}
		
		
		/// <summary>
		/// Reads the whole file and walks it in fixed-size records, ignoring a trailing partial
		/// record. Each record is decoded with the ANSI code page of the current UI culture. The
		/// two-letter type code is read at offset 2 for 130-byte records and offset 0 for 128-byte
		/// records. The file counts as valid once a code is found in registrosTratar.
		/// </summary>
		private static bool EsFicheroValido(CultureInfo cultura, string ficheroRegistros, string registrosTratar, int longitudRegistro)
		{
			string tipoRegistro;
			bool valido = false;
			byte[] contenido = File.ReadAllBytes(ficheroRegistros);
			for (int posicion = 0; posicion <= contenido.Length; posicion += longitudRegistro)
			{
				byte[] registro = new byte[longitudRegistro];
				if (contenido.Length - posicion >= longitudRegistro)
				{
					Buffer.BlockCopy(contenido, posicion, registro, 0, longitudRegistro);
					string textoRegistro = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage).GetString(registro);
					if (longitudRegistro == 130)
					{
						tipoRegistro = textoRegistro.Substring(2, 2);
					}
					else
					{
						tipoRegistro = textoRegistro.Substring(0, 2);
					}
					
					if (registrosTratar.Contains(tipoRegistro))
					{
						valido = true;
					}
					
					// A record containing a line break that is not the file's last record must be
					// followed directly by CR LF, otherwise the layout is rejected at once.
					if (PosicionCRLF(registro) > 0 && posicion + longitudRegistro != contenido.Length)
					{
						if (contenido[posicion + longitudRegistro] != 13 || contenido[posicion + longitudRegistro + 1] != 10)
						{
							return false;
						}
					}
					
					// When a CR LF follows the record, those two bytes are skipped so the next
					// record starts after them. Example: 128-byte records with line breaks are
					// read at 0, 130, 260.
					if (posicion + longitudRegistro == contenido.Length || (contenido[posicion + longitudRegistro] == 13 && contenido[posicion + longitudRegistro + 1] == 10))
					{
						posicion += 2;
					}
				}
			}
			return valido;
		}
		
		#endregion
		
		#region Eventos del formulario
		
		void btnValoresDefecto_Click(object sender, EventArgs e)
		{
			CargarDatosConexionBD_Defecto();
		}
					
		/// <summary>
		/// The button text decides the action. Connecting builds the connection string, makes sure
		/// the database exists, and runs the upgrade. Only a CORRECT result creates Registers and
		/// loads the tabs. UPGRADING only shows a message, and any other result leaves the screen
		/// unchanged. A null connection or an exception returns the screen to the disconnected
		/// state.
		/// </summary>
		void btnConectar_Click(object sender, EventArgs e)
		{
			//Obtener cadena de conexión a BD con los parámetros introducidos
			string server;
		    uint port;
		    string database;
			string stringConexion;
			if (btnConectar.Text == AccesoMensajes.ObtenerTraduccion("Conectar"))
			{
				//Conectar
				try
				{	//Obtener los datos de conexión		
					server = txtServidor.Text;
					// The spinner's Maximum of 65535 keeps the value within a valid port number.
					port = Convert.ToUInt32(upDownPuerto.Value);
					database = cboBasesDeDatos.Text;
					stringConexion = "Server=" + server + "; Database=" + database + "; User Id=" + Globales.Config.CadenaConexion.UserID + "; Password=" + Globales.Config.CadenaConexion.Password + ";Connection TimeOut = 10000; Port=" + port;
					
					//Comprobar si la BD existe, y si no existe crearla.
					System.Data.IDbConnection conexion = FuncionesGenerales.ConectarCrearBaseDatosDFS(stringConexion, server, port.ToString(), database);
				
			        if (conexion != null)
			        {
						//Actualizar la base de datos si es necesario
						bool confirmarActualizar = false;
				   		ResourceManager resources = AccesoMensajes.GetResource();
				        UpgradeDB.Upgrade.RESULT resultado = UpgradeDB.Upgrade.UpgradeDatabase(stringConexion, resources, ref confirmarActualizar);
						if (resultado == UpgradeDB.Upgrade.RESULT.CORRECT)
						{
							// registros must exist before CargarDatosImportar, which loads every
							// list through it.
							registros = new Registers(conexion);
							CambiarEstado(true);
							CargarDatosImportar();
						}
						else if (resultado == UpgradeDB.Upgrade.RESULT.UPGRADING)
						{
							CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("Actualizando"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
			        }
			        else
			        {
						CambiarEstado(false);
			        }
				}
				catch (Exception ex)
				{
					CambiarEstado(false);
					CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				//Desconectar
				CambiarEstado(false);
			}
		}
		
		
		/// <summary>
		/// Only .txt or .bck paths are accepted; anything else leaves the box as it was. A
		/// cancelled dialog returns the old text, which passes the check again if it already had
		/// such an extension.
		/// </summary>
		void btnCargarFichero_Click(object sender, EventArgs e)
		{
			string file = CargarFichero(txtFichero.Text, string.Empty);
			if (Path.GetExtension(file).Equals(".txt", StringComparison.CurrentCultureIgnoreCase) || Path.GetExtension(file).Equals(".bck", StringComparison.CurrentCultureIgnoreCase))
			{
				txtFichero.Text = file;
			}
		}
		
		
		void btnCargarFicheroVentas_Click(object sender, EventArgs e)
		{
			string file = CargarFichero(txtFicheroVentas.Text, string.Empty);
			if (Path.GetExtension(file).Equals(".txt", StringComparison.CurrentCultureIgnoreCase) || Path.GetExtension(file).Equals(".bck", StringComparison.CurrentCultureIgnoreCase))
			{
				txtFicheroVentas.Text = file;
			}
		}
		
		
		/// <summary>
		/// Sets the tooltip on every mouse move over either file button, translated in the current
		/// culture.
		/// </summary>
		void btnCargarFichero_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip((System.Windows.Forms.Control)sender, AccesoMensajes.ObtenerTraduccion("seleccionar") + " " + AccesoMensajes.ObtenerTraduccion("FicheroAImportar"));
		}
		
		
		/// <summary>
		/// Setting Handled discards the typed character whenever EsCarEspecialesOSimbolo returns
		/// true.
		/// </summary>
		void cboBasesDeDatos_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = FuncionesGenerales.EsCarEspecialesOSimbolo(e.KeyChar);
		}

		#endregion
		
		# region Eventos GridControl

		/// <summary>
		/// Shared by both views. Moving to another row refills the combo with that row's list,
		/// which also resets that row's Destino and id field to the first entry.
		/// </summary>
		void grvDatos_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			GridView grvCampo = (GridView)sender;
			DataRow dataRow = grvCampo.GetDataRow(grvCampo.FocusedRowHandle);
			if (dataRow != null)
			{
				CargarComboDestino(grvCampo, dataRow);
			}
		}
		
		/// <summary>
		/// Wired only to grvDatos. The first focus after loading fills the combo for the focused
		/// row, since no focus change has happened yet to do it.
		/// </summary>
		void grvDatos_GotFocus(object sender, EventArgs e)
		{
			if (conectando)
			{
				GridView grvCampo = (GridView)sender;
				DataRow dataRow = grvCampo.GetDataRow(grvCampo.FocusedRowHandle);
				if (dataRow != null)
				{
					CargarComboDestino(grvCampo, dataRow);
				}
				conectando = false;
			}
		}
		
		/// <summary>
		/// Shared by both views. For a non-empty Destino edit, the chosen name is written to the
		/// focused row and looked up in that row's cached list, and the id is stored in the field
		/// for its type. Rows with no cached list change only the text.
		/// </summary>
		void grvDatos_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			GridView grvCampo = (GridView)sender;
			if ("Destino".Equals(e.Column.FieldName) && grvCampo.IsValidRowHandle(e.RowHandle) && (!string.IsNullOrEmpty(Convert.ToString(e.Value))))
			{
				string destino = Convert.ToString(e.Value);
				DataRow dataRow = grvCampo.GetDataRow(grvCampo.FocusedRowHandle);
				if (dataRow != null)
				{
					string datoTipo = Convert.ToString(dataRow["TipoDato"]);
					dataRow["Destino"] = destino;
					DataTable dtLista = ObtenerListaDestinosTipo(datoTipo);
					if (dtLista != null)
					{
						int iDestino = ObtenerIdDestino(destino, dtLista);
						switch (datoTipo)
						{
							case "configuraciones":
								idConfiguracion = iDestino;
								break;
							case "secciones":
								idSeccion = iDestino;
								break;
							case "balanzas":
								idBalanza = iDestino;
								break;
							case "gruposVendedores":
								idGrupoVendedor = iDestino;
								break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Only grvDatos draws this. Destino cells of rows with no destination type are painted
		/// gray to show there is nothing to choose.
		/// </summary>
		void grvDatos_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			GridView grvCampo = (GridView)sender;
			if ((grvCampo.IsValidRowHandle(e.RowHandle)) && (e.RowHandle != GridControl.AutoFilterRowHandle))
			{
				if ("Destino".Equals(e.Column.FieldName))
				{
					string tipoDato = Convert.ToString(grvCampo.GetDataRow(e.RowHandle)["TipoDato"]);
					if (string.IsNullOrEmpty(tipoDato))
					{
						e.Appearance.BackColor = Color.LightGray;
					}
					else
					{
						e.Appearance.BackColor = Color.Transparent;
					}
				}
			}
		}
		
		
		/// <summary>
		/// The sender is the in-place editor, whose Parent is the grid control, so its main view
		/// gives the focused row. Edits on rows without a destination type are cancelled so their
		/// Destino stays empty.
		/// </summary>
		void riDestinoDatos_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			GridView grvCampo = (GridView)((GridControl)((DevExpress.XtraEditors.TextEdit)sender).Parent).MainView;
			DataRow dataRow = grvCampo.GetDataRow(grvCampo.FocusedRowHandle);
			if (dataRow != null)
			{
				string tipoDato = Convert.ToString(dataRow["TipoDato"]);
				if (string.IsNullOrEmpty(tipoDato))
				{					
					((CancelEventArgs)e).Cancel = true;
					e.NewValue = string.Empty;
				}
				grvCampo.RefreshData();
			}
		}	
		
		#endregion
		
		#region Eventos de los comboBox
		
		/// <summary>
		/// Reloads the configurations for the new model, which leaves riDestinoDatos holding
		/// configurations. If the focused row has a type, its combo is refilled; ItemArray[4] is
		/// TipoDato by the column order in CargarColumnas.
		/// </summary>
		void cboModelo_SelectedIndexChanged(object sender, EventArgs e)
		{
			CargarListaMaestroDestino(grvDatos, TipoDestino.configuraciones);
			DataRow dataRow = grvDatos.GetDataRow(grvDatos.FocusedRowHandle);
			if (dataRow != null)
			{
				if (dataRow.ItemArray[4].ToString() != string.Empty)
				{
					CargarComboDestino(grvDatos, dataRow);
				}	
			}
		}

		/// <summary>
		/// Reloads the scales for the new store, which also resets the scale destination and
		/// idBalanza to the first scale.
		/// </summary>
		void cboTienda_SelectedIndexChanged(object sender, EventArgs e)
		{
			CargarListaMaestroDestino(grvVentas, TipoDestino.balanzas);
		}

		#endregion

		#region Eventos de los botones

		/// <summary>
		/// After confirmation and path checks, the codes of every selected row are joined with ';'.
		/// Example: with only the first and third rows selected this gives
		/// "ZH;ZP;Z0;ZA;ZI;L2;L3;H2;H3;L5;AS;CW;PK". The user then picks a culture, the file layout
		/// is checked, and the codes, ids and layout offset go to TratarFicheroDatos.
		/// </summary>
		void btnImportarDatos_Click(object sender, EventArgs e)
		{
			try
			{
				if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("SobreescribirDatos"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					int inicioLinea = 0;
					string rutaFichero = Convert.ToString(txtFichero.Text).Trim();
					if (string.IsNullOrEmpty(rutaFichero))
					{
						//Evitar el error al no introducir nada en la ruta
						CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroNoValido"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						if (File.Exists(rutaFichero))
						{
							//El modelo
							int idModelo = 0;
							int.TryParse(Convert.ToString(cboModelo.SelectedValue), out idModelo);
							
							//Registros a tratar
							string registrosATratar = string.Empty;
							foreach (DataRow dr in this.dtGridDatos.Rows)
							{
								bool bSeleccionado = false;
								// A missing or non-boolean value parses as false, so that row is
								// not imported.
								bool.TryParse(dr["Seleccionado"].ToString(), out bSeleccionado);
								if (bSeleccionado)
								{
									if (string.IsNullOrEmpty(registrosATratar))
									{
										registrosATratar = dr["Registros"].ToString();
									}
									else
									{
										registrosATratar = registrosATratar + ";" + dr["Registros"].ToString();
									}
								}
							}	
							
							if (string.IsNullOrEmpty(registrosATratar))
							{
								CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("NoSeleccionDatos"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else
							{
								using (FrmSeleccionIdioma frm = new FrmSeleccionIdioma(this.registros.Conexion))
								if (frm.ShowDialog() == DialogResult.OK)
								{
									if (!FicheroValido(frm.CulturaSeleccionada, rutaFichero, registrosATratar, out inicioLinea))
									{
										CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroNoValido"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									}
									else
									{
										frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("ImportandoDatos"));
										// Runs on the UI thread between showing and hiding the
										// wait indicator; the catch below hides it again if the
										// import throws.
										registros.TratarFicheroDatos(frm.CulturaSeleccionada, idModelo, idConfiguracion, idSeccion, idGrupoVendedor, rutaFichero, registrosATratar, inicioLinea);
										frmEspera.OcultarReloj();
										CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroImportado"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
									}
								}
							}
						}
						else
						{
							CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroNoExiste"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Hides the wait indicator in case the exception happened while it was shown, then
				// logs and reports the error.
				frmEspera.OcultarReloj();
				Log.EscribirError(ex.StackTrace, ex.Message);
				CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}



		/// <summary>
		/// Same flow as the master-data import, for the single sales row. A selected scale row with
		/// idBalanza below 0, meaning the store has no scales, shows a message and stops through
		/// bevento. The store id, scale id and joined codes go to TratarFicheroVentas.
		/// </summary>
		void btnImportarVentas_Click(object sender, EventArgs e)
		{
			try
			{
				bool bevento = true;
				if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("SobreescribirVentas"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					string rutaFichero = Convert.ToString(txtFicheroVentas.Text).Trim();
					if (string.IsNullOrEmpty(rutaFichero))
					{
						//Evitar el error al no introducir nada en la ruta
						CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroNoValido"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						if (File.Exists(rutaFichero))
						{
							//La tienda
							int idTienda = 0;
							int.TryParse(Convert.ToString(cboTienda.SelectedValue), out idTienda);
							
							//Registros a tratar
							string registrosATratar = string.Empty;
							foreach (DataRow dr in this.dtGridVentas.Rows)
							{
								bool bSeleccionado = false;
								bool.TryParse(dr["Seleccionado"].ToString(), out bSeleccionado);
								if (bSeleccionado)
								{
									if (dr["TipoDato"].ToString() == "balanzas")
									{
										if (this.idBalanza < 0)
										{
											CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("BalanzaNoExiste"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
											registrosATratar = string.Empty;
											bevento = false;
											break;
										}
									}
									
									if (string.IsNullOrEmpty(registrosATratar))
									{
										registrosATratar = dr["Registros"].ToString();
									}
									else
									{
										registrosATratar = registrosATratar + ";" + dr["Registros"].ToString();
									}
								}
							}	
							
							if (bevento)
							{
								if (string.IsNullOrEmpty(registrosATratar))
								{
									CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("NoSeleccionDatos"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								}
								else
								{
									using (FrmSeleccionIdioma frm = new FrmSeleccionIdioma(this.registros.Conexion))
									if (frm.ShowDialog() == DialogResult.OK)
									{
										frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("ImportandoVentas"));
										registros.TratarFicheroVentas(frm.CulturaSeleccionada, idTienda, this.idBalanza, rutaFichero, registrosATratar);
										frmEspera.OcultarReloj();
										CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroImportado"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
									}
								}
							}
						}
						else
						{
							CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroNoExiste"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmEspera.OcultarReloj();
				Log.EscribirError(ex.StackTrace, ex.Message);
				CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		
		/// <summary>
		/// Refreshes the database list for whatever server and port are currently entered, with no
		/// preselected name.
		/// </summary>
		void btnCargarBDs_Click(object sender, EventArgs e)
		{
			FuncionesGenerales.CargarBasesDeDatosServidor(cboBasesDeDatos, txtServidor.Text, Convert.ToString(upDownPuerto.Value), string.Empty, true);
		}

		
		/// <summary>
		/// Only affects the master-data grid. The check box sits on a tab that is disabled until
		/// connecting, by which time dtGridDatos has been built.
		/// </summary>
		void chkSeleccionado_CheckedChanged(object sender, EventArgs e)
		{
			bool check = ((CheckBox)sender).Checked;
            foreach (DataRow dr in dtGridDatos.Rows)
            {
                dr["Seleccionado"] = check; 
            }
		}
		
		/// <summary>
		/// The button's DialogResult closes the form after this runs. If another database than the
		/// one received was chosen, the original culture is restored. Otherwise IdiomaDFSCambiado
		/// records whether the UI culture differs from culturaDFS.
		/// </summary>
		void btnCancelar_Click(object sender, EventArgs e)
		{
			if (!baseDatosDFS.Equals(cboBasesDeDatos.Text))
			{ // si ha conectado a otra BD, dejo el idioma que tenía en DFS
				GarbeLor.FuncionesGenerales.FuncionesIdiomas.SetUICulture(culturaDFS);
			}
			else
			{ // si no, miro si las culturas son distintas, y lo marco como cambiado
				if (!culturaDFS.Equals(Thread.CurrentThread.CurrentUICulture))
				{
					IdiomaDFSCambiado = true;
				}
			}
		}
		
		/// <summary>
		/// Opens the other import form with the global connection settings and the current UI
		/// culture; button1 is created with Visible set to false.
		/// </summary>
		void button1_Click(object sender, EventArgs e)
		{
			frmImportarRMS frm = new frmImportarRMS(Thread.CurrentThread.CurrentUICulture, GarbeLor.Globales.Config.CadenaConexion.Server, GarbeLor.Globales.Config.CadenaConexion.Port.ToString(), GarbeLor.Globales.Config.CadenaConexion.Database);
			frm.ShowDialog();
		}

		#endregion


		/// <summary>
		/// Disposes the designer component container when present, then the form and its child
		/// controls.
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
		/// Builds the controls and wires every handler used above. The tabs start disabled and the
		/// file boxes are read-only, so paths come only from the file dialogs. grvVentas shares
		/// grvDatos's focus-change and cell-change handlers but not its drawing or first-focus
		/// handlers. The TipoDato columns are never made visible.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportar));
			this.lblTitulo = new System.Windows.Forms.Label();
			this.btnCancelar = new System.Windows.Forms.Button();
			this.txtFicheroVentas = new System.Windows.Forms.TextBox();
			this.lblFicheroVentas = new System.Windows.Forms.Label();
			this.btnCargarFicheroVentas = new System.Windows.Forms.Button();
			this.lblTienda = new System.Windows.Forms.Label();
			this.cboTienda = new System.Windows.Forms.ComboBox();
			this.lblBasedatos = new System.Windows.Forms.Label();
			this.lblEstado = new System.Windows.Forms.Label();
			this.btnConectar = new System.Windows.Forms.Button();
			this.lblServidor = new System.Windows.Forms.Label();
			this.lblBD = new System.Windows.Forms.Label();
			this.btnValoresDefecto = new System.Windows.Forms.Button();
			this.lblPuerto = new System.Windows.Forms.Label();
			this.txtServidor = new System.Windows.Forms.TextBox();
			this.tcImportar = new System.Windows.Forms.TabControl();
			this.tabDatos = new System.Windows.Forms.TabPage();
			this.grouper1 = new GarbeLor.OtherControls.Grouper();
			this.lblDatosAImportar = new System.Windows.Forms.Label();
			this.chkSeleccionado = new System.Windows.Forms.CheckBox();
			this.grdDatos = new DevExpress.XtraGrid.GridControl();
			this.grvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcSeleccionadoDatos = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riSeleccionadoDatos = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gcDatosDatos = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riDatosDatos = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gcDestinoDatos = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riDestinoDatos = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.gcTipoDatos = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.btnImportarDatos = new System.Windows.Forms.Button();
			this.lblFichero = new System.Windows.Forms.Label();
			this.txtFichero = new System.Windows.Forms.TextBox();
			this.cboModelo = new System.Windows.Forms.ComboBox();
			this.lblModelo = new System.Windows.Forms.Label();
			this.btnCargarFichero = new System.Windows.Forms.Button();
			this.tabVentas = new System.Windows.Forms.TabPage();
			this.grouper2 = new GarbeLor.OtherControls.Grouper();
			this.grdVentas = new DevExpress.XtraGrid.GridControl();
			this.grvVentas = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcSeleccionadoVentas = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riSeleccionadoVentas = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gcDatosVentas = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riDatosVentas = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gcDestinoVentas = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riDestinoVentas = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.gcTipoVentas = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lblDatosAImportarVentas = new System.Windows.Forms.Label();
			this.btnImportarVentas = new System.Windows.Forms.Button();
			this.gbBaseDatos = new GarbeLor.OtherControls.Grouper();
			this.upDownPuerto = new System.Windows.Forms.NumericUpDown();
			this.cboBasesDeDatos = new System.Windows.Forms.ComboBox();
			this.btnCargarBDs = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.tcImportar.SuspendLayout();
			this.tabDatos.SuspendLayout();
			this.grouper1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riSeleccionadoDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riDatosDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riDestinoDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			this.tabVentas.SuspendLayout();
			this.grouper2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdVentas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvVentas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riSeleccionadoVentas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riDatosVentas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riDestinoVentas)).BeginInit();
			this.gbBaseDatos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownPuerto)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitulo
			// 
			this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
			this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitulo.ForeColor = System.Drawing.Color.White;
			this.lblTitulo.Location = new System.Drawing.Point(0, 0);
			this.lblTitulo.Name = "lblTitulo";
			this.lblTitulo.Size = new System.Drawing.Size(1013, 46);
			this.lblTitulo.TabIndex = 43;
			this.lblTitulo.Tag = "0";
			this.lblTitulo.Text = "Importación de ficheros";
			this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCancelar
			// 
			this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelar.BackgroundImage")));
			this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
			this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
			this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancelar.Location = new System.Drawing.Point(960, 717);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(40, 40);
			this.btnCancelar.TabIndex = 42;
			this.btnCancelar.Tag = "F";
			this.btnCancelar.UseVisualStyleBackColor = true;
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			// 
			// txtFicheroVentas
			// 
			this.txtFicheroVentas.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtFicheroVentas.Enabled = false;
			this.txtFicheroVentas.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFicheroVentas.Location = new System.Drawing.Point(274, 16);
			this.txtFicheroVentas.MaxLength = 1000;
			this.txtFicheroVentas.Name = "txtFicheroVentas";
			this.txtFicheroVentas.Size = new System.Drawing.Size(657, 32);
			this.txtFicheroVentas.TabIndex = 235;
			// 
			// lblFicheroVentas
			// 
			this.lblFicheroVentas.AutoEllipsis = true;
			this.lblFicheroVentas.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFicheroVentas.Location = new System.Drawing.Point(15, 19);
			this.lblFicheroVentas.Name = "lblFicheroVentas";
			this.lblFicheroVentas.Size = new System.Drawing.Size(253, 24);
			this.lblFicheroVentas.TabIndex = 236;
			this.lblFicheroVentas.Text = "Fichero a importar:";
			// 
			// btnCargarFicheroVentas
			// 
			this.btnCargarFicheroVentas.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCargarFicheroVentas.Image = ((System.Drawing.Image)(resources.GetObject("btnCargarFicheroVentas.Image")));
			this.btnCargarFicheroVentas.Location = new System.Drawing.Point(937, 16);
			this.btnCargarFicheroVentas.Name = "btnCargarFicheroVentas";
			this.btnCargarFicheroVentas.Size = new System.Drawing.Size(32, 32);
			this.btnCargarFicheroVentas.TabIndex = 234;
			this.btnCargarFicheroVentas.UseVisualStyleBackColor = true;
			this.btnCargarFicheroVentas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCargarFichero_MouseMove);
			this.btnCargarFicheroVentas.Click += new System.EventHandler(this.btnCargarFicheroVentas_Click);
			// 
			// lblTienda
			// 
			this.lblTienda.AutoEllipsis = true;
			this.lblTienda.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTienda.Location = new System.Drawing.Point(15, 59);
			this.lblTienda.Name = "lblTienda";
			this.lblTienda.Size = new System.Drawing.Size(253, 27);
			this.lblTienda.TabIndex = 207;
			this.lblTienda.Text = "Tienda destino:";
			// 
			// cboTienda
			// 
			this.cboTienda.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboTienda.BackColor = System.Drawing.SystemColors.Window;
			this.cboTienda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTienda.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboTienda.FormattingEnabled = true;
			this.cboTienda.Location = new System.Drawing.Point(274, 55);
			this.cboTienda.Name = "cboTienda";
			this.cboTienda.Size = new System.Drawing.Size(416, 32);
			this.cboTienda.TabIndex = 206;
			this.cboTienda.SelectedIndexChanged += new System.EventHandler(this.cboTienda_SelectedIndexChanged);
			// 
			// lblBasedatos
			// 
			this.lblBasedatos.AutoSize = true;
			this.lblBasedatos.BackColor = System.Drawing.Color.LightGray;
			this.lblBasedatos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBasedatos.ForeColor = System.Drawing.Color.Blue;
			this.lblBasedatos.Location = new System.Drawing.Point(16, 0);
			this.lblBasedatos.Name = "lblBasedatos";
			this.lblBasedatos.Size = new System.Drawing.Size(250, 24);
			this.lblBasedatos.TabIndex = 63;
			this.lblBasedatos.Text = "Base datos importación";
			// 
			// lblEstado
			// 
			this.lblEstado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEstado.ForeColor = System.Drawing.Color.Red;
			this.lblEstado.Location = new System.Drawing.Point(797, 116);
			this.lblEstado.Name = "lblEstado";
			this.lblEstado.Size = new System.Drawing.Size(173, 24);
			this.lblEstado.TabIndex = 62;
			this.lblEstado.Text = "-Desconectado-";
			this.lblEstado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnConectar
			// 
			this.btnConectar.BackColor = System.Drawing.SystemColors.Window;
			this.btnConectar.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnConectar.Image = global::CYVIREL.Properties.Resources.connect;
			this.btnConectar.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnConectar.Location = new System.Drawing.Point(810, 38);
			this.btnConectar.Name = "btnConectar";
			this.btnConectar.Size = new System.Drawing.Size(148, 55);
			this.btnConectar.TabIndex = 61;
			this.btnConectar.Text = "Conectar";
			this.btnConectar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnConectar.UseVisualStyleBackColor = false;
			this.btnConectar.Click += new System.EventHandler(this.btnConectar_Click);
			// 
			// lblServidor
			// 
			this.lblServidor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblServidor.ForeColor = System.Drawing.Color.Black;
			this.lblServidor.Location = new System.Drawing.Point(16, 38);
			this.lblServidor.Name = "lblServidor";
			this.lblServidor.Size = new System.Drawing.Size(238, 29);
			this.lblServidor.TabIndex = 55;
			this.lblServidor.Text = "Servidor:";
			this.lblServidor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBD
			// 
			this.lblBD.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBD.ForeColor = System.Drawing.Color.Black;
			this.lblBD.Location = new System.Drawing.Point(16, 115);
			this.lblBD.Name = "lblBD";
			this.lblBD.Size = new System.Drawing.Size(238, 29);
			this.lblBD.TabIndex = 57;
			this.lblBD.Text = "Base de datos:";
			this.lblBD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnValoresDefecto
			// 
			this.btnValoresDefecto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnValoresDefecto.FlatAppearance.BorderSize = 0;
			this.btnValoresDefecto.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnValoresDefecto.ForeColor = System.Drawing.Color.Black;
			this.btnValoresDefecto.Location = new System.Drawing.Point(700, 33);
			this.btnValoresDefecto.Name = "btnValoresDefecto";
			this.btnValoresDefecto.Size = new System.Drawing.Size(84, 113);
			this.btnValoresDefecto.TabIndex = 58;
			this.btnValoresDefecto.Text = "Valores defecto";
			this.btnValoresDefecto.UseVisualStyleBackColor = false;
			this.btnValoresDefecto.Click += new System.EventHandler(this.btnValoresDefecto_Click);
			// 
			// lblPuerto
			// 
			this.lblPuerto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPuerto.ForeColor = System.Drawing.Color.Black;
			this.lblPuerto.Location = new System.Drawing.Point(16, 75);
			this.lblPuerto.Name = "lblPuerto";
			this.lblPuerto.Size = new System.Drawing.Size(238, 29);
			this.lblPuerto.TabIndex = 54;
			this.lblPuerto.Text = "Puerto:";
			this.lblPuerto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtServidor
			// 
			this.txtServidor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtServidor.Location = new System.Drawing.Point(278, 35);
			this.txtServidor.Name = "txtServidor";
			this.txtServidor.Size = new System.Drawing.Size(416, 32);
			this.txtServidor.TabIndex = 53;
			// 
			// tcImportar
			// 
			this.tcImportar.Controls.Add(this.tabDatos);
			this.tcImportar.Controls.Add(this.tabVentas);
			this.tcImportar.Enabled = false;
			this.tcImportar.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tcImportar.Location = new System.Drawing.Point(12, 228);
			this.tcImportar.Name = "tcImportar";
			this.tcImportar.SelectedIndex = 0;
			this.tcImportar.Size = new System.Drawing.Size(990, 485);
			this.tcImportar.TabIndex = 66;
			// 
			// tabDatos
			// 
			this.tabDatos.BackColor = System.Drawing.Color.LightGray;
			this.tabDatos.Controls.Add(this.grouper1);
			this.tabDatos.Controls.Add(this.btnImportarDatos);
			this.tabDatos.Controls.Add(this.lblFichero);
			this.tabDatos.Controls.Add(this.txtFichero);
			this.tabDatos.Controls.Add(this.cboModelo);
			this.tabDatos.Controls.Add(this.lblModelo);
			this.tabDatos.Controls.Add(this.btnCargarFichero);
			this.tabDatos.Location = new System.Drawing.Point(4, 33);
			this.tabDatos.Name = "tabDatos";
			this.tabDatos.Padding = new System.Windows.Forms.Padding(3);
			this.tabDatos.Size = new System.Drawing.Size(982, 448);
			this.tabDatos.TabIndex = 0;
			this.tabDatos.Text = "Datos";
			// 
			// grouper1
			// 
			this.grouper1.BackgroundColor = System.Drawing.Color.LightGray;
			this.grouper1.BackgroundGradientColor = System.Drawing.Color.White;
			this.grouper1.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.Vertical;
			this.grouper1.BorderColor = System.Drawing.Color.White;
			this.grouper1.BorderThickness = 1F;
			this.grouper1.Controls.Add(this.lblDatosAImportar);
			this.grouper1.Controls.Add(this.chkSeleccionado);
			this.grouper1.Controls.Add(this.grdDatos);
			this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
			this.grouper1.GroupImage = null;
			this.grouper1.GroupTitle = "";
			this.grouper1.Location = new System.Drawing.Point(16, 98);
			this.grouper1.Name = "grouper1";
			this.grouper1.Padding = new System.Windows.Forms.Padding(20);
			this.grouper1.PaintGroupBox = false;
			this.grouper1.PaintGroupBoxBorder = false;
			this.grouper1.RoundCorners = 10;
			this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
			this.grouper1.ShadowControl = false;
			this.grouper1.ShadowThickness = 3;
			this.grouper1.Size = new System.Drawing.Size(953, 294);
			this.grouper1.TabIndex = 243;
			// 
			// lblDatosAImportar
			// 
			this.lblDatosAImportar.AutoSize = true;
			this.lblDatosAImportar.BackColor = System.Drawing.Color.LightGray;
			this.lblDatosAImportar.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDatosAImportar.ForeColor = System.Drawing.Color.Blue;
			this.lblDatosAImportar.Location = new System.Drawing.Point(16, 0);
			this.lblDatosAImportar.Name = "lblDatosAImportar";
			this.lblDatosAImportar.Size = new System.Drawing.Size(178, 24);
			this.lblDatosAImportar.TabIndex = 63;
			this.lblDatosAImportar.Text = "Datos a importar";
			// 
			// chkSeleccionado
			// 
			this.chkSeleccionado.AutoSize = true;
			this.chkSeleccionado.Checked = true;
			this.chkSeleccionado.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSeleccionado.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.chkSeleccionado.ForeColor = System.Drawing.Color.Black;
			this.chkSeleccionado.Location = new System.Drawing.Point(20, 33);
			this.chkSeleccionado.Name = "chkSeleccionado";
			this.chkSeleccionado.Size = new System.Drawing.Size(110, 17);
			this.chkSeleccionado.TabIndex = 240;
			this.chkSeleccionado.Text = "Seleccionar todos";
			this.chkSeleccionado.UseVisualStyleBackColor = true;
			this.chkSeleccionado.CheckedChanged += new System.EventHandler(this.chkSeleccionado_CheckedChanged);
			// 
			// grdDatos
			// 
			this.grdDatos.Location = new System.Drawing.Point(20, 57);
			this.grdDatos.LookAndFeel.SkinName = "Black";
			this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdDatos.MainView = this.grvDatos;
			this.grdDatos.Name = "grdDatos";
			this.grdDatos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.riSeleccionadoDatos,
			this.riDatosDatos,
			this.riDestinoDatos});
			this.grdDatos.Size = new System.Drawing.Size(918, 220);
			this.grdDatos.TabIndex = 239;
			this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.grvDatos,
			this.gridView1});
			// 
			// grvDatos
			// 
			this.grvDatos.Appearance.Empty.BackColor = System.Drawing.Color.DarkGray;
			this.grvDatos.Appearance.Empty.Options.UseBackColor = true;
			this.grvDatos.AppearancePrint.EvenRow.BackColor = System.Drawing.Color.LightBlue;
			this.grvDatos.AppearancePrint.EvenRow.Options.UseBackColor = true;
			this.grvDatos.AppearancePrint.OddRow.BackColor = System.Drawing.Color.AliceBlue;
			this.grvDatos.AppearancePrint.OddRow.Options.UseBackColor = true;
			this.grvDatos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grvDatos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gcSeleccionadoDatos,
			this.gcDatosDatos,
			this.gcDestinoDatos,
			this.gcTipoDatos});
			this.grvDatos.GridControl = this.grdDatos;
			this.grvDatos.Name = "grvDatos";
			this.grvDatos.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.grvDatos.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.grvDatos.OptionsCustomization.AllowFilter = false;
			this.grvDatos.OptionsCustomization.AllowQuickHideColumns = false;
			this.grvDatos.OptionsCustomization.AllowRowSizing = true;
			this.grvDatos.OptionsDetail.AllowZoomDetail = false;
			this.grvDatos.OptionsDetail.EnableMasterViewMode = false;
			this.grvDatos.OptionsDetail.ShowDetailTabs = false;
			this.grvDatos.OptionsDetail.SmartDetailExpand = false;
			this.grvDatos.OptionsMenu.EnableFooterMenu = false;
			this.grvDatos.OptionsPrint.EnableAppearanceEvenRow = true;
			this.grvDatos.OptionsPrint.EnableAppearanceOddRow = true;
			this.grvDatos.OptionsPrint.PrintFilterInfo = true;
			this.grvDatos.OptionsPrint.PrintFooter = false;
			this.grvDatos.OptionsPrint.PrintGroupFooter = false;
			this.grvDatos.OptionsPrint.UsePrintStyles = true;
			this.grvDatos.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grvDatos.OptionsView.ShowGroupPanel = false;
			this.grvDatos.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvDatos_FocusedRowChanged);
			this.grvDatos.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatos_CellValueChanging);
			this.grvDatos.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvDatos_CustomDrawCell);
			this.grvDatos.GotFocus += new System.EventHandler(this.grvDatos_GotFocus);
			// 
			// gcSeleccionadoDatos
			// 
			this.gcSeleccionadoDatos.Caption = "Seleccionado";
			this.gcSeleccionadoDatos.ColumnEdit = this.riSeleccionadoDatos;
			this.gcSeleccionadoDatos.FieldName = "Seleccionado";
			this.gcSeleccionadoDatos.Name = "gcSeleccionadoDatos";
			this.gcSeleccionadoDatos.Visible = true;
			this.gcSeleccionadoDatos.VisibleIndex = 0;
			this.gcSeleccionadoDatos.Width = 102;
			// 
			// riSeleccionadoDatos
			// 
			this.riSeleccionadoDatos.AutoHeight = false;
			this.riSeleccionadoDatos.Name = "riSeleccionadoDatos";
			// 
			// gcDatosDatos
			// 
			this.gcDatosDatos.Caption = "Datos";
			this.gcDatosDatos.ColumnEdit = this.riDatosDatos;
			this.gcDatosDatos.FieldName = "Datos";
			this.gcDatosDatos.Name = "gcDatosDatos";
			this.gcDatosDatos.OptionsColumn.AllowEdit = false;
			this.gcDatosDatos.Visible = true;
			this.gcDatosDatos.VisibleIndex = 1;
			this.gcDatosDatos.Width = 278;
			// 
			// riDatosDatos
			// 
			this.riDatosDatos.AutoHeight = false;
			this.riDatosDatos.Name = "riDatosDatos";
			// 
			// gcDestinoDatos
			// 
			this.gcDestinoDatos.Caption = "Destino";
			this.gcDestinoDatos.ColumnEdit = this.riDestinoDatos;
			this.gcDestinoDatos.FieldName = "Destino";
			this.gcDestinoDatos.Name = "gcDestinoDatos";
			this.gcDestinoDatos.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.gcDestinoDatos.Visible = true;
			this.gcDestinoDatos.VisibleIndex = 2;
			this.gcDestinoDatos.Width = 557;
			// 
			// riDestinoDatos
			// 
			this.riDestinoDatos.AutoHeight = false;
			this.riDestinoDatos.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.riDestinoDatos.Name = "riDestinoDatos";
			this.riDestinoDatos.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.riDestinoDatos.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riDestinoDatos_EditValueChanging);
			// 
			// gcTipoDatos
			// 
			this.gcTipoDatos.Caption = "Tipo";
			this.gcTipoDatos.FieldName = "TipoDato";
			this.gcTipoDatos.Name = "gcTipoDatos";
			// 
			// gridView1
			// 
			this.gridView1.GridControl = this.grdDatos;
			this.gridView1.Name = "gridView1";
			// 
			// btnImportarDatos
			// 
			this.btnImportarDatos.BackColor = System.Drawing.SystemColors.Window;
			this.btnImportarDatos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnImportarDatos.Image = ((System.Drawing.Image)(resources.GetObject("btnImportarDatos.Image")));
			this.btnImportarDatos.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnImportarDatos.Location = new System.Drawing.Point(314, 400);
			this.btnImportarDatos.Name = "btnImportarDatos";
			this.btnImportarDatos.Size = new System.Drawing.Size(354, 40);
			this.btnImportarDatos.TabIndex = 241;
			this.btnImportarDatos.Text = "Importar a Base de datos";
			this.btnImportarDatos.UseVisualStyleBackColor = false;
			this.btnImportarDatos.Click += new System.EventHandler(this.btnImportarDatos_Click);
			// 
			// lblFichero
			// 
			this.lblFichero.AutoEllipsis = true;
			this.lblFichero.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFichero.Location = new System.Drawing.Point(15, 19);
			this.lblFichero.Name = "lblFichero";
			this.lblFichero.Size = new System.Drawing.Size(235, 24);
			this.lblFichero.TabIndex = 233;
			this.lblFichero.Text = "Fichero a importar:";
			// 
			// txtFichero
			// 
			this.txtFichero.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtFichero.Enabled = false;
			this.txtFichero.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFichero.Location = new System.Drawing.Point(274, 16);
			this.txtFichero.MaxLength = 1000;
			this.txtFichero.Name = "txtFichero";
			this.txtFichero.Size = new System.Drawing.Size(657, 32);
			this.txtFichero.TabIndex = 232;
			// 
			// cboModelo
			// 
			this.cboModelo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboModelo.BackColor = System.Drawing.SystemColors.Window;
			this.cboModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboModelo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboModelo.FormattingEnabled = true;
			this.cboModelo.Location = new System.Drawing.Point(274, 54);
			this.cboModelo.Name = "cboModelo";
			this.cboModelo.Size = new System.Drawing.Size(416, 32);
			this.cboModelo.TabIndex = 204;
			this.cboModelo.SelectedIndexChanged += new System.EventHandler(this.cboModelo_SelectedIndexChanged);
			// 
			// lblModelo
			// 
			this.lblModelo.AutoEllipsis = true;
			this.lblModelo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblModelo.Location = new System.Drawing.Point(15, 59);
			this.lblModelo.Name = "lblModelo";
			this.lblModelo.Size = new System.Drawing.Size(235, 27);
			this.lblModelo.TabIndex = 205;
			this.lblModelo.Text = "Modelo destino:";
			// 
			// btnCargarFichero
			// 
			this.btnCargarFichero.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCargarFichero.Image = ((System.Drawing.Image)(resources.GetObject("btnCargarFichero.Image")));
			this.btnCargarFichero.Location = new System.Drawing.Point(937, 16);
			this.btnCargarFichero.Name = "btnCargarFichero";
			this.btnCargarFichero.Size = new System.Drawing.Size(32, 32);
			this.btnCargarFichero.TabIndex = 231;
			this.btnCargarFichero.UseVisualStyleBackColor = true;
			this.btnCargarFichero.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCargarFichero_MouseMove);
			this.btnCargarFichero.Click += new System.EventHandler(this.btnCargarFichero_Click);
			// 
			// tabVentas
			// 
			this.tabVentas.BackColor = System.Drawing.Color.LightGray;
			this.tabVentas.Controls.Add(this.grouper2);
			this.tabVentas.Controls.Add(this.txtFicheroVentas);
			this.tabVentas.Controls.Add(this.lblFicheroVentas);
			this.tabVentas.Controls.Add(this.cboTienda);
			this.tabVentas.Controls.Add(this.btnCargarFicheroVentas);
			this.tabVentas.Controls.Add(this.lblTienda);
			this.tabVentas.Controls.Add(this.btnImportarVentas);
			this.tabVentas.Location = new System.Drawing.Point(4, 33);
			this.tabVentas.Name = "tabVentas";
			this.tabVentas.Padding = new System.Windows.Forms.Padding(3);
			this.tabVentas.Size = new System.Drawing.Size(982, 448);
			this.tabVentas.TabIndex = 1;
			this.tabVentas.Text = "Ventas";
			// 
			// grouper2
			// 
			this.grouper2.BackgroundColor = System.Drawing.Color.LightGray;
			this.grouper2.BackgroundGradientColor = System.Drawing.Color.White;
			this.grouper2.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.Vertical;
			this.grouper2.BorderColor = System.Drawing.Color.White;
			this.grouper2.BorderThickness = 1F;
			this.grouper2.Controls.Add(this.grdVentas);
			this.grouper2.Controls.Add(this.lblDatosAImportarVentas);
			this.grouper2.CustomGroupBoxColor = System.Drawing.Color.White;
			this.grouper2.GroupImage = null;
			this.grouper2.GroupTitle = "";
			this.grouper2.Location = new System.Drawing.Point(16, 98);
			this.grouper2.Name = "grouper2";
			this.grouper2.Padding = new System.Windows.Forms.Padding(20);
			this.grouper2.PaintGroupBox = false;
			this.grouper2.PaintGroupBoxBorder = false;
			this.grouper2.RoundCorners = 10;
			this.grouper2.ShadowColor = System.Drawing.Color.DarkGray;
			this.grouper2.ShadowControl = false;
			this.grouper2.ShadowThickness = 3;
			this.grouper2.Size = new System.Drawing.Size(953, 295);
			this.grouper2.TabIndex = 244;
			// 
			// grdVentas
			// 
			this.grdVentas.Location = new System.Drawing.Point(20, 41);
			this.grdVentas.LookAndFeel.SkinName = "Black";
			this.grdVentas.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdVentas.MainView = this.grvVentas;
			this.grdVentas.Name = "grdVentas";
			this.grdVentas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.riSeleccionadoVentas,
			this.riDatosVentas,
			this.riDestinoVentas});
			this.grdVentas.Size = new System.Drawing.Size(918, 235);
			this.grdVentas.TabIndex = 238;
			this.grdVentas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.grvVentas});
			// 
			// grvVentas
			// 
			this.grvVentas.Appearance.Empty.BackColor = System.Drawing.Color.DarkGray;
			this.grvVentas.Appearance.Empty.Options.UseBackColor = true;
			this.grvVentas.AppearancePrint.EvenRow.BackColor = System.Drawing.Color.LightBlue;
			this.grvVentas.AppearancePrint.EvenRow.Options.UseBackColor = true;
			this.grvVentas.AppearancePrint.OddRow.BackColor = System.Drawing.Color.AliceBlue;
			this.grvVentas.AppearancePrint.OddRow.Options.UseBackColor = true;
			this.grvVentas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grvVentas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gcSeleccionadoVentas,
			this.gcDatosVentas,
			this.gcDestinoVentas,
			this.gcTipoVentas});
			this.grvVentas.GridControl = this.grdVentas;
			this.grvVentas.Name = "grvVentas";
			this.grvVentas.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.grvVentas.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.grvVentas.OptionsCustomization.AllowFilter = false;
			this.grvVentas.OptionsCustomization.AllowQuickHideColumns = false;
			this.grvVentas.OptionsCustomization.AllowRowSizing = true;
			this.grvVentas.OptionsDetail.AllowZoomDetail = false;
			this.grvVentas.OptionsDetail.EnableMasterViewMode = false;
			this.grvVentas.OptionsDetail.ShowDetailTabs = false;
			this.grvVentas.OptionsDetail.SmartDetailExpand = false;
			this.grvVentas.OptionsMenu.EnableFooterMenu = false;
			this.grvVentas.OptionsPrint.EnableAppearanceEvenRow = true;
			this.grvVentas.OptionsPrint.EnableAppearanceOddRow = true;
			this.grvVentas.OptionsPrint.PrintFilterInfo = true;
			this.grvVentas.OptionsPrint.PrintFooter = false;
			this.grvVentas.OptionsPrint.PrintGroupFooter = false;
			this.grvVentas.OptionsPrint.UsePrintStyles = true;
			this.grvVentas.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grvVentas.OptionsView.ShowGroupPanel = false;
			this.grvVentas.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvDatos_FocusedRowChanged);
			this.grvVentas.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatos_CellValueChanging);
			// 
			// gcSeleccionadoVentas
			// 
			this.gcSeleccionadoVentas.Caption = "Seleccionado";
			this.gcSeleccionadoVentas.ColumnEdit = this.riSeleccionadoVentas;
			this.gcSeleccionadoVentas.FieldName = "Seleccionado";
			this.gcSeleccionadoVentas.Name = "gcSeleccionadoVentas";
			this.gcSeleccionadoVentas.Visible = true;
			this.gcSeleccionadoVentas.VisibleIndex = 0;
			this.gcSeleccionadoVentas.Width = 102;
			// 
			// riSeleccionadoVentas
			// 
			this.riSeleccionadoVentas.AutoHeight = false;
			this.riSeleccionadoVentas.Name = "riSeleccionadoVentas";
			// 
			// gcDatosVentas
			// 
			this.gcDatosVentas.Caption = "Datos";
			this.gcDatosVentas.ColumnEdit = this.riDatosVentas;
			this.gcDatosVentas.FieldName = "Datos";
			this.gcDatosVentas.Name = "gcDatosVentas";
			this.gcDatosVentas.OptionsColumn.AllowEdit = false;
			this.gcDatosVentas.Visible = true;
			this.gcDatosVentas.VisibleIndex = 1;
			this.gcDatosVentas.Width = 278;
			// 
			// riDatosVentas
			// 
			this.riDatosVentas.AutoHeight = false;
			this.riDatosVentas.Name = "riDatosVentas";
			// 
			// gcDestinoVentas
			// 
			this.gcDestinoVentas.Caption = "Destino";
			this.gcDestinoVentas.ColumnEdit = this.riDestinoVentas;
			this.gcDestinoVentas.FieldName = "Destino";
			this.gcDestinoVentas.Name = "gcDestinoVentas";
			this.gcDestinoVentas.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.gcDestinoVentas.Visible = true;
			this.gcDestinoVentas.VisibleIndex = 2;
			this.gcDestinoVentas.Width = 557;
			// 
			// riDestinoVentas
			// 
			this.riDestinoVentas.AutoHeight = false;
			this.riDestinoVentas.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.riDestinoVentas.Name = "riDestinoVentas";
			this.riDestinoVentas.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// gcTipoVentas
			// 
			this.gcTipoVentas.Caption = "Tipo";
			this.gcTipoVentas.FieldName = "TipoDato";
			this.gcTipoVentas.Name = "gcTipoVentas";
			// 
			// lblDatosAImportarVentas
			// 
			this.lblDatosAImportarVentas.AutoSize = true;
			this.lblDatosAImportarVentas.BackColor = System.Drawing.Color.LightGray;
			this.lblDatosAImportarVentas.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDatosAImportarVentas.ForeColor = System.Drawing.Color.Blue;
			this.lblDatosAImportarVentas.Location = new System.Drawing.Point(16, 0);
			this.lblDatosAImportarVentas.Name = "lblDatosAImportarVentas";
			this.lblDatosAImportarVentas.Size = new System.Drawing.Size(178, 24);
			this.lblDatosAImportarVentas.TabIndex = 63;
			this.lblDatosAImportarVentas.Text = "Datos a importar";
			// 
			// btnImportarVentas
			// 
			this.btnImportarVentas.BackColor = System.Drawing.SystemColors.Window;
			this.btnImportarVentas.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnImportarVentas.Image = ((System.Drawing.Image)(resources.GetObject("btnImportarVentas.Image")));
			this.btnImportarVentas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnImportarVentas.Location = new System.Drawing.Point(314, 400);
			this.btnImportarVentas.Name = "btnImportarVentas";
			this.btnImportarVentas.Size = new System.Drawing.Size(354, 40);
			this.btnImportarVentas.TabIndex = 242;
			this.btnImportarVentas.Text = "Importar a Base de datos";
			this.btnImportarVentas.UseVisualStyleBackColor = false;
			this.btnImportarVentas.Click += new System.EventHandler(this.btnImportarVentas_Click);
			// 
			// gbBaseDatos
			// 
			this.gbBaseDatos.BackgroundColor = System.Drawing.Color.LightGray;
			this.gbBaseDatos.BackgroundGradientColor = System.Drawing.Color.White;
			this.gbBaseDatos.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.Vertical;
			this.gbBaseDatos.BorderColor = System.Drawing.Color.White;
			this.gbBaseDatos.BorderThickness = 1F;
			this.gbBaseDatos.Controls.Add(this.upDownPuerto);
			this.gbBaseDatos.Controls.Add(this.cboBasesDeDatos);
			this.gbBaseDatos.Controls.Add(this.btnCargarBDs);
			this.gbBaseDatos.Controls.Add(this.lblBasedatos);
			this.gbBaseDatos.Controls.Add(this.lblEstado);
			this.gbBaseDatos.Controls.Add(this.txtServidor);
			this.gbBaseDatos.Controls.Add(this.btnConectar);
			this.gbBaseDatos.Controls.Add(this.lblPuerto);
			this.gbBaseDatos.Controls.Add(this.lblServidor);
			this.gbBaseDatos.Controls.Add(this.btnValoresDefecto);
			this.gbBaseDatos.Controls.Add(this.lblBD);
			this.gbBaseDatos.CustomGroupBoxColor = System.Drawing.Color.White;
			this.gbBaseDatos.GroupImage = null;
			this.gbBaseDatos.GroupTitle = "";
			this.gbBaseDatos.Location = new System.Drawing.Point(12, 59);
			this.gbBaseDatos.Name = "gbBaseDatos";
			this.gbBaseDatos.Padding = new System.Windows.Forms.Padding(20);
			this.gbBaseDatos.PaintGroupBox = false;
			this.gbBaseDatos.PaintGroupBoxBorder = false;
			this.gbBaseDatos.RoundCorners = 10;
			this.gbBaseDatos.ShadowColor = System.Drawing.Color.DarkGray;
			this.gbBaseDatos.ShadowControl = false;
			this.gbBaseDatos.ShadowThickness = 3;
			this.gbBaseDatos.Size = new System.Drawing.Size(990, 157);
			this.gbBaseDatos.TabIndex = 67;
			// 
			// upDownPuerto
			// 
			this.upDownPuerto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.upDownPuerto.Location = new System.Drawing.Point(278, 72);
			this.upDownPuerto.Maximum = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			this.upDownPuerto.Name = "upDownPuerto";
			this.upDownPuerto.Size = new System.Drawing.Size(416, 32);
			this.upDownPuerto.TabIndex = 67;
			// 
			// cboBasesDeDatos
			// 
			this.cboBasesDeDatos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboBasesDeDatos.FormattingEnabled = true;
			this.cboBasesDeDatos.Location = new System.Drawing.Point(278, 112);
			this.cboBasesDeDatos.MaxLength = 40;
			this.cboBasesDeDatos.Name = "cboBasesDeDatos";
			this.cboBasesDeDatos.Size = new System.Drawing.Size(376, 32);
			this.cboBasesDeDatos.TabIndex = 66;
			this.cboBasesDeDatos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBasesDeDatos_KeyPress);
			// 
			// btnCargarBDs
			// 
			this.btnCargarBDs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCargarBDs.BackgroundImage")));
			this.btnCargarBDs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCargarBDs.Location = new System.Drawing.Point(660, 112);
			this.btnCargarBDs.Name = "btnCargarBDs";
			this.btnCargarBDs.Size = new System.Drawing.Size(34, 32);
			this.btnCargarBDs.TabIndex = 65;
			this.btnCargarBDs.UseVisualStyleBackColor = true;
			this.btnCargarBDs.Click += new System.EventHandler(this.btnCargarBDs_Click);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Window;
			this.button1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button1.Location = new System.Drawing.Point(787, 219);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(208, 40);
			this.button1.TabIndex = 246;
			this.button1.Text = "De RMS a DFS";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// FrmImportar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGray;
			this.ClientSize = new System.Drawing.Size(1013, 766);
			this.ControlBox = false;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.gbBaseDatos);
			this.Controls.Add(this.tcImportar);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.lblTitulo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmImportar";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.tcImportar.ResumeLayout(false);
			this.tabDatos.ResumeLayout(false);
			this.tabDatos.PerformLayout();
			this.grouper1.ResumeLayout(false);
			this.grouper1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riSeleccionadoDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riDatosDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riDestinoDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			this.tabVentas.ResumeLayout(false);
			this.tabVentas.PerformLayout();
			this.grouper2.ResumeLayout(false);
			this.grouper2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdVentas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvVentas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riSeleccionadoVentas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riDatosVentas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riDestinoVentas)).EndInit();
			this.gbBaseDatos.ResumeLayout(false);
			this.gbBaseDatos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownPuerto)).EndInit();
			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button btnCancelar;
		protected System.Windows.Forms.Label lblTitulo;
		private System.Windows.Forms.Label lblBD;
		private System.Windows.Forms.Label lblPuerto;
		private System.Windows.Forms.TextBox txtServidor;
		private System.Windows.Forms.Label lblServidor;
		private System.Windows.Forms.Button btnValoresDefecto;
		private System.Windows.Forms.Label lblEstado;
		private System.Windows.Forms.Button btnConectar;
		private System.Windows.Forms.Label lblBasedatos;
		private System.Windows.Forms.Label lblTienda;
		private System.Windows.Forms.ComboBox cboTienda;
		private System.Windows.Forms.TextBox txtFicheroVentas;
		private System.Windows.Forms.Label lblFicheroVentas;
		private System.Windows.Forms.Button btnCargarFicheroVentas;
		private System.Windows.Forms.TabControl tcImportar;
		private System.Windows.Forms.TabPage tabDatos;
		private System.Windows.Forms.Label lblFichero;
		private System.Windows.Forms.TextBox txtFichero;
		private System.Windows.Forms.ComboBox cboModelo;
		private System.Windows.Forms.Label lblModelo;
		private System.Windows.Forms.Button btnCargarFichero;
		private System.Windows.Forms.TabPage tabVentas;
		private GarbeLor.OtherControls.Grouper gbBaseDatos;
		private System.Windows.Forms.ComboBox cboBasesDeDatos;
		private System.Windows.Forms.NumericUpDown upDownPuerto;
		private System.Windows.Forms.Button btnImportarDatos;
		private System.Windows.Forms.Button btnImportarVentas;
		private System.Windows.Forms.Button btnCargarBDs;
		private GarbeLor.OtherControls.Grouper grouper1;
		private System.Windows.Forms.Label lblDatosAImportar;
		private System.Windows.Forms.CheckBox chkSeleccionado;
		private GarbeLor.OtherControls.Grouper grouper2;
		protected DevExpress.XtraGrid.Views.Grid.GridView grvDatos;
		protected DevExpress.XtraGrid.Views.Grid.GridView grvVentas;
		private DevExpress.XtraGrid.Columns.GridColumn gcTipoDatos;
		private DevExpress.XtraGrid.Columns.GridColumn gcDestinoDatos;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gcTipoVentas;
		private DevExpress.XtraGrid.Columns.GridColumn gcDatosVentas;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riDatosVentas;
		private DevExpress.XtraGrid.Columns.GridColumn gcDestinoVentas;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riDestinoVentas;
		private DevExpress.XtraGrid.Columns.GridColumn gcSeleccionadoVentas;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riSeleccionadoVentas;
		protected DevExpress.XtraGrid.GridControl grdVentas;
		private DevExpress.XtraGrid.Columns.GridColumn gcSeleccionadoDatos;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riSeleccionadoDatos;
		private System.Windows.Forms.Label lblDatosAImportarVentas;
		private DevExpress.XtraGrid.Columns.GridColumn gcDatosDatos;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riDatosDatos;
		/// <summary>
		/// The single combo editor for the Destino column of grvDatos; its items always hold the
		/// list of whichever type was loaded last.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riDestinoDatos;
		protected DevExpress.XtraGrid.GridControl grdDatos;
		private System.Windows.Forms.Button button1;
    }
}
