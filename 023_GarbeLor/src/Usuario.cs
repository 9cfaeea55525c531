using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DevExpress.XtraEditors.Controls; 
using MySql.Data.MySqlClient;

namespace GarbeLor
{
    public class Usuario
    {
        public const string ADMINISTRADOR = "AdminDFS";

        private string sVentanaPermisos = string.Empty;

        private static int pidUsuario;
        private static string pNombreUsuario;
        private static string pPassword;
        private static string pIdPerfilSeguridad;
        private static string pIdMenuArranque;
        private static string pIdiomaVendedor;
        private static bool modificarPrecios;
        private static bool modificarTiendaBalanza;
        private static bool modificarAsociaciones;
        private static bool enviarModificaciones;
        private static bool pedirVentas;
        private static bool finDeDia;
        private static bool inicializacion;
        private static bool enviarFicheros;
        private bool administrador;

        public int IdUsuario
        {
            get { return pidUsuario; }
            set { pidUsuario = value; }
        }

        public string NombreUsuario
        {
            get { return pNombreUsuario; }
            set { pNombreUsuario = value; }
        }

        public string Password
        {
            get { return pPassword; }
            set { pPassword = value; }
        }

        public string IdPerfilSeguridad
        {
            get { return pIdPerfilSeguridad; }
            set { pIdPerfilSeguridad = value; }
        }

        public string IdMenuArranque
        {
            get { return pIdMenuArranque; }
            set { pIdMenuArranque = value; }
        }

        public string IdiomaVendedor
        {
            get { return pIdiomaVendedor; }
            set { pIdiomaVendedor = value; }
        }

        public string VentanaPermisos
        {
            get { return sVentanaPermisos; }
            set { sVentanaPermisos = value; }
        }

        public bool ModificarPrecios
        {
            get { return modificarPrecios; }
            set { modificarPrecios = value; }
        }

        public bool ModificarTiendaBalanza
        {
            get { return modificarTiendaBalanza; }
            set { modificarTiendaBalanza = value; }
        }

        public bool ModificarAsociaciones
        {
            get { return modificarAsociaciones; }
            set { modificarAsociaciones = value; }
        }

        public bool EnviarModificaciones
        {
            get { return enviarModificaciones; }
            set { enviarModificaciones = value; }
        }

        public bool PedirVentas
        {
            get { return pedirVentas; }
            set { pedirVentas = value; }
        }

        public bool FinDeDia
        {
            get { return finDeDia; }
            set { finDeDia = value; }
        }

        public bool Inicializacion
        {
            get { return inicializacion; }
            set { inicializacion = value; }
        }

        public bool EnviarFicheros
        {
            get { return enviarFicheros; }
            set { enviarFicheros = value; }
        }

        public bool Administrador
        {
            get { return administrador; }
            set { administrador = value; }
        }

