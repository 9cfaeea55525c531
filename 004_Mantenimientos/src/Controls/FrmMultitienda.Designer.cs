namespace Mantenimientos.Controls
{
	partial class FrmMultitienda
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMultitienda));
			this.tabTiendas = new System.Windows.Forms.TabControl();
			this.btnAbrirPanel = new System.Windows.Forms.Button();
			this.pnlTreeView = new System.Windows.Forms.Panel();
			this.btnPing = new System.Windows.Forms.Button();
			this.btnBorrarSeleccionados = new System.Windows.Forms.Button();
			this.btnDesmarcarTodo = new System.Windows.Forms.Button();
			this.btnMarcarTodo = new System.Windows.Forms.Button();
			this.btnCerrarPanel = new System.Windows.Forms.Button();
			this.treeTiendasBalanzas = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.pnlTreeView.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabTiendas
			// 
			this.tabTiendas.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabTiendas.Location = new System.Drawing.Point(0, 0);
			this.tabTiendas.Name = "tabTiendas";
			this.tabTiendas.SelectedIndex = 0;
			this.tabTiendas.Size = new System.Drawing.Size(702, 593);
			this.tabTiendas.TabIndex = 0;
			this.tabTiendas.SelectedIndexChanged += new System.EventHandler(this.tabTiendas_SelectedIndexChanged);
			// 
			// btnAbrirPanel
			// 
			this.btnAbrirPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnAbrirPanel.BackColor = System.Drawing.Color.Transparent;
			this.btnAbrirPanel.FlatAppearance.BorderSize = 0;
			this.btnAbrirPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAbrirPanel.Image = ((System.Drawing.Image)(resources.GetObject("btnAbrirPanel.Image")));
			this.btnAbrirPanel.Location = new System.Drawing.Point(672, 118);
			this.btnAbrirPanel.Name = "btnAbrirPanel";
			this.btnAbrirPanel.Size = new System.Drawing.Size(23, 39);
			this.btnAbrirPanel.TabIndex = 1;
			this.btnAbrirPanel.UseVisualStyleBackColor = false;
			this.btnAbrirPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAbrirPanel_MouseMove);
			this.btnAbrirPanel.Click += new System.EventHandler(this.btnAbrirPanel_Click);
			// 
			// pnlTreeView
			// 
			this.pnlTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTreeView.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTreeView.Controls.Add(this.btnPing);
			this.pnlTreeView.Controls.Add(this.btnBorrarSeleccionados);
			this.pnlTreeView.Controls.Add(this.btnDesmarcarTodo);
			this.pnlTreeView.Controls.Add(this.btnMarcarTodo);
			this.pnlTreeView.Controls.Add(this.btnCerrarPanel);
			this.pnlTreeView.Controls.Add(this.treeTiendasBalanzas);
			this.pnlTreeView.Location = new System.Drawing.Point(421, 0);
			this.pnlTreeView.Name = "pnlTreeView";
			this.pnlTreeView.Size = new System.Drawing.Size(280, 593);
			this.pnlTreeView.TabIndex = 2;
			this.pnlTreeView.Visible = false;
			// 
			// btnPing
			// 
			this.btnPing.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPing.Image = global::Mantenimientos.Properties.Resources.testeo_conexion;
			this.btnPing.Location = new System.Drawing.Point(238, 3);
			this.btnPing.Name = "btnPing";
			this.btnPing.Size = new System.Drawing.Size(35, 31);
			this.btnPing.TabIndex = 39;
			this.btnPing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPing.UseVisualStyleBackColor = true;
			this.btnPing.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPing_MouseMove);
			this.btnPing.Click += new System.EventHandler(this.btnPing_Click);
			// 
			// btnBorrarSeleccionados
			// 
			this.btnBorrarSeleccionados.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBorrarSeleccionados.Image = global::Mantenimientos.Properties.Resources.garbage_full;
			this.btnBorrarSeleccionados.Location = new System.Drawing.Point(99, 3);
			this.btnBorrarSeleccionados.Name = "btnBorrarSeleccionados";
			this.btnBorrarSeleccionados.Size = new System.Drawing.Size(35, 31);
			this.btnBorrarSeleccionados.TabIndex = 38;
			this.btnBorrarSeleccionados.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnBorrarSeleccionados.UseVisualStyleBackColor = true;
			this.btnBorrarSeleccionados.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnBorrarSeleccionados_MouseMove);
			this.btnBorrarSeleccionados.Click += new System.EventHandler(this.btnBorrarSeleccionados_Click);
			// 
			// btnDesmarcarTodo
			// 
			this.btnDesmarcarTodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDesmarcarTodo.Image = global::Mantenimientos.Properties.Resources.Ninguno;
			this.btnDesmarcarTodo.Location = new System.Drawing.Point(58, 3);
			this.btnDesmarcarTodo.Name = "btnDesmarcarTodo";
			this.btnDesmarcarTodo.Size = new System.Drawing.Size(35, 31);
			this.btnDesmarcarTodo.TabIndex = 37;
			this.btnDesmarcarTodo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDesmarcarTodo.UseVisualStyleBackColor = true;
			this.btnDesmarcarTodo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDesmarcarTodo_MouseMove);
			this.btnDesmarcarTodo.Click += new System.EventHandler(this.btnDesmarcarTodo_Click);
			// 
			// btnMarcarTodo
			// 
			this.btnMarcarTodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMarcarTodo.Image = global::Mantenimientos.Properties.Resources.Todos;
			this.btnMarcarTodo.Location = new System.Drawing.Point(16, 3);
			this.btnMarcarTodo.Name = "btnMarcarTodo";
			this.btnMarcarTodo.Size = new System.Drawing.Size(35, 31);
			this.btnMarcarTodo.TabIndex = 36;
			this.btnMarcarTodo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnMarcarTodo.UseVisualStyleBackColor = true;
			this.btnMarcarTodo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMarcarTodo_MouseMove);
			this.btnMarcarTodo.Click += new System.EventHandler(this.btnMarcarTodo_Click);
			// 
			// btnCerrarPanel
			// 
			this.btnCerrarPanel.BackColor = System.Drawing.Color.Transparent;
			this.btnCerrarPanel.FlatAppearance.BorderSize = 0;
			this.btnCerrarPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCerrarPanel.Image = global::Mantenimientos.Properties.Resources.navigate_close;
			this.btnCerrarPanel.Location = new System.Drawing.Point(249, 114);
			this.btnCerrarPanel.Name = "btnCerrarPanel";
			this.btnCerrarPanel.Size = new System.Drawing.Size(23, 39);
			this.btnCerrarPanel.TabIndex = 2;
			this.btnCerrarPanel.UseVisualStyleBackColor = false;
			this.btnCerrarPanel.Click += new System.EventHandler(this.btnCerrarPanel_Click);
			// 
			// treeTiendasBalanzas
			// 
			this.treeTiendasBalanzas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.treeTiendasBalanzas.BackColor = System.Drawing.Color.WhiteSmoke;
			this.treeTiendasBalanzas.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeTiendasBalanzas.CheckBoxes = true;
			this.treeTiendasBalanzas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.treeTiendasBalanzas.ForeColor = System.Drawing.Color.Black;
			this.treeTiendasBalanzas.HideSelection = false;
			this.treeTiendasBalanzas.ImageIndex = 0;
			this.treeTiendasBalanzas.ImageList = this.imageList;
			this.treeTiendasBalanzas.Location = new System.Drawing.Point(16, 40);
			this.treeTiendasBalanzas.Name = "treeTiendasBalanzas";
			this.treeTiendasBalanzas.SelectedImageIndex = 0;
			this.treeTiendasBalanzas.Size = new System.Drawing.Size(225, 542);
			this.treeTiendasBalanzas.TabIndex = 3;
			this.treeTiendasBalanzas.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeTiendasBalanzas_AfterCheck);
			this.treeTiendasBalanzas.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeTiendasBalanzas_AfterSelect);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "TIENDA2_24x24-32.png");
			this.imageList.Images.SetKeyName(1, "BALANZA GIRADA_16x16-32.png");
			this.imageList.Images.SetKeyName(2, "BALANZA GIRADA_16x16-32_verde.png");
			this.imageList.Images.SetKeyName(3, "BALANZA GIRADA_16x16-32_rojo.png");
			// 
			// FrmMultitienda
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DarkGray;
			this.ClientSize = new System.Drawing.Size(702, 593);
			this.ControlBox = false;
			this.Controls.Add(this.btnAbrirPanel);
			this.Controls.Add(this.pnlTreeView);
			this.Controls.Add(this.tabTiendas);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "FrmMultitienda";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmMultitienda_Paint);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMultitienda_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMultitienda_KeyDown);
			this.pnlTreeView.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabTiendas;
		private System.Windows.Forms.Button btnAbrirPanel;
		private System.Windows.Forms.Panel pnlTreeView;
		private System.Windows.Forms.Button btnCerrarPanel;
		private System.Windows.Forms.TreeView treeTiendasBalanzas;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Button btnMarcarTodo;
		private System.Windows.Forms.Button btnDesmarcarTodo;
		private System.Windows.Forms.Button btnBorrarSeleccionados;
		private System.Windows.Forms.Button btnPing;
	}
}
