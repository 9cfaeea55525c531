#define BALANZA_GUARDAR_ESTADO
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;
using Formato;

namespace Mantenimientos.Controls
{
	public partial class FrmMultitienda : System.Windows.Forms.Form
	{
		#region Atributos
		private frmMenuDesign oFrmMenuDesign ;
		private System.Collections.Hashtable tiendas = new System.Collections.Hashtable();
		private Hashtable nodosControles = new Hashtable();
		private bool licenciaCaducada;
		private Thread oThreadPing = null;
		private bool bParar;
		private ToolTip toolTip = new ToolTip();
		#endregion

		#region Propiedades
		public Hashtable Tiendas
		{
		    get { return tiendas; }
		}

		public MyFormShop TiendaSeleccionada
		{
			get 
			{
				MyFormShop oTiendaSeleccionada = null;

				if (tabTiendas.SelectedTab != null && tiendas[tabTiendas.SelectedTab.Tag] != null)
				{
					oTiendaSeleccionada = (MyFormShop)tiendas[tabTiendas.SelectedTab.Tag];
				}
				return oTiendaSeleccionada;
			}
		}

		public bool LicenciaCaducada
		{
			get
			{
				return licenciaCaducada;
			}
		}
		#endregion

		#region Constructor
		public FrmMultitienda(frmMenuDesign oFrmMenuDesign_)
		{
			InitializeComponent();
			// draws the pictures of the scale states of the ping, which the image list holds blank: grey not asked, green answers, red does not
			Color[] estados = { Color.Gray, Color.LimeGreen, Color.Red };
			for (int i = 0; i < estados.Length; i++)
			{
				Bitmap imagen = new Bitmap(imageList.ImageSize.Width, imageList.ImageSize.Height);
				using (Graphics g = Graphics.FromImage(imagen)) g.FillEllipse(new SolidBrush(estados[i]), 2, 2, imagen.Width - 4, imagen.Height - 4);
				imageList.Images[i + 1] = imagen;
			}

			oFrmMenuDesign = oFrmMenuDesign_;

			Tag = AccesoMensajes.ObtenerTraduccion("mnuEstructura"); 

			licenciaCaducada = !GarbeLor.FuncionesGenerales.EstadoLicencia("DFS_MTT", false);
		}
		#endregion

		#region Funciones privadas

		private TreeNode ObtenerTreeNodoTienda(MyFormShop tienda)
		{
			TreeNode oTiendaNodo = null;

			foreach (DictionaryEntry oDictionaryEntryControl in nodosControles)
			{
				if ((oDictionaryEntryControl.Value is MyFormShop) && ((MyFormShop)oDictionaryEntryControl.Value) == tienda)
				{
					oTiendaNodo = (TreeNode)oDictionaryEntryControl.Key;
					break;
				}
			}

			return oTiendaNodo;
		}

		private TreeNode ObtenerTreeNodoBalanza(MyButtonScale balanza)
		{
			TreeNode oBalanzaNodo = null;

			foreach (DictionaryEntry oDictionaryEntryControl in nodosControles)
			{
				if ((oDictionaryEntryControl.Value is MyButtonScale) && ((MyButtonScale)oDictionaryEntryControl.Value) == balanza)
				{
					oBalanzaNodo = (TreeNode)oDictionaryEntryControl.Key;
					break;
				}
			}

			return oBalanzaNodo;
		}

		private void CheckearBalanzas(int IdBalanza, int IdTienda, bool valor)
		{
			if (IdBalanza > 0 && IdTienda > 0)
			{
				string sQuery = string.Empty;

				if (valor)
				{
					sQuery = "UPDATE dat_balanza set Balanza_Seleccionada = 1 where IdTienda = " + IdTienda + " and IdBalanza = '" + IdBalanza + "' and IdEmpresa =" + Globales.IdEmpresa;
				}
				else
				{	
					sQuery = "UPDATE dat_balanza set Balanza_Seleccionada = 0 where IdTienda = " + IdTienda + " and IdBalanza = '" + IdBalanza + "' and IdEmpresa =" + Globales.IdEmpresa;
				}
				AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sQuery);

			}	
		}