        /// <summary>
        /// Compara la contraseña pasada como par·ametro con la del usuario.
        /// </summary>
        /// <param name="passwordTecleada">Por la que comparar.</param>
        /// <returns>Si coincide devuelve true.</returns>
        public Boolean ValidarUsuario(String passwordTecleada)
        {           
            String sPasswordEncriptada = AccesoDatosGenerico.EncriptarPassword(passwordTecleada);          
            if (String.Equals(this.Password, sPasswordEncriptada))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compara la contraseña está encriptada.
        /// </summary>
        /// <param name="passwordTecleada">Por la que comparar.</param>
        /// <returns>Si coincide devuelve true.</returns>
        public Boolean ValidarUsuarioContraseniaEncriptada(String passwordTecleada)
        {
            if (String.Equals(this.Password, passwordTecleada))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Establece que aquellos campos que el administrador determina modificar como no editones, pasen a ser no editables
        /// por el vendedor.
        /// </summary>
        /// <param name="formulario">Par·ametro que corresponde al formulario actual sobre el que se debe establecer los permisos.</param>
        /// <param name="columna">Columna sobre la que queremos establecer los permisos.</param>
        /// <param name="visible">Si el campo debe estar visible o no.</param>
        /// <param name="modificable">Si el campo se puede modificar o no.</param>
        /// <exception cref="AbrirConexionException">Cuando se ha producido un error al realizar la consulta sobre los permisos.</exception> 
        public void Aplicar_Permisos_Columna_Control(Form formulario, GridColumn columna, bool visible, bool modificable)
        {
            try
            {
                columna.Visible = visible;
                columna.OptionsColumn.AllowEdit = modificable;
                if (modificable == false)
                {
                    columna.AppearanceCell.BackColor = System.Drawing.Color.Gainsboro;
                    columna.AppearanceCell.Options.UseBackColor = true;
                }
                else
                {
                    columna.AppearanceCell.Options.UseBackColor = false;
                }
            }
            catch (AbrirConexionException ex)
            {                
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Establece que aquellos campos que el administrador determina modificar como no editones, pasen a ser no editables
        /// por el vendedor.
        /// </summary>
        /// <param name="formulario">Par·ametro que corresponde al formulario actual sobre el que se debe establecer los permisos.</param>
        public void Aplicar_Permisos_Control(Form formulario)
        {
            if (this.IdPerfilSeguridad != ADMINISTRADOR)
            {
                try
                {
                    //realiza la consulta
                    String query = "SELECT * FROM sys_seg_controles WHERE IdPerfilSeguridad ='" + EscaparValorSql(this.IdPerfilSeguridad) + "'"
                                + " AND IdVentana='" + EscaparValorSql(formulario.Name) + "' AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B'))";

                    System.Data.DataSet result = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query);
                    if (result.Tables[0].Rows.Count > 0)
                    {
                        //recorre los controles del formulario para establecer los permisos
                        foreach (System.Data.DataRow r in result.Tables[0].Rows)
                        {
                            bool visible;
                            bool modificable;
                            String name, texto;
                            try
                            {
                                name = r["IdControl"].ToString();
                                String sVisible = r["Visible"].ToString();
                                if (!String.IsNullOrEmpty(sVisible))
                                    visible = Convert.ToBoolean(Convert.ToInt16(sVisible));
                                else
                                    visible = false;
                                String sModificable = r["Modificable"].ToString();
                                if (!String.IsNullOrEmpty(sModificable))
                                    modificable = Convert.ToBoolean(Convert.ToInt16(sModificable));
                                else
                                    modificable = false;
                                texto = r["Texto"].ToString();
                            }
                            catch (Exception ex)
                            {
                                Log.EscribirError(ex.StackTrace, ex.Message);
                                name = String.Empty;
                                visible = false;
                                modificable = false;
                                texto = String.Empty;
                                continue;
                            }
                            HabilitarControl(formulario, name, visible, modificable, texto);
                        }
                    }
                    formulario.Enabled = true;
                    formulario.Visible = true;
                }
                catch (AbrirConexionException ex)
                {
                    Log.EscribirError(ex.StackTrace, ex.Message);
                    CustomMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Carga en la clase los datos del usuario conectado.
        /// </summary>
        /// <param name="ds">Dataset con los datos del usuario.</param>
        /// <exception cref="Exception">Cuando se han producido errores en la carga de los datos.</exception>
        public void CargarDatosUsuario(DataSet ds)
        {
            try
            {
                this.IdUsuario = Convert.ToInt32(ds.Tables["Table"].Rows[0]["IdUsuario"].ToString());
                this.NombreUsuario = ds.Tables["Table"].Rows[0]["NombreUsuario"].ToString();
                this.Password = ds.Tables["Table"].Rows[0]["Password"].ToString();
                this.IdPerfilSeguridad = ds.Tables["Table"].Rows[0]["IdPerfilSeguridad"].ToString();
                this.IdMenuArranque = ds.Tables["Table"].Rows[0]["IdMenuArranque"].ToString();
                this.IdiomaVendedor = ds.Tables["Table"].Rows[0]["IdiomaVendedor"].ToString();
                this.ModificarPrecios = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["ModificarPrecios"]);
                this.ModificarTiendaBalanza = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["ModificarTiendaBalanza"]);
                this.ModificarAsociaciones = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["ModificarAsociaciones"]);
                this.EnviarModificaciones = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["EnviarModificaciones"]);
                this.PedirVentas = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["PedirVentas"]);
                this.FinDeDia = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["FinDeDia"]);
                this.Inicializacion = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["Inicializacion"]);
                this.EnviarFicheros = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["EnviarFicheros"]);
                this.Administrador = Convert.ToBoolean(ds.Tables["Table"].Rows[0]["Administrador"]);
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Método que comprueba el si el usuario tiene permiso para realizar una acción.
        /// </summary>
        /// <param name="ventana">La ventana donde se realiza la acción.</param>
        /// <param name="control">El botón o control desde el que se realiza la acción.</param>
        /// <returns>False si el usuario no tiene permiso. True en cualquier otro caso.</returns>
        public bool ComprobarPermiso(String ventana, String control)
        {
            String query = "select count(IdControl) from sys_seg_controles where IdEmpresa = " + Globales.IdEmpresa + " and IdPerfilSeguridad = '" + EscaparValorSql(pIdPerfilSeguridad) + "' and IdVentana = '" + EscaparValorSql(ventana) + "' and IdControl = '" + EscaparValorSql(control) + "'";
            object result = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query);
            Int32 cuenta = 0;
            if (Int32.TryParse(Convert.ToString(result), out cuenta))
            {
                //Si el count() es mayor que 0 devolvemos falso para que nos muestre un cuadro de error y no permita realizar la acción.

                if (cuenta > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Escapa un valor para incluirlo entre comillas en una consulta SQL.
        /// </summary>
        private static String EscaparValorSql(String valor)
        {
            if (valor == null)
                return String.Empty;
            return MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Aplica los permisos necesarios para que los controles puedan mostrarse habilitados o no.
        /// </summary>
        /// <param name="tControl">Control que se recorre junto con sus subcontroles.</param>
        /// <param name="boton">Nombre del control buscado.</param>
        /// <param name="visible">Si el control debe ser visible o no.</param>
        /// <param name="modificable">Si el control debe ser modificable o no.</param>
        /// <param name="textoOpcional">Texto con el que se renombra el control si no está vacío.</param>
        private static void HabilitarControl(Control tControl, String boton, bool visible, bool modificable, String textoOpcional)
        {
            //si el control es el que buscamos 
            if (tControl.Name == boton)
            {
                //se le renombra
                if (!String.IsNullOrEmpty(textoOpcional))
                    tControl.Text = textoOpcional;
                //se establece los permisos correspondientes
                tControl.Visible = visible;
                tControl.Enabled = modificable;

                if (modificable == true)
                    tControl.Visible = true;

                if (tControl.Visible == false && tControl.GetType().Name == "TabPage")
                {
                    BloquearControles(tControl);
                }
            }
            //si el control tiene algun subcontrol llama a la funcion recursiva
            if (tControl.Controls.Count > 0)
            {
                foreach (Control ctrl in tControl.Controls)
                {
                    HabilitarControl((Control)ctrl, boton, visible, modificable, textoOpcional);
                }
            }
        }

        /// <summary>
        /// Esta función recoge un control y recorre todos sus hijos(recursivamente) para poner a false
        /// la propiedad Enabled de los controles. Así, si un control está bloqueado se bloquean todos sus hijos.
        /// Se utiliza sobretodo con paneles, tabs and so. 
        /// </summary>
        /// <param name="tControl"></param>
        private static void BloquearControles(Control tControl)
        {
            switch (tControl.GetType().Name)
            {
                case "Label":
                    tControl.Enabled = false;
                    tControl.Visible = false;
                    if (tControl.Name == "lblTitulo")
                    {
                        tControl.Enabled = true;
                        tControl.Visible = true;
                    }
                    break;
                case "Button":
                    if (tControl.Tag != null && tControl.Tag.Equals(""))
                    {
                        tControl.Enabled = false;
                        tControl.Visible = false;
                    }
                    break;
                default:
                    tControl.Enabled = false;
                    tControl.Visible = false;
                    break;
            }

            //si el control tiene algun subcontrol llama a la funcion recursiva
            if (tControl.Controls.Count > 0)
            {
                foreach (Control ctrl in tControl.Controls)
                {
                    BloquearControles((Control)ctrl);
                }
            }

        }

    }
}
