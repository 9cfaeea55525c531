namespace SyvaDex
{
  partial class FrmPlantillas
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
      this.components = new System.ComponentModel.Container();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.btnUltimo = new DevExpress.XtraEditors.SimpleButton();
      this.btnAbajo = new DevExpress.XtraEditors.SimpleButton();
      this.btnArriba = new DevExpress.XtraEditors.SimpleButton();
      this.btnPrimero = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
      this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.flowLayoutPanel1.AutoScroll = true;
      this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 12);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(619, 340);
      this.flowLayoutPanel1.TabIndex = 0;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.btnUltimo, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.btnAbajo, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.btnArriba, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.btnPrimero, 0, 0);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(615, 12);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 4;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(49, 340);
      this.tableLayoutPanel1.TabIndex = 5;
      // 
      // btnUltimo
      // 
      this.btnUltimo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnUltimo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnUltimo.Image = global::SyvaDex.Properties.Resources.navigate_down2;
      this.btnUltimo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.btnUltimo.Location = new System.Drawing.Point(3, 258);
      this.btnUltimo.Name = "btnUltimo";
      this.btnUltimo.Size = new System.Drawing.Size(43, 79);
      this.btnUltimo.TabIndex = 7;
      this.btnUltimo.Click += new System.EventHandler(this.btnUltimo_Click);
      // 
      // btnAbajo
      // 
      this.btnAbajo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnAbajo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnAbajo.Image = global::SyvaDex.Properties.Resources.navigate_down;
      this.btnAbajo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.btnAbajo.Location = new System.Drawing.Point(3, 173);
      this.btnAbajo.Name = "btnAbajo";
      this.btnAbajo.Size = new System.Drawing.Size(43, 79);
      this.btnAbajo.TabIndex = 5;
      this.btnAbajo.Click += new System.EventHandler(this.btnAbajo_Click);
      // 
      // btnArriba
      // 
      this.btnArriba.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnArriba.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnArriba.Image = global::SyvaDex.Properties.Resources.navigate_up;
      this.btnArriba.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.btnArriba.Location = new System.Drawing.Point(3, 88);
      this.btnArriba.Name = "btnArriba";
      this.btnArriba.Size = new System.Drawing.Size(43, 79);
      this.btnArriba.TabIndex = 4;
      this.btnArriba.Click += new System.EventHandler(this.btnArriba_Click);
      // 
      // btnPrimero
      // 
      this.btnPrimero.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnPrimero.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnPrimero.Image = global::SyvaDex.Properties.Resources.navigate_up2;
      this.btnPrimero.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.btnPrimero.Location = new System.Drawing.Point(3, 3);
      this.btnPrimero.Name = "btnPrimero";
      this.btnPrimero.Size = new System.Drawing.Size(43, 79);
      this.btnPrimero.TabIndex = 6;
      this.btnPrimero.Click += new System.EventHandler(this.btnPrimero_Click);
      // 
      // btnCancelar
      // 
      this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnCancelar.Image = global::SyvaDex.Properties.Resources.delete;
      this.btnCancelar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.btnCancelar.Location = new System.Drawing.Point(569, 358);
      this.btnCancelar.Name = "btnCancelar";
      this.btnCancelar.Size = new System.Drawing.Size(92, 40);
      this.btnCancelar.TabIndex = 10;
      this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
      // 
      // btnAceptar
      // 
      this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnAceptar.Image = global::SyvaDex.Properties.Resources.check2;
      this.btnAceptar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.btnAceptar.Location = new System.Drawing.Point(12, 358);
      this.btnAceptar.Name = "btnAceptar";
      this.btnAceptar.Size = new System.Drawing.Size(92, 40);
      this.btnAceptar.TabIndex = 9;
      this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
      // 
      // timer1
      // 
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // FrmPlantillas
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(672, 410);
      this.ControlBox = false;
      this.Controls.Add(this.btnCancelar);
      this.Controls.Add(this.btnAceptar);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Controls.Add(this.flowLayoutPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "FrmPlantillas";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "FrmPlantillas";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private DevExpress.XtraEditors.SimpleButton btnUltimo;
    private DevExpress.XtraEditors.SimpleButton btnAbajo;
    private DevExpress.XtraEditors.SimpleButton btnArriba;
    private DevExpress.XtraEditors.SimpleButton btnPrimero;
    private DevExpress.XtraEditors.SimpleButton btnCancelar;
    private DevExpress.XtraEditors.SimpleButton btnAceptar;
    private System.Windows.Forms.Timer timer1;
  }
}