		private void DoPing()
		{	
			object[] oKeys = null;
			object[] oValues = null;
			
			while (!bParar)
			{
				try
				{
					lock (nodosControles)
					{
						oKeys = new object[nodosControles.Count];
						oValues = new object[nodosControles.Count];
					
						nodosControles.Keys.CopyTo(oKeys, 0);
						nodosControles.Values.CopyTo(oValues, 0);
					}
				
					for (int i = 0; i < oKeys.Length; i++)
					{
						object oKeyNode = oKeys[i];
						object oValueNode = oValues[i];

						if (oValueNode is MyButtonScale)
						{
							string nameEstado = "1-" + ((MyButtonScale)oValueNode).IdTienda + "-" + ((MyButtonScale)oValueNode).IdBalanza;
							int resultPing = -1;

							try
							{
								using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
								if (((int)ping.Send(FuncionesGenerales.IPSinCeros(((MyButtonScale)oValueNode).DireccionIp), 200).Status) == ((int)System.Net.NetworkInformation.IPStatus.Success))
								{
									SetResultPing(1, (TreeNode)oKeyNode);
									resultPing = 1;
									System.Threading.Thread.Sleep(1000);
								}
								else
								{
									SetResultPing(0, (TreeNode)oKeyNode);
									resultPing = 0;
								}
							}
							catch (Exception)
							{
								SetResultPing(0, (TreeNode)oKeyNode);
								resultPing = 0;
							}
							finally
							{
								if (Globales.EstadosPing[nameEstado] == null )
								{
									Globales.EstadosPing.Add(nameEstado, resultPing);
								}
								else
								{
									Globales.EstadosPing[nameEstado] = resultPing;
								}

								Application.DoEvents();
								System.Threading.Thread.Sleep(1);
							}
						}
						if (bParar)
						{
							break;
						}
					}
				}
				catch
				{
				}
			}

			if (oKeys != null)
			{
				for (int j = 0; j < oKeys.Length; j++)
				{
					object oKeyNode = oKeys[j];
					object oValueNode = oValues[j];
		
					if (oValueNode is MyButtonScale)
					{
						SetResultPing(-1, (TreeNode)oKeyNode);

						string nameEstado = "1-" + ((MyButtonScale)oValueNode).IdTienda + "-" + ((MyButtonScale)oValueNode).IdBalanza;
						if (Globales.EstadosPing[nameEstado] == null)
						{
							Globales.EstadosPing.Add(nameEstado, -1);
						}
						else
						{
							Globales.EstadosPing[nameEstado] = -1;
						}
					}
				}
			}
		}

		private delegate void SetResultado(int iResult, TreeNode oNodo);
		private void SetResultPing(int iResult, TreeNode oNodo)
		{
			if (treeTiendasBalanzas.InvokeRequired)
			{
				SetResultado d = new SetResultado(this.SetResultPing) ;
				// while another screen is open the panel has no window: its nodes wait for the next round
				if (IsHandleCreated)
					this.Invoke(d, new object[]{ iResult, oNodo }) ;
			}
			else
			{
				if (iResult == 1)
				{
					if (oNodo.ImageIndex != 2)
					{
						oNodo.ImageIndex = 2;
						oNodo.SelectedImageIndex = 2;
					}
				}
				else if (iResult == 0)
				{
					if (oNodo.ImageIndex != 3)
					{
						oNodo.ImageIndex = 3;
						oNodo.SelectedImageIndex = 3;
					}
				}
				else if (iResult == -1)
				{
					if (oNodo.ImageIndex != 1)
					{
						oNodo.ImageIndex = 1;
						oNodo.SelectedImageIndex = 1;
					}
				}
			} 
		}
		#endregion

		#region Funciones Publicas

