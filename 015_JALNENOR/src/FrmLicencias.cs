/*
 * Shows a license dialog with a three-row grid of modules, their state and remaining uses, and
 * lets the user send a license code together with a local IP for activation. The constructor fills
 * the grid first, then the IP list, then translates the captions. The grid stores internal keys,
 * not display text: the module names, the state constants and "ilimitado".
 * `grvEstados_CustomColumnDisplayText` turns them into localized text through the `MensajesDLD`
 * resources, and `grvEstados_RowStyle` colors each row by the raw state string. After an
 * activation attempt, `GestionarMensaje` rebuilds the grid and then reports the result.
 */
using System;
using JALNENOR;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Net;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using JALNENOR.Traducciones;

namespace ColorAdvertisingDesigner
{
    public partial class FrmLicencias : DevExpress.XtraEditors.XtraForm
    {

        #region Declaraciones

        /// <summary>
        /// Table bound to the grid. It is replaced by a new instance on every `CargarGrid` call
        /// rather than cleared.
        /// </summary>
        private DataTable ds;
        private DataRow dr;
        /// <summary>
        /// One shared instance queried once per module. `DameEstado` reads `Estado` and
        /// `UsosRestantes` right after each `AccederModulo` call, so those values only describe the
        /// module that was queried last.
        /// </summary>
        ManagementLicenses.ModuleAccess mAccess = new ManagementLicenses.ModuleAccess();
        /// <summary>
        /// These exact strings are written into the Estado column, matched in `RowStyle` and used
        /// as resource keys for display. Renaming one requires matching resource entries.
        /// </summary>
        private const string ACTIVADO = "ACTIVADO";
        private const string NOACTIVADO = "NO ACTIVADO";
        private const string PRUEBA = "PRUEBA";

        private struct EstadoUsos
        {
            public string estado;
            public string usos;
        }

        #endregion

        #region Metodos

        /// <summary>
        /// `InitializeComponent` must run first because the later calls use its controls.
        /// `TraducirPantalla` runs last so its captions replace the designer's text.
        /// </summary>
        public FrmLicencias()
        {
            InitializeComponent();
            CargarGrid();
            CargarIP();
            TraducirPantalla();
        }

        /// <summary>
        /// Traduce los controles de la pantalla
        /// </summary>
        private void TraducirPantalla()
        {
            this.Text = MensajesDLD.Licencias;
            lblLicencias.Text = MensajesDLD.CodLicencia;
            btnActivarDesactivar.Text = MensajesDLD.Activar + " / " + MensajesDLD.Desactivar;
            cModulo.Caption = MensajesDLD.Modulo;
            cEstado.Caption = MensajesDLD.Estado;
            cUsos.Caption = MensajesDLD.Usos;
            lblIp.Text = MensajesDLD.Ip;
        }

        private void CargarIP()
        {
            cboIp.Properties.Mask.EditMask = @"(\(\d\d\d\))?\d{1,3}\.(\(\d\d\d\))?\d{1,3}\.(\(\d\d\d\))?\d{1,3}\.(\(\d\d\d\))?\d{1,3}";
            cboIp.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;

            // Every address resolved for the local host name is added, so the list can hold more
            // than one entry and more than one address family.
            IPAddress[] direcciones = Dns.GetHostAddresses(Dns.GetHostName());
            foreach (IPAddress direccion in direcciones)
            {
                cboIp.Properties.Items.Add(direccion);
            }

            // With no company IP set, the first local address is preselected. A stored company IP
            // is shown even if it is not in the list. If both are empty, nothing is selected.
            if (string.IsNullOrEmpty(FrmPrincipal.IpEmpresa) && direcciones.Length > 0)
            {
                cboIp.EditValue = cboIp.Properties.Items[0];
            }
            else
            {
                if (!string.IsNullOrEmpty(FrmPrincipal.IpEmpresa))
                    cboIp.EditValue = FrmPrincipal.IpEmpresa;
            }
        }

