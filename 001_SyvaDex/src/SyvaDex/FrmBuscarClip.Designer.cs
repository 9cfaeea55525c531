namespace SyvaDex
{
    partial class FrmBuscarClip
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnUltimo = new DevExpress.XtraEditors.SimpleButton();
            this.btnAbajo = new DevExpress.XtraEditors.SimpleButton();
            this.btnArriba = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrimero = new DevExpress.XtraEditors.SimpleButton();
            this.btnAsistente = new DevExpress.XtraEditors.CheckButton();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.chkPlay = new DevExpress.XtraEditors.CheckButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 69);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(562, 347);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnUltimo, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnAbajo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnArriba, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnPrimero, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(555, 69);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(49, 347);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // btnUltimo
            // 
            this.btnUltimo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUltimo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUltimo.Image = global::SyvaDex.Properties.Resources.navigate_down2;
            this.btnUltimo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnUltimo.Location = new System.Drawing.Point(3, 261);
            this.btnUltimo.Name = "btnUltimo";
            this.btnUltimo.Size = new System.Drawing.Size(43, 83);
            this.btnUltimo.TabIndex = 7;
            this.btnUltimo.Click += new System.EventHandler(this.btnUltimo_Click);
            // 
            // btnAbajo
            // 
            this.btnAbajo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbajo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAbajo.Image = global::SyvaDex.Properties.Resources.navigate_down;
            this.btnAbajo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAbajo.Location = new System.Drawing.Point(3, 175);
            this.btnAbajo.Name = "btnAbajo";
            this.btnAbajo.Size = new System.Drawing.Size(43, 80);
            this.btnAbajo.TabIndex = 5;
            this.btnAbajo.Click += new System.EventHandler(this.btnAbajo_Click);
            // 
            // btnArriba
            // 
            this.btnArriba.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnArriba.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnArriba.Image = global::SyvaDex.Properties.Resources.navigate_up;
            this.btnArriba.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnArriba.Location = new System.Drawing.Point(3, 89);
            this.btnArriba.Name = "btnArriba";
            this.btnArriba.Size = new System.Drawing.Size(43, 80);
            this.btnArriba.TabIndex = 4;
            this.btnArriba.Click += new System.EventHandler(this.btnArriba_Click);
            // 
            // btnPrimero
            // 
            this.btnPrimero.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrimero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrimero.Image = global::SyvaDex.Properties.Resources.navigate_up2;
            this.btnPrimero.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPrimero.Location = new System.Drawing.Point(3, 3);
            this.btnPrimero.Name = "btnPrimero";
            this.btnPrimero.Size = new System.Drawing.Size(43, 80);
            this.btnPrimero.TabIndex = 6;
            this.btnPrimero.Click += new System.EventHandler(this.btnPrimero_Click);
            // 
            // btnAsistente
            // 
            this.btnAsistente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAsistente.Image = global::SyvaDex.Properties.Resources.magic_wand;
            this.btnAsistente.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAsistente.Location = new System.Drawing.Point(311, 17);
            this.btnAsistente.Name = "btnAsistente";
            this.btnAsistente.Size = new System.Drawing.Size(75, 34);
            this.btnAsistente.TabIndex = 5;
            this.btnAsistente.CheckedChanged += new System.EventHandler(this.btnAsistente_CheckedChanged);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAceptar.Image = global::SyvaDex.Properties.Resources.check2;
            this.btnAceptar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAceptar.Location = new System.Drawing.Point(12, 422);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(92, 40);
            this.btnAceptar.TabIndex = 7;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Image = global::SyvaDex.Properties.Resources.delete;
            this.btnCancelar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCancelar.Location = new System.Drawing.Point(512, 422);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(92, 40);
            this.btnCancelar.TabIndex = 8;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // chkPlay
            // 
            this.chkPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkPlay.Image = global::SyvaDex.Properties.Resources.media_play_green;
            this.chkPlay.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.chkPlay.Location = new System.Drawing.Point(230, 17);
            this.chkPlay.Name = "chkPlay";
            this.chkPlay.Size = new System.Drawing.Size(75, 34);
            this.chkPlay.TabIndex = 9;
            this.chkPlay.CheckedChanged += new System.EventHandler(this.chkPlay_CheckedChanged);
            // 
            // FrmBuscarClip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 474);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnAsistente);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.chkPlay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmBuscarClip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmBuscarClip";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBuscarClip_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnPrimero;
        private DevExpress.XtraEditors.SimpleButton btnAbajo;
        private DevExpress.XtraEditors.SimpleButton btnArriba;
        private DevExpress.XtraEditors.SimpleButton btnUltimo;
        private DevExpress.XtraEditors.CheckButton btnAsistente;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.CheckButton chkPlay;
    }
}