		public void CargarTiendas(DataSet ds, int anchuraTienda, int alturaTienda)
		{
			Width = anchuraTienda;
			Height = alturaTienda;

			tabTiendas.Width = anchuraTienda;
			tabTiendas.Height = alturaTienda;

			tiendas.Clear();
			lock (nodosControles)
			{
				nodosControles.Clear();
			}
			tabTiendas.TabPages.Clear();
			treeTiendasBalanzas.Nodes.Clear();

			DataRow[] rows = ds.Tables[1].Select("IdEmpresa = " + GarbeLor.Globales.IdEmpresa);
			int nTiendas = rows.Length;
			if (LicenciaCaducada)
			{
				//Cuando la licencia es caducada solo cargamos la primera tienda
				nTiendas = Math.Min(1, rows.Length);
			}

			for (int i = 0; i < nTiendas; ++i)
			{
				DataRow fMaestra = rows[i];

				//Añadimos la pestaña para contener la pantalla de la tienda
				TabPage pestanya = new TabPage(Convert.ToString(fMaestra["Nombre"]));
				pestanya.BackColor = Color.DarkGray;

				//Añadimos la tienda
				MyFormShop tienda = new MyFormShop(fMaestra);
				tienda.Location = new Point(0, 0);
				tienda.Width = tabTiendas.Width - 7;
				tienda.Height = tabTiendas.Height - 32;
				tienda.Click += new EventHandler(MyFormShop_MyFormShopClick);
				tienda.CheckedChanged += new MyFormShop.CheckedChangedEvent(MyFormShop_CheckedChanged);

				tiendas.Add(tienda.IdTienda, tienda);

				//Añadimos el nodo del tree padre de las balanzas
				TreeNode oTiendaNodo = new TreeNode(Convert.ToString(fMaestra["Nombre"]));
				oTiendaNodo.ImageIndex = 0;
				oTiendaNodo.SelectedImageIndex = 0;
				
				//Añadimos las balanzas de dicha tienda
				DataRow[] tabRows = ds.Tables[2].Select("IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdTienda = " + fMaestra["IdTienda"]);
				foreach (DataRow fMaestraBalanzes in tabRows)
				{
					MyButtonScale oBalanza = CargarBalanza(tienda, fMaestraBalanzes);

					TreeNode oBalanzaNodo = new TreeNode(Convert.ToString(fMaestraBalanzes["DireccionLogica"]) + " - " + Convert.ToString(fMaestraBalanzes["Nombre"]));
#if (BALANZA_GUARDAR_ESTADO)
					if (Globales.bGuardarSeleccionActiva)
					{
						string sQuery = "Select Balanza_Seleccionada FROM dat_balanza where IdTienda = " + Convert.ToInt32(fMaestraBalanzes["IdTienda"]) + " and IdBalanza = " + Convert.ToInt32(fMaestraBalanzes["IdBalanza"]) + " and IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
						DataTable oDataTable = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sQuery).Tables[0];
						if (oDataTable.Rows.Count > 0)
						{
							if (Convert.ToInt32(oDataTable.Rows[0]["Balanza_Seleccionada"]) == 1)
							{
								oBalanzaNodo.Checked = true;
							}
							else
							{
								oBalanzaNodo.Checked = false;
							}
						}
					}
#endif
					oBalanzaNodo.ImageIndex = 1;
					oBalanzaNodo.SelectedImageIndex = 1;
					oBalanzaNodo.ForeColor = Color.Blue;

					oTiendaNodo.Nodes.Add(oBalanzaNodo);
					lock (nodosControles)
					{
						nodosControles.Add(oBalanzaNodo, oBalanza);
					}
				}
				//Añadimos el formulario de la tienda a la pestaña
				pestanya.Controls.Add(tienda);
				//Ponemos un tag a la pestaña que contendrá el id de la tienda
				pestanya.Tag = tienda.IdTienda;
				//Añadimos la pestaña al control de pestañas
				tabTiendas.TabPages.Add(pestanya);

				//Añadimos el nodo padre de las balanzas al tree de las tiendas y balanzas
				treeTiendasBalanzas.Nodes.Add(oTiendaNodo);
				lock (nodosControles)
				{
					nodosControles.Add(oTiendaNodo, tienda);
				}
			}

			treeTiendasBalanzas.ExpandAll();