        /// <summary>
        /// Builds a fresh table so it can be called again after an activation to show updated
        /// states.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                EstadoUsos estado = new EstadoUsos();

                ds = new DataTable();
                ds.Columns.Add(new DataColumn("Modulo"));
                ds.Columns.Add(new DataColumn("Estado"));
                ds.Columns.Add(new DataColumn("Usos"));

                //multitiendas
                estado = DameEstado("DFS_MTT");
                dr = ds.NewRow();
                dr["Modulo"] =  "multitienda";                
                dr["Estado"] = estado.estado;
                dr["Usos"] = estado.usos;
                ds.Rows.Add(dr);

                // listados
                estado = DameEstado("DFS_LST");
                dr = ds.NewRow();
                dr["Modulo"] = "listados";
                dr["Estado"] = estado.estado;
                dr["Usos"] = estado.usos;
                ds.Rows.Add(dr);

                // DLD
                estado = DameEstado("DFS_DLD");
                dr = ds.NewRow();
                dr["Modulo"] = "licenciaDLD";                
                dr["Estado"] = estado.estado;
                dr["Usos"] = estado.usos;
                ds.Rows.Add(dr);

                grdEstados.DataSource = ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Result rules: 0 means success, and the message is picked by module id. Values 1 to 13
        /// are a server error, and anything else, including negatives, is a communication error.
        /// For example, nError 20 gives " 20 - Communication Error". A success with an unlisted
        /// module id shows an empty message with no icon.
        /// </summary>
        private void GestionarMensaje(int nError, int nModulo)
        {
            string Mensaje = string.Empty;
            MessageBoxIcon Icono = MessageBoxIcon.None;
            
            if (nError == 0)
            {
                switch (nModulo)
                {
                    case 0: Mensaje = " Licencia desactivada"; Icono = MessageBoxIcon.Asterisk; break;
                    case 102: Mensaje = " Licencia DFS activada"; Icono = MessageBoxIcon.Asterisk;  break;
                    case 103: Mensaje = " Licencia DLD activada"; Icono = MessageBoxIcon.Asterisk;  break;
                    case 104: Mensaje = " Licencia DFS + DLD activada"; Icono = MessageBoxIcon.Asterisk;  break;                  
                }
            }
            else if (nError > 0 & nError < 14)
            {
                Mensaje = " " + nError + " - Server Error";
                Icono = MessageBoxIcon.Error;               
            }
            else
            {
                Mensaje = " " + nError + " - Communication Error";
                Icono = MessageBoxIcon.Error;                
            }

            // The grid is reloaded before the message box opens, so the new states are already
            // visible behind it.
            CargarGrid();
            XtraMessageBox.Show(Mensaje, MensajesDLD.Licencias, MessageBoxButtons.OK, Icono);
        }

