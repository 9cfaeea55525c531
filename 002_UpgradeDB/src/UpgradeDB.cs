/*
 * Upgrades a scale-management MySQL database by copying every dat_ table from an origin schema
 * into a destination schema, then adds default section and seller-group rows for active scales,
 * and provides a small progress window. ChangesDB.TransferData reads table and column lists from
 * information_schema on the origin connection. For each table that also exists in the destination,
 * it builds one INSERT ... SELECT and runs it on the destination connection. FrmUpgrade is a
 * caption-less, always-on-top window with a marquee bar whose text and running state callers set
 * through write-only properties.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using MySql.Data.MySqlClient;


namespace UpgradeDB
{
    #region CLASSES

    internal partial class ChangesDB
    {

        #region USE

        /// <summary>
        /// Copies data from schema nombrebdorigen into schema nombrebddestino, updating rows whose
        /// key already exists. Both connections are always closed and disposed in the finally
        /// block, whether the copy succeeds or throws.
        /// </summary>
        private static void TransferData(string nombrebdorigen, string nombrebddestino)
        {
            #region INIT

            IDbConnection conexionOrigen = null;
            IDbConnection conexionDestino = null;
            String sComando;
            DataTable dt;
            DataTable dtColumnas;
            String sCampos;
            String sActualizacion;

            #endregion

            try
            {
                // Both connection strings come from this one builder, which is switched to root
                // and differs only in the Database value set before each ToString.
                MySqlConnectionStringBuilder builder = AccesoDatosGenerico.Cadenaconexion;
                builder.UserID = "root";
                if (builder.ContainsKey("provider"))
                    builder.Remove("provider");
                builder.Database = nombrebdorigen;
                conexionOrigen = new MySqlConnection(builder.ToString());
                builder.Database = nombrebddestino;
                conexionDestino = new MySqlConnection(builder.ToString());
                // Only origin tables whose names match the LIKE pattern 'dat_%' are considered.
                sComando = "select table_name from information_schema.tables where table_schema = '" + MySqlHelper.EscapeString(nombrebdorigen) + "' and table_name like 'dat_%'";
                dt = AccesoDatosGenerico.EjecutaQuery(sComando, conexionOrigen).Tables[0];
                foreach (DataRow row in dt.Rows)
                {
                    #region TRANSFER DATA DATADICIONAL


                    String tablename = Convert.ToString(row["table_name"]);
                    sComando = "select * from information_schema.tables where table_schema = '" + MySqlHelper.EscapeString(nombrebddestino) + "' and table_name='" + MySqlHelper.EscapeString(tablename) + "'";
                    // Tables missing from the destination schema are skipped, so their data is not
                    // copied.
                    if (AccesoDatosGenerico.EjecutaQuery(sComando, conexionDestino).Tables[0].Rows.Count > 0)
                    {
                        sCampos = "";
                        sActualizacion = "";
                        dtColumnas = AccesoDatosGenerico.EjecutaQuery("SELECT column_name, column_key FROM information_schema.columns WHERE table_schema = '" + MySqlHelper.EscapeString(nombrebdorigen) + "' AND table_name='" + MySqlHelper.EscapeString(tablename) + "'", conexionOrigen).Tables[0];
                        // Builds the shared column list and an update clause for non-key columns.
                        // For example, columns Id (PRI), Nombre and Precio give "Id, Nombre,
                        // Precio" and " ON DUPLICATE KEY UPDATE Nombre=VALUES(Nombre),
                        // Precio=VALUES(Precio)".
                        foreach (DataRow rowColumnas in dtColumnas.Rows)
                        {
                            String sField = Convert.ToString(rowColumnas["column_name"]);
                            if (String.IsNullOrEmpty(sCampos))
                                sCampos = sField;
                            else
                                sCampos += ", " + sField;
                            if (Convert.ToString(rowColumnas["column_key"]) != "PRI")
                            {
                                if (String.IsNullOrEmpty(sActualizacion))
                                    sActualizacion += " ON DUPLICATE KEY UPDATE " + sField + "=VALUES(" + sField + ")";
                                else
                                    sActualizacion += ", " + sField + "=VALUES(" + sField + ")";
                            }
                        }
                        // When every column is part of the primary key, there is nothing to
                        // update, so INSERT IGNORE skips rows whose key already exists.
                        if (String.IsNullOrEmpty(sActualizacion))
                        {
                            sComando = "INSERT IGNORE INTO " + nombrebddestino + "." + tablename + " (" + sCampos + ") SELECT " + sCampos + " FROM " + nombrebdorigen + "." + tablename;
                        }
                        else
                        {
                            // A plain upsert is used unless the table is dat_datadicional and the
                            // origin copy has no IdIndice column.
                            if (tablename != "dat_datadicional" || dtColumnas.Select("column_name='IdIndice'").Length > 0)
                                sComando = "INSERT INTO " + nombrebddestino + "." + tablename + " (" + sCampos + ") SELECT " + sCampos + " FROM " + nombrebdorigen + "." + tablename + " " + sActualizacion;
                            else
                            {
                                AccesoDatosGenerico.EjecutaQuery("SELECT @i:=0", conexionDestino);
                                // For an origin dat_datadicional without IdIndice, the column is
                                // prepended and filled from the user variable @i, which is
                                // incremented once per selected row.
                                sComando = "INSERT INTO " + nombrebddestino + "." + tablename + " (IdIndice, " + sCampos + ") SELECT @i:=@i+1 AS IdIndice," + sCampos + " FROM " + nombrebdorigen + "." + tablename + " " + sActualizacion;
                            }
                        }
                        AccesoDatosGenerico.EjecutaNonQuery(sComando, conexionDestino);
                    }


                    #endregion
                }
                // Runs on the destination connection, whose default database is nombrebddestino.
                // Articles with a NULL section are moved to section 0.
                sComando = "UPDATE dat_articulo SET IdSeccion=0 WHERE IdSeccion IS NULL;";
                AccesoDatosGenerico.EjecutaNonQuery(sComando, conexionDestino);

                // Gives each scale with Operacion other than 'B' a section-0 link, and INSERT
                // IGNORE leaves existing links untouched. Rows where Operacion is NULL also fail
                // the != test and are skipped.
                sComando = "INSERT IGNORE INTO dat_balanzas_secciones(IdEmpresa, IdTienda, IdBalanza, IdSeccion) SELECT IdEmpresa, IdTienda, IdBalanza, 0 FROM dat_balanza WHERE Operacion!='B'";
                AccesoDatosGenerico.EjecutaNonQuery(sComando, conexionDestino);

                sComando = "INSERT IGNORE INTO dat_balanzas_grupos_vendedores(IdEmpresa, IdTienda, IdBalanza, IdGrupo) SELECT IdEmpresa, IdTienda, IdBalanza, 0 FROM dat_balanza WHERE Operacion!='B'";
                AccesoDatosGenerico.EjecutaNonQuery(sComando, conexionDestino);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conexionOrigen != null)
                {
                    if (conexionOrigen.State != ConnectionState.Closed)
                        conexionOrigen.Close();
                    conexionOrigen.Dispose();
                }
                if (conexionDestino != null)
                {
                    if (conexionDestino.State != ConnectionState.Closed)
                        conexionDestino.Close();
                    conexionDestino.Dispose();
                }
            }
        }


        #endregion
    }

    #endregion

    #region WINDOWS

    /// <summary>
    /// Progress window with no visible caption. A 20-pixel strip at the top holds the title label
    /// and the close image, and the marquee bar sits in the panel below.
    /// </summary>
    public class FrmUpgrade : Form
    {
        #region INIT

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Sent with WM_SYSCOMMAND by moverform to start a window move from client-area mouse
        /// movement.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int MOUSE_MOVE = 0xF012;
        private global::System.ComponentModel.IContainer components;
        private Panel pnlFondo;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private PictureBox picCerrar;
        private Label lblTitleForm;

        #endregion
        #region CTOR

        /// <summary>
        /// The title comes from resource key "ActualizableDB", or from the fixed English text when
        /// no ResourceManager is given.
        /// </summary>
        public FrmUpgrade(ResourceManager resource)
            : base()
        {
            this.InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;
            if (resource == null)
                lblTitleForm.Text = "Database upgrade";
            else
                lblTitleForm.Text = resource.GetString("ActualizableDB");
        }


        #endregion
        #region USE

        /// <summary>
        /// Write-only. The text appears on the bar because ShowTitle is true.
        /// </summary>
        public string Texto
        {
            set
            {
                // El hilo de la actualización lo pone: se hace en el hilo de la ventana
                if (this.InvokeRequired) { this.Invoke(new Action(() => this.Texto = value)); return; }
                this.marqueeProgressBarControl1.Text = value;
            }
        }

        /// <summary>
        /// Write-only. Besides pausing the animation, this value decides whether picCerrar
        /// minimizes or closes the window.
        /// </summary>
        public bool Stopped
        {
            set
            {
                // El hilo de la actualización lo pone: se hace en el hilo de la ventana
                if (this.InvokeRequired) { this.Invoke(new Action(() => this.Stopped = value)); return; }
                this.marqueeProgressBarControl1.Properties.Stopped = value;
            }
        }
        /// <summary>
        /// Attached to MouseMove of the form, the title label and the bar, so dragging any of them
        /// moves the window.
        /// </summary>
        private void moverform(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }
        /// <summary>
        /// While the bar is still animating, the close image only minimizes the window. Once
        /// Stopped is set to true, it closes it.
        /// </summary>
        private void picCerrar_Click(object sender, EventArgs e)
        {
            if (!marqueeProgressBarControl1.Properties.Stopped)
                this.WindowState = FormWindowState.Minimized;
            else
                this.Close();
        }
        /// <summary>
        /// Gives the window a caption only while it is minimized, and clears it again on restore so
        /// the normal view shows no caption.
        /// </summary>
        private void FrmUpgrade_LocationChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
                this.Text = lblTitleForm.Text;
            else if (this.WindowState == FormWindowState.Normal && !String.IsNullOrEmpty(this.Text))
                this.Text = String.Empty;
        }

        #endregion
        #region COMPONENT

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The window is centered, TopMost and kept out of the taskbar. ControlBox is false and
        /// Text stays empty, so the default caption buttons are hidden and picCerrar is the only
        /// close control.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmUpgrade));

            pnlFondo = new System.Windows.Forms.Panel();
            marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            picCerrar = new System.Windows.Forms.PictureBox();
            lblTitleForm = new System.Windows.Forms.Label();

            this.pnlFondo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCerrar)).BeginInit();
            this.SuspendLayout();

            // pnlFondo
            this.pnlFondo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFondo.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlFondo.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlFondo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFondo.Controls.Add(this.marqueeProgressBarControl1);
            this.pnlFondo.Location = new System.Drawing.Point(5, 20);
            this.pnlFondo.Name = "pnlFondo";
            this.pnlFondo.Size = new System.Drawing.Size(745, 60);
            this.pnlFondo.TabIndex = 10;

            // marqueeProgressBarControl1
            this.marqueeProgressBarControl1.EditValue = "";
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(0, 0);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.marqueeProgressBarControl1.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.DarkOrange;
            this.marqueeProgressBarControl1.Properties.AppearanceFocused.BackColor = System.Drawing.Color.DarkOrange;
            this.marqueeProgressBarControl1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.DarkOrange;
            this.marqueeProgressBarControl1.Properties.EndColor = System.Drawing.Color.Empty;
            this.marqueeProgressBarControl1.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            this.marqueeProgressBarControl1.Properties.ShowTitle = true;
            this.marqueeProgressBarControl1.Properties.StartColor = System.Drawing.Color.Empty;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(743, 58);
            this.marqueeProgressBarControl1.TabIndex = 2;
            this.marqueeProgressBarControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.moverform);

            // picCerrar
            this.picCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCerrar.BackColor = System.Drawing.Color.Transparent;
            this.picCerrar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCerrar.Image = ((System.Drawing.Image)(resources.GetObject("picCerrar.Image")));
            this.picCerrar.Location = new System.Drawing.Point(723, -1);
            this.picCerrar.Name = "picCerrar";
            this.picCerrar.Size = new System.Drawing.Size(33, 17);
            this.picCerrar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picCerrar.TabIndex = 9;
            this.picCerrar.TabStop = false;
            this.picCerrar.Click += new System.EventHandler(this.picCerrar_Click);

            // lblTitleForm
            this.lblTitleForm.AutoSize = true;
            this.lblTitleForm.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTitleForm.Location = new System.Drawing.Point(2, 2);
            this.lblTitleForm.Name = "lblTitleForm";
            this.lblTitleForm.Size = new System.Drawing.Size(128, 16);
            this.lblTitleForm.TabIndex = 11;
            this.lblTitleForm.Text = "Database upgrade";
            this.lblTitleForm.MouseMove += new System.Windows.Forms.MouseEventHandler(this.moverform);

            // FrmUpgrade
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(755, 88);
            this.ControlBox = false;
            this.Controls.Add(this.picCerrar);
            this.Controls.Add(this.lblTitleForm);
            this.Controls.Add(this.pnlFondo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(415, 90);
            this.Name = "FrmUpgrade";
            this.Padding = new System.Windows.Forms.Padding(5, 20, 5, 5);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Magenta;
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.moverform);
            this.LocationChanged += new EventHandler(FrmUpgrade_LocationChanged);

            this.pnlFondo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCerrar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    #endregion
}