			if (tabTiendas.TabPages.Count > 0)
			{
				tabTiendas_SelectedIndexChanged(null, new EventArgs());
			}
		}

		public void NuevaTienda()
		{
			licenciaCaducada = !GarbeLor.FuncionesGenerales.EstadoLicencia("DFS_MTT", true);
			if (!licenciaCaducada)
			{
				//Añadimos la pestaña para contener la pantalla de la tienda
				TabPage pestanya = new TabPage(string.Empty);
				pestanya.BackColor = Color.DarkGray;
				
				//Añadimos la tienda
				MyFormShop tienda = new MyFormShop();
				pestanya.Text = tienda.NombreTienda;
				tienda.Location = new Point(0, 0);
				tienda.Width = tabTiendas.Width - 7;
				tienda.Height = tabTiendas.Height - 32;
				tienda.Click += new EventHandler(MyFormShop_MyFormShopClick);
				tienda.CheckedChanged += new MyFormShop.CheckedChangedEvent(MyFormShop_CheckedChanged);
				//Ponemos un tag a la pestaña que contendrá el id de la tienda
				pestanya.Tag = tienda.IdTienda;

				tiendas.Add(tienda.IdTienda, tienda);
				//Añadimos el formulario de la tienda a la pestaña
				pestanya.Controls.Add(tienda);
				//Añadimos la pestaña al control de pestañas
				tabTiendas.TabPages.Add(pestanya);
				tabTiendas.SelectedTab = pestanya;

				//Añadimos el nodo del tree padre de las balanzas
				TreeNode oTiendaNodo = new TreeNode(tienda.NombreTienda);
				oTiendaNodo.ImageIndex = 0;
				oTiendaNodo.SelectedImageIndex = 0;
				//Añadimos el nodo padre de las balanzas al tree de las tiendas y balanzas
				treeTiendasBalanzas.Nodes.Add(oTiendaNodo);
				treeTiendasBalanzas.SelectedNode = oTiendaNodo;
				lock (nodosControles)
				{
					nodosControles.Add(oTiendaNodo, tienda);
				}
			}
		}

		public void NuevaBalanza(MyFormShop tienda)
		{
			try 
			{
				TreeNode oTiendaNodo = ObtenerTreeNodoTienda(tienda);
				if (oTiendaNodo != null)
				{
					//Añadimos la balanza
					int iIdBalanza = MyButtonScale.ObtenerNuevoIdBalanza(tienda.IdTienda);
					MyButtonScale oBalanza = new MyButtonScale(tienda.IdTienda, iIdBalanza, tienda.Height);
					oBalanza.MyButtonScaleClick += new MyButtonScale.MyButtonScaleClickEventHandler(MyButtonScale_MyButtonScaleClick);
					oBalanza.CheckedChanged += new MyButtonScale.CheckedChangedEvent(MyButtonScale_CheckedChanged);
					oBalanza.AddMyButtonScale(tienda);

					//Lanzamos la propiedad en el control para que nos guarde en la base de datos esta balanza
					oFrmMenuDesign.ResultadoClickSobreControl(oBalanza);

					//Añadimos el nodo del tree padre de las balanzas
					TreeNode oBalanzaNodo = new TreeNode(oBalanza.DireccionMaestra + " - " + oBalanza.Nombre);
					oBalanzaNodo.ImageIndex = 1;
					oBalanzaNodo.SelectedImageIndex = 1;
					oBalanzaNodo.ForeColor = Color.Blue;
					if (oTiendaNodo.Checked)
					{
						oBalanzaNodo.Checked = true;
						oBalanza.Chequeado = true;
					}
					//Añadimos las balanzas de dicha tienda
					oTiendaNodo.Nodes.Add(oBalanzaNodo);
					treeTiendasBalanzas.SelectedNode = oBalanzaNodo;

					lock (nodosControles)
					{
						nodosControles.Add(oBalanzaNodo, oBalanza);
					}
					oTiendaNodo.ExpandAll();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public MyButtonScale CargarBalanza(MyFormShop tienda, DataRow fMaestra)
		{
			try 
			{
				#region Secciones
				Design.FrmAsociacionSecciones.SeccionesArticulos oSeccionesArticulos = new Mantenimientos.Design.FrmAsociacionSecciones.SeccionesArticulos();
				
				string commandText = "SELECT IdSeccion FROM dat_balanzas_secciones WHERE " +
					"IdEmpresa=" + Convert.ToString(fMaestra["IdEmpresa"]) + " AND " +
					"IdTienda=" + Convert.ToString(fMaestra["IdTienda"]) + " AND " +
					"IdBalanza=" + Convert.ToString(fMaestra["IdBalanza"]);

				DataTable dtSecciones = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, commandText).Tables[0];
				oSeccionesArticulos.ListaSecciones = new List<int>();
				foreach (DataRow fila in dtSecciones.Rows)
				{
					int xIdSeccion = 0;
					int.TryParse(Convert.ToString(fila["IdSeccion"]), out xIdSeccion);
					oSeccionesArticulos.ListaSecciones.Add(xIdSeccion);
				}

				int xIdGrupoArticulos;
				if (int.TryParse(Convert.ToString(fMaestra["IdGrupoArticulos"]), out xIdGrupoArticulos))
				{
					oSeccionesArticulos.IdGrupoArticulos = xIdGrupoArticulos;
				}
				else
				{
					oSeccionesArticulos.IdGrupoArticulos = null;
				}
				#endregion

				#region Grupos Vendedores
				Design.FrmAsociacionGruposVendedores.GruposVendedores oGruposVendedores = new Mantenimientos.Design.FrmAsociacionGruposVendedores.GruposVendedores();

				commandText = "SELECT IdGrupo FROM dat_balanzas_grupos_vendedores WHERE " +
					"IdEmpresa=" + Convert.ToString(fMaestra["IdEmpresa"]) + " AND " +
					"IdTienda=" + Convert.ToString(fMaestra["IdTienda"]) + " AND " +
					"IdBalanza=" + Convert.ToString(fMaestra["IdBalanza"]);

				DataTable dtGrupos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, commandText).Tables[0];
				oGruposVendedores.ListaGrupos = new List<int>();
				foreach (DataRow fila in dtGrupos.Rows)
				{
					int xIdGrupo = 0;
					int.TryParse(Convert.ToString(fila["IdGrupo"]), out xIdGrupo);
					oGruposVendedores.ListaGrupos.Add(xIdGrupo);
				}

				int xIdTablaTeclaVendedor;
				if (int.TryParse(Convert.ToString(fMaestra["IdTablaTeclaVendedor"]), out xIdTablaTeclaVendedor))
				{
					oGruposVendedores.IdTablaTeclaVendedor = xIdTablaTeclaVendedor;
				}
				else
				{
					oGruposVendedores.IdTablaTeclaVendedor = null;
				}
				#endregion

				#region Cabeceras
				Hashtable htAsignacionesCabecera = new Hashtable();
				int xIdCabeceraTablaFormato = 0;
				if (int.TryParse(Convert.ToString(fMaestra["IdGrupoCabecerasFormato0"]), out xIdCabeceraTablaFormato))
				{
					htAsignacionesCabecera.Add(0, xIdCabeceraTablaFormato);
				}
				if (int.TryParse(Convert.ToString(fMaestra["IdGrupoCabecerasFormato1"]), out xIdCabeceraTablaFormato))
				{
					htAsignacionesCabecera.Add(1, xIdCabeceraTablaFormato);
				}
				if (int.TryParse(Convert.ToString(fMaestra["IdGrupoCabecerasFormato2"]), out xIdCabeceraTablaFormato))
				{
					htAsignacionesCabecera.Add(2, xIdCabeceraTablaFormato);
				}
				if (int.TryParse(Convert.ToString(fMaestra["IdGrupoCabecerasFormato3"]), out xIdCabeceraTablaFormato))
				{
					htAsignacionesCabecera.Add(3, xIdCabeceraTablaFormato);
				}
				#endregion

				//Añadimos la balanza
				MyButtonScale oBalanza = new MyButtonScale (
					Convert.ToInt32(fMaestra["IdTienda"]),
					Convert.ToInt32(fMaestra["IdBalanza"]),
					Convert.ToString(fMaestra["Nombre"]),
					Convert.ToString(fMaestra["DireccionLogica"]),
					Convert.ToString(fMaestra["Dir_IP_Publica"]),
					Convert.ToString(fMaestra["PuertoRecepcion_Rx"]),
					Convert.ToString(fMaestra["PuertoEnvio_Tx"]),
					Convert.ToInt32(fMaestra["BalanzaTradicional"]),
					fMaestra["IdConfiguracion"],
					Convert.ToInt32(fMaestra["XPosition"]),
					Convert.ToInt32(fMaestra["YPosition"]),
					Convert.ToInt32(fMaestra["Ancho"]),
					Convert.ToInt32(fMaestra["Alto"]),
					Convert.ToString(fMaestra["ColorFondo"]),
					Convert.ToInt32(fMaestra["TipoDisplay"]),
					oSeccionesArticulos,
					oGruposVendedores,
					htAsignacionesCabecera,
					fMaestra["IdPublicidad"],
					fMaestra["IdGrupoMacros"]
					);
				oBalanza.MyButtonScaleClick += new MyButtonScale.MyButtonScaleClickEventHandler(MyButtonScale_MyButtonScaleClick);
				oBalanza.CheckedChanged += new MyButtonScale.CheckedChangedEvent(MyButtonScale_CheckedChanged);

#if (BALANZA_GUARDAR_ESTADO)
				if (Globales.bGuardarSeleccionActiva)
				{
					string sQuery = "Select Balanza_Seleccionada FROM dat_balanza where IdTienda = " + Convert.ToInt32(fMaestra["IdTienda"]) + " and IdBalanza = " + Convert.ToInt32(fMaestra["IdBalanza"]) + " and IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
					DataTable oDataTable = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sQuery).Tables[0];
					
					if (oDataTable.Rows.Count > 0)
					{
						if (Convert.ToInt32(oDataTable.Rows[0]["Balanza_Seleccionada"]) == 1)
						{
							oBalanza.Chequeado = true;
						}
						else
						{
							oBalanza.Chequeado = false;
						}
					}
				}

#endif
				oBalanza.AddMyButtonScale(tienda);

				return oBalanza;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		
		public void EliminarTienda(MyFormShop tienda)
		{
			if (tienda != null && tiendas[tienda.IdTienda] != null)
			{
				TreeNode oTiendaNodo = ObtenerTreeNodoTienda(tienda);
				if (oTiendaNodo != null)
				{
					foreach (Control control in tienda.Controls)
					{
						if (control is MyButtonScale)
						{
							((MyButtonScale)control).EliminarBalanza();
						}
					}

					tabTiendas.TabPages.Remove((TabPage)((MyFormShop)tiendas[tienda.IdTienda]).Parent);
					tiendas.Remove(tienda.IdTienda);
					treeTiendasBalanzas.Nodes.Remove(oTiendaNodo);
					lock (nodosControles)
					{
						nodosControles.Remove(oTiendaNodo);
					}

					int iDecimalesVenta = Estilos.ObtenerDecimalesImporte();
					string sQuery =  "DELETE FROM dat_tienda WHERE IdEmpresa=" + GarbeLor.Globales.IdEmpresa + " AND IdTienda=" + tienda.IdTienda + ";"; 
					AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sQuery);

					int iDecimalesVentaActual = Estilos.ObtenerDecimalesImporte();
					if (iDecimalesVentaActual != iDecimalesVenta)
					{
						//Si hay diferencia se deberán actualizar todos los precios 
						FuncionesGenerales.CambiaTodosPrecios(iDecimalesVenta, iDecimalesVentaActual);
					}
				}
			}
		}

		public void EliminarBalanza(MyButtonScale balanza)
		{
			TreeNode oBalanzaNodo = ObtenerTreeNodoBalanza(balanza);
			lock (nodosControles)
			{
				nodosControles.Remove(oBalanzaNodo);
			}
			treeTiendasBalanzas.Nodes.Remove(oBalanzaNodo);
		}

		public void SeleccionarNodo(Control c)
		{
			if (c is MyFormShop)
			{
				TreeNode oTiendaNodo = ObtenerTreeNodoTienda((MyFormShop)c);
				treeTiendasBalanzas.SelectedNode = oTiendaNodo;
			}
			else if (c is MyButtonScale)
			{
				TreeNode oBalanzaNodo = ObtenerTreeNodoBalanza((MyButtonScale)c);
				treeTiendasBalanzas.SelectedNode = oBalanzaNodo;
			}
		}

		public void CambiarDatosTienda(MyFormShop tienda, string nombre)
		{
			TreeNode oTiendaNodo = ObtenerTreeNodoTienda(tienda);
			if (oTiendaNodo != null)
			{
				oTiendaNodo.Text = nombre;
			}
		}

		public void CambiarDatosBalanza(MyButtonScale balanza, string nombre, string direccionMaestra)
		{
			TreeNode oBalanzaNodo = ObtenerTreeNodoBalanza(balanza);
			if (oBalanzaNodo != null)
			{
				oBalanzaNodo.Text = direccionMaestra + " - " + nombre;
			}
		}

		public void CambiarDatosBalanza(MyButtonScale balanza, string nombre)
		{
			TreeNode oBalanzaNodo = ObtenerTreeNodoBalanza(balanza);
			if (oBalanzaNodo != null)
			{
				oBalanzaNodo.Text = nombre;
			}
		}
		#endregion

		#region Eventos

		private void MyFormShop_MyFormShopClick(object sender, EventArgs e)
		{		
			oFrmMenuDesign.ResultadoClickSobreControl((MyFormShop)sender);
		}

		private void MyFormShop_CheckedChanged(object sender, EventArgs e)
		{
			if (sender != null)
			{
				TreeNode oTiendaNodo = ObtenerTreeNodoTienda((MyFormShop)sender);

				if (oTiendaNodo != null && oTiendaNodo.Checked != ((MyFormShop)sender).Chequeado)
				{
					oTiendaNodo.Checked = ((MyFormShop)sender).Chequeado;
				}
			}
		}

		private void MyButtonScale_MyButtonScaleClick(object sender, EventArgs e)
		{	
			oFrmMenuDesign.ResultadoClickSobreControl((MyButtonScale)sender);
		}

		private void MyButtonScale_CheckedChanged(object sender, EventArgs e)
		{
			if (sender != null)
			{
				TreeNode oBalanzaNodo = ObtenerTreeNodoBalanza((MyButtonScale)sender);
				if (oBalanzaNodo != null)
				{
					oBalanzaNodo.Checked = ((MyButtonScale)sender).Chequeado;
				}
			}
		}

		private void tabTiendas_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabTiendas.SelectedTab != null && tiendas[tabTiendas.SelectedTab.Tag] != null)
			{
				oFrmMenuDesign.MuestraPropiedadesControl((MyFormShop)tiendas[tabTiendas.SelectedTab.Tag]);
				((MyFormShop)tiendas[tabTiendas.SelectedTab.Tag]).Select();
				SeleccionarNodo((MyFormShop)tiendas[tabTiendas.SelectedTab.Tag]);
				oFrmMenuDesign.ShowShop = true;
			}
		}

		private void FrmMultitienda_KeyDown(object sender, KeyEventArgs e)
		{
			//Eliminar control seleccionado
			if (e.KeyCode == Keys.Delete)
			{
				if ((TiendaSeleccionada != null)&&(GarbeLor.Globales.UsuarioActual.ModificarTiendaBalanza))
				{
					TiendaSeleccionada.EliminarElementosSeleccionados(true);
				}
			}
		}

		private void FrmMultitienda_Paint(object sender, PaintEventArgs e)
		{
			btnAbrirPanel.Location = new Point(btnAbrirPanel.Location.X, oFrmMenuDesign.gbEstructura.Location.Y + oFrmMenuDesign.btnTienda.Location.Y);
			btnCerrarPanel.Location = new Point(btnCerrarPanel.Location.X, btnAbrirPanel.Location.Y);
			this.btnBorrarSeleccionados.Enabled = GarbeLor.Globales.UsuarioActual.ModificarTiendaBalanza;
		}
		#endregion

		private void btnAbrirPanel_Click(object sender, EventArgs e)
		{
			btnAbrirPanel.Visible = false;
			pnlTreeView.Visible = true;
			FindForm().Refresh();
		}

		private void btnCerrarPanel_Click(object sender, EventArgs e)
		{
			pnlTreeView.Visible = false;
			btnAbrirPanel.Visible = true;
			FindForm().Refresh();
		}

		private void treeTiendasBalanzas_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (treeTiendasBalanzas.SelectedNode != null)
			{
				if (treeTiendasBalanzas.SelectedNode.Level == 0) //Tienda
				{
					if (nodosControles[treeTiendasBalanzas.SelectedNode] != null)
					{
						oFrmMenuDesign.MuestraPropiedadesControl((MyFormShop)nodosControles[treeTiendasBalanzas.SelectedNode]);
						oFrmMenuDesign.ShowShop = true;
						foreach (TabPage pTienda in tabTiendas.TabPages)
						{
							if (Convert.ToInt32(pTienda.Tag) == ((MyFormShop)nodosControles[treeTiendasBalanzas.SelectedNode]).IdTienda)
							{
								tabTiendas.SelectedTab = pTienda;
								break;
							}
						}
					}
				}
				else if (treeTiendasBalanzas.SelectedNode.Level == 1) //Balanza
				{
					if (nodosControles[treeTiendasBalanzas.SelectedNode] != null)
					{
						oFrmMenuDesign.MuestraPropiedadesControl((MyButtonScale)nodosControles[treeTiendasBalanzas.SelectedNode]);
						oFrmMenuDesign.ShowScale = true;
						foreach (TabPage pTienda in tabTiendas.TabPages)
						{
							if (Convert.ToInt32(pTienda.Tag) == ((MyButtonScale)nodosControles[treeTiendasBalanzas.SelectedNode]).IdTienda)
							{
								tabTiendas.SelectedIndexChanged -= new EventHandler(tabTiendas_SelectedIndexChanged);
								tabTiendas.SelectedTab = pTienda;
								tabTiendas.SelectedIndexChanged += new EventHandler(tabTiendas_SelectedIndexChanged);
								break;
							}
						}
					}
				}
			}
		}

		private void treeTiendasBalanzas_AfterCheck(object sender, TreeViewEventArgs e)
		{
			treeTiendasBalanzas.AfterCheck -= new TreeViewEventHandler(treeTiendasBalanzas_AfterCheck);
			if (e.Node.Level == 0)
			{
				if (e.Node.Checked)
				{
					foreach (TreeNode node in e.Node.Nodes)
					{
						if (node.Checked == false)
						{
							node.Checked = true;
							if (nodosControles[node] != null)
							{
								((MyButtonScale)nodosControles[node]).Chequeado = node.Checked;
								CheckearBalanzas(((MyButtonScale)nodosControles[node]).IdBalanza, ((MyButtonScale)nodosControles[node]).IdTienda, node.Checked);
							}
						}
					}
				}
				else
				{
					foreach (TreeNode node in e.Node.Nodes)
					{
						if (node.Checked)
						{
							node.Checked = false;
							if (nodosControles[node] != null)
							{
								((MyButtonScale)nodosControles[node]).Chequeado = node.Checked;
								CheckearBalanzas(((MyButtonScale)nodosControles[node]).IdBalanza, ((MyButtonScale)nodosControles[node]).IdTienda, node.Checked);
							}
						}
					}
				}
				if (nodosControles[e.Node] != null)
				{
					((MyFormShop)nodosControles[e.Node]).Chequeado = e.Node.Checked;
				}
			}
			else if (e.Node.Level == 1)
			{
				MyFormShop oTienda = null;
				if (nodosControles[e.Node.Parent] != null)
				{
					oTienda = (MyFormShop)nodosControles[e.Node.Parent];
				}

				MyButtonScale oBalanza = null;
				if (nodosControles[e.Node] != null)
				{
					oBalanza = (MyButtonScale)nodosControles[e.Node];
				}   
				
				if (e.Node.Parent.Checked && e.Node.Checked == false)
				{

					e.Node.Parent.Checked = false;

					if (oTienda != null && oTienda.Chequeado != e.Node.Parent.Checked)
					{
						oTienda.Chequeado = e.Node.Parent.Checked;
					}
				}
				if (oBalanza != null)
				{
					((MyButtonScale)nodosControles[e.Node]).Chequeado = e.Node.Checked;
					CheckearBalanzas(((MyButtonScale)nodosControles[e.Node]).IdBalanza, ((MyButtonScale)nodosControles[e.Node]).IdTienda, e.Node.Checked);
				}
			}
			treeTiendasBalanzas.AfterCheck += new TreeViewEventHandler(treeTiendasBalanzas_AfterCheck);
		}

		private void btnAbrirPanel_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip(((Control)sender), AccesoMensajes.ObtenerTraduccion("gbEstructura"));
		}

		private void btnMarcarTodo_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip(((Control)sender), AccesoMensajes.ObtenerTraduccion("marcarTodos"));
		}

		private void btnDesmarcarTodo_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip(((Control)sender), AccesoMensajes.ObtenerTraduccion("desmarcarTodos"));
		}

		private void btnBorrarSeleccionados_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip(((Control)sender), AccesoMensajes.ObtenerTraduccion("borrarSeleccionados"));
		}

		private void btnPing_MouseMove(object sender, MouseEventArgs e)
		{
			if (GarbeLor.Globales.PingActivado)
			{
				toolTip.SetToolTip(((Control)sender), AccesoMensajes.ObtenerTraduccion("desactivarTesteo"));
			}
			else
			{
				toolTip.SetToolTip(((Control)sender), AccesoMensajes.ObtenerTraduccion("activarTesteo"));	
			}
		}

		private void btnMarcarTodo_Click(object sender, EventArgs e)
		{
			foreach (TreeNode node in treeTiendasBalanzas.Nodes)
			{
				if (node.Checked == false)
				{
					node.Checked = true;
				}
			}
		}

		private void btnDesmarcarTodo_Click(object sender, EventArgs e)
		{
			foreach (TreeNode node in treeTiendasBalanzas.Nodes)
			{
				if (node.Checked)
				{
					node.Checked = false;
				}

				foreach (TreeNode subnode in node.Nodes)
				{
					if (subnode.Checked)
					{
						subnode.Checked = false;
					}
				}	
			}
		}

		private void btnBorrarSeleccionados_Click(object sender, EventArgs e)
		{
			if (GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("borrarElementosSeleccionados"), 
				GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{

				if(GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("estaSeguro"),
					GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					for (int i = treeTiendasBalanzas.Nodes.Count - 1; i >= 0; i--)
					{
						MyFormShop tienda = (MyFormShop)nodosControles[treeTiendasBalanzas.Nodes[i]];
						if (tienda != null)
						{
							tienda.EliminarElementosSeleccionados(false);
						}
					}
				}
			}
		}

		private void btnPing_Click(object sender, EventArgs e)
		{
			try
			{
				if (oThreadPing == null)
				{
					oThreadPing = new Thread(new System.Threading.ThreadStart(DoPing));
					oThreadPing.Start();
					Globales.PingActivado = true;
				}
				else
				{
					if (oThreadPing != null && oThreadPing.IsAlive == true)
					{
						bParar = true;
						while (oThreadPing != null && oThreadPing.IsAlive == true)
						{
							Application.DoEvents();
							Thread.Sleep(5);
						}
					}
					oThreadPing = null;
					bParar = false;
					Globales.PingActivado = false;
				}
			}
			catch (Exception ex)
			{
				CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				Log.EscribirError(ex.StackTrace, "Function: btnPing_Click --> " + ex.Message);
			}
		}

		private void FrmMultitienda_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (oThreadPing != null && oThreadPing.IsAlive == true)
			{
				bParar = true;
				Globales.PingActivado = false;

				while (oThreadPing != null && oThreadPing.IsAlive == true)
				{
					Application.DoEvents();
					Thread.Sleep(5);
				}
				oThreadPing = null;
			}
		}
	}
}