        /// <summary>
        /// Maps the access state to one of the three display keys. GRATIS counts as activated and
        /// ERROR as not activated. Any other state leaves `estado.estado` null, so that row gets no
        /// color.
        /// </summary>
        private EstadoUsos DameEstado(string modulo)
        {
            EstadoUsos estado = new EstadoUsos();

            try
            {
                mAccess.AccederModulo(modulo,false);

                switch (mAccess.Estado)
                {
                    case ManagementLicenses.ModuleAccess.ESTADO.ACTIVADO:
                    case ManagementLicenses.ModuleAccess.ESTADO.GRATIS :
                        estado.estado = ACTIVADO;
                        break;
                    case ManagementLicenses.ModuleAccess.ESTADO.PRUEBA:
                        estado.estado = PRUEBA;
                        break;                    
                    case ManagementLicenses.ModuleAccess.ESTADO.ERROR:
                    case ManagementLicenses.ModuleAccess.ESTADO.NO_ACTIVADO:
                        estado.estado = NOACTIVADO;
                        break;
                }

                // -1 stands for unlimited uses. Other values are stored as text, so 30 becomes
                // "30", which is later shown with the days suffix.
                if (mAccess.UsosRestantes == -1)
                {
                    estado.usos = "ilimitado";
                }
                else
                {
                    estado.usos = Convert.ToString(mAccess.UsosRestantes);
                }
                return estado;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Eventos

        private void btnActivarLicencia_Click(object sender, EventArgs e)
        {
            try
            {
                string mensaje = string.Empty;
                // The -2 values are placeholders only; `ActivarLicencia` replaces them before they
                // are read.
                ManagementLicenses.ModuleAccess.LicenciaInfo licencia = new ManagementLicenses.ModuleAccess.LicenciaInfo(-2, -2, "");

                // Clears any error icon left by an earlier empty submission.
                error.SetError(txtLicencias, string.Empty);

                // An empty code never reaches activation: a critical error icon is set, focus
                // moves to the field and the method returns.
                if (string.IsNullOrEmpty(txtLicencias.Text))
                {
                    mensaje = MensajesDLD.CodLicenciaObligatorio;
                    error.SetError(txtLicencias, mensaje, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                    error.SetIconAlignment(txtLicencias, ErrorIconAlignment.MiddleRight);
                    txtLicencias.Focus();
                    return;
                }
                else
                {
                    // The wait form is shown modeless and refreshed so it paints before the
                    // blocking activation call. The button stays disabled while that call runs.
                    FrmEspera frmEspera = new FrmEspera(FrmEspera.OPERACION.SOLICITAR_LICENCIA);
                    frmEspera.Show(this);
                    frmEspera.Refresh();
                    btnActivarDesactivar.Enabled = false;

                    // Takes the combo text, so a typed address is used as well as one picked from
                    // the list.
                    string ip = cboIp.Text;
                    licencia = ManagementLicenses.ModuleAccess.ActivarLicencia(txtLicencias.Text, ip, "");

                    btnActivarDesactivar.Enabled = true;
                    frmEspera.Close();
                    GestionarMensaje(licencia.codigoError, licencia.idModulo);
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Dependiendo del estado coloca un color u otro
        /// </summary>
        private void grvEstados_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

                // Negative handles are not data rows, so only real rows are colored.
                if (e.RowHandle >= 0)
                {
                    switch (Convert.ToString(view.GetRowCellValue(e.RowHandle, view.Columns[cEstado.FieldName])))
                    {
                        // Light green for activated, light red for not activated and light cyan
                        // for trial. Any other value keeps the white row background set in the
                        // designer.
                        case FrmLicencias.ACTIVADO: e.Appearance.BackColor = Color.FromArgb(192, 255, 192); break;
                        case FrmLicencias.NOACTIVADO: e.Appearance.BackColor = Color.FromArgb(255, 192, 192); break;
                        case FrmLicencias.PRUEBA: e.Appearance.BackColor = Color.FromArgb(192, 255, 255); break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Traduce los textos del grid
        /// </summary>
        private void grvEstados_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            GridView view = (GridView)sender;
            if (view.IsValidRowHandle(e.ListSourceRowIndex))
            {
                if (e.Column.FieldName.Equals(cModulo.FieldName) || e.Column.FieldName.Equals(cEstado.FieldName) || e.Column.FieldName.Equals(cUsos.FieldName))
                {   
                    // Numeric usage counts get the translated days suffix. "ilimitado" and all
                    // Modulo and Estado values are instead looked up by their raw value as
                    // resource keys.
                    if (e.Column.FieldName.Equals(cUsos.FieldName) && Convert.ToString(e.Value) != "ilimitado")
                    {
                        e.DisplayText = Convert.ToString(e.Value) + " " + MensajesDLD.Dias;
                    }
                    else
                    {
                        ResourceManager rm = MensajesDLD.ResourceManager;
                        e.DisplayText = rm.GetString(Convert.ToString(e.Value));
                    }
                    
                }
            }
        }
        #endregion
    }
}
