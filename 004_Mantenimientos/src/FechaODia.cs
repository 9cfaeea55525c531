/*
 * Lets a maintenance screen set a product date in one of three ways: a fixed date, a number of
 * days, or hours plus minutes. Destino picks which set of columns the panel serves (expiry, extra
 * or freezing), so it must be set before TraducirPantalla and VincularDatos. The radio buttons
 * enable only the matching inputs and write a mode code into a bound text box. The day, hour and
 * minute boxes are bound to their own columns. Any choice, typed value or date change raises
 * ValorCambiado.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Mantenimientos
{
	public class FechaODia : UserControl
	{
		/// <summary>
		/// The radio and text handlers raise this with a null sender and null args. The date picker
		/// raises it with this panel as sender.
		/// </summary>
		public event ValorCambiadoEventHandler ValorCambiado;
		public delegate void ValorCambiadoEventHandler(object sender, EventArgs e);

		public enum DESTINO {CADUCIDAD, EXTRA, CONGELACION};

		private IContainer components = null;
		private RadioButton rbDias;
		private GarbeLor.OtherControls.Grouper gbFecha;
		private Label lblHoras;
		private Label lblDias;
		private RadioButton rbFecha;
		private Label lblFecha;
		private RadioButton rbHoras;
		private Label lblMinutos;
		private TextBox txtDias;
		private TextBox txtHoras;
		private TextBox txtMinutos;
		private TableLayoutPanel tableLayoutPanel1;
		private Mantenimientos.Controls.CustomDate dtpFecha;

		// Atributos FECHA.
		private TextBox EstadoCheck = new TextBox();

		public string Dias { get { return this.txtDias.Text; } }
		public string Horas { get { return this.txtHoras.Text; } }
		public string Minutos { get { return this.txtMinutos.Text; } }
		public DateTime Fecha { get { return this.dtpFecha.Value; } }
		public void SetFecha(DateTime fecha) { this.dtpFecha.Value = fecha; }

		/// <summary>
		/// Mode code: "0" means fixed date, "1" days, "2" hours and minutes. It is written by
		/// rb_CheckedChanged or loaded from the bound column.
		/// </summary>
		public string CheckEstado { get { return this.EstadoCheck.Text; } }
		public bool FechaCheck { get { return this.rbFecha.Checked; } set { this.rbFecha.Checked = value; } }
		public bool DiasCheck { get { return this.rbDias.Checked; } set { this.rbDias.Checked = value; } }
		public bool HorasCheck { get { return this.rbHoras.Checked; } set { this.rbHoras.Checked = value; } }
		
		
		/// <summary>
		/// Does the same as ChageColorLabelTitulo.
		/// </summary>
		public Color ModificaBackColor { set { this.lblFecha.BackColor = value; } }

		private DESTINO destino = DESTINO.CADUCIDAD;

		public DESTINO Destino
		{
			get { return destino; }
			set { destino = value; }
		}

		public override Font Font
		{
			set
			{
				base.Font = value;
				this.dtpFecha.Font = value;
			}
			get { return base.Font; }
		}

		public FechaODia()
		{
			InitializeComponent();
			// The mode box is not part of the designer layout. Adding it to Controls gives it a
			// parent, so its data binding gets a binding context.
			this.Controls.Add(this.EstadoCheck);
		}
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			this.rbFecha.Focus();
			this.rbFecha.Select();
		}

		#region FECHA

		/// <summary>
		/// Only the title label depends on Destino. The day, hour and minute labels are the same
		/// for every destination.
		/// </summary>
		public void TraducirPantalla()
		{
			switch (this.destino)
			{
				case DESTINO.CADUCIDAD:
					this.lblFecha.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLFechaCaducidad");
					break;
				case DESTINO.EXTRA:
					this.lblFecha.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLFechaExtra");
					break;
				case DESTINO.CONGELACION:
					this.lblFecha.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLFechaCongelacion");
					break;
			}
			this.lblDias.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Dias");
			this.lblHoras.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Horas");
			this.lblMinutos.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Minutos");		
		}

		/// <summary>
		/// bmb.DataSource must be a DataSet that contains table tabla. The mode column's default is
		/// set to 1, so new rows start in days mode. Each call adds Text bindings again, so a
		/// second call would bind the same property twice, which WinForms rejects.
		/// </summary>
		public void VincularDatos(BindingSource bmb, string tabla)
		{
			switch (this.destino)
			{
				case DESTINO.CADUCIDAD:
					((DataSet)bmb.DataSource).Tables[tabla].Columns["FechaCaducidadActivada"].DefaultValue = 1;
					this.EstadoCheck.DataBindings.Add("Text", bmb, "FechaCaducidadActivada");
					this.txtDias.DataBindings.Add("Text", bmb, "DiasCaducidad").Parse += new ConvertEventHandler(ParseEnteros);
					this.txtHoras.DataBindings.Add("Text", bmb, "HorasCaducidad").Parse += new ConvertEventHandler(ParseEnteros);
					this.txtMinutos.DataBindings.Add("Text", bmb, "MinutosCaducidad").Parse += new ConvertEventHandler(ParseEnteros);
					break;

				case DESTINO.EXTRA:
					((DataSet)bmb.DataSource).Tables[tabla].Columns["FechaExtraActivada"].DefaultValue = 1;
					this.EstadoCheck.DataBindings.Add("Text", bmb, "FechaExtraActivada");
					this.txtDias.DataBindings.Add("Text", bmb, "DiasExtra").Parse += new ConvertEventHandler(ParseEnteros);
					this.txtHoras.DataBindings.Add("Text", bmb, "HorasExtra").Parse += new ConvertEventHandler(ParseEnteros);
					this.txtMinutos.DataBindings.Add("Text", bmb, "MinutosExtra").Parse += new ConvertEventHandler(ParseEnteros);
					break;

				case DESTINO.CONGELACION:
					((DataSet)bmb.DataSource).Tables[tabla].Columns["FechaCongelacionActivada"].DefaultValue = 1;
					this.EstadoCheck.DataBindings.Add("Text", bmb, "FechaCongelacionActivada");
					this.txtDias.DataBindings.Add("Text", bmb, "DiasCongelacion").Parse += new ConvertEventHandler(ParseEnteros);
					this.txtHoras.DataBindings.Add("Text", bmb, "HorasCongelacion").Parse += new ConvertEventHandler(ParseEnteros);
					this.txtMinutos.DataBindings.Add("Text", bmb, "MinutosCongelacion").Parse += new ConvertEventHandler(ParseEnteros);
					break;
			}

		}
		/// <summary>
		/// Runs when a bound box writes back to the row. Empty text becomes DBNull. A number is
		/// rounded half away from zero, so "2.5" gives 3 and "-2.5" gives -3. Other text is passed
		/// on unchanged.
		/// </summary>
		private void ParseEnteros(object sender, ConvertEventArgs e)
		{	// En caso de que el usuario haya borrado el dato se guarda el valor nulo en la BD.
			// En caso de introducir decimales las pasamos a valor entero.

			if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
				e.Value = DBNull.Value;
			else
			{
				decimal importe;
				if (decimal.TryParse(Convert.ToString(e.Value), out importe))
					e.Value = decimal.Round(importe, 0, MidpointRounding.AwayFromZero);	
			}
		}

		#endregion

		#region PINTAR CONTROLES

		public void ChageColorLabelTitulo(Color c) { this.lblFecha.BackColor = c; }
		/// <summary>
		/// Reads which button is checked rather than looking at the sender, so the result is the
		/// same whichever button raised the change. A blank CustomFormat hides the date while it is
		/// unused. A date still at DateTime's zero value, as set in InitializeComponent, becomes
		/// today.
		/// </summary>
		public void rb_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbFecha.Checked)
			{
				this.dtpFecha.CustomFormat = this.dtpFecha.CurrentFormat;
				this.EstadoCheck.Text = "0";
				this.dtpFecha.Enabled = true;
				this.txtDias.Enabled = false;
				this.txtHoras.Enabled = false;
				this.txtMinutos.Enabled = false;
				if (this.dtpFecha.Value == new DateTime())
					this.dtpFecha.Value = DateTime.Today;
			}
			else if (this.rbDias.Checked)
			{
				this.dtpFecha.CustomFormat = " ";
				this.EstadoCheck.Text = "1";
				this.dtpFecha.Enabled = false;
				this.txtDias.Enabled = true;
				this.txtHoras.Enabled = false;
				this.txtMinutos.Enabled = false;
			}
			else if (this.rbHoras.Checked)
			{
				this.dtpFecha.CustomFormat = " ";
				this.EstadoCheck.Text = "2";
				this.dtpFecha.Enabled = false;
				this.txtDias.Enabled = false;
				this.txtHoras.Enabled = true;
				this.txtMinutos.Enabled = true;
			}
            if (this.ValorCambiado != null) this.ValorCambiado(null, null);
		}
		private void ValorCambiado_ValueChanged(object sender, EventArgs e)
		{
            if (this.ValorCambiado != null) this.ValorCambiado(null, null);
		}

		/// <summary>
		/// Backspace always passes, and any other non-digit is cleared to '\0'. Once a box has
		/// text, days are capped at 3 characters and hours and minutes at 2. The combined value may
		/// not exceed 89 for hours or 59 for minutes. With "6" in txtMinutos, typing "0" gives 60
		/// and is refused, while "5" then "9" gives 59 and is kept. The first digit is never
		/// range-checked. Boxes are told apart by their Name values.
		/// </summary>
		private void NoNegativo_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != (int)Keys.Back)
			{
				int numero = 0;
				if (!int.TryParse(Convert.ToString(e.KeyChar), out numero))
					e.KeyChar = '\0';

				TextBox caja = (TextBox)sender;

				if(!string.IsNullOrEmpty(caja.Text) && e.KeyChar != '\0')
				{
					string texto = caja.Text.Remove(caja.SelectionStart, caja.SelectionLength).Insert(caja.SelectionStart, Convert.ToString(e.KeyChar));
					int longitudMaxima = 2;
					if (caja.Name == "txtDias")
						longitudMaxima = 3;
				
					if (texto.Length > longitudMaxima)
						e.KeyChar = '\0';

					else if(caja.Name == "txtHoras" && Convert.ToInt32(texto) > 89)
						e.KeyChar = '\0';

					else if(caja.Name == "txtMinutos" && Convert.ToInt32(texto) > 59)
						e.KeyChar = '\0';
				}
			}
		}

		#endregion

		private void dtpFecha_ValueChanged(object sender, EventArgs e)
		{
			if (this.ValorCambiado != null)
				this.ValorCambiado(this, new EventArgs());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays the inputs out in a grid. The radio buttons sit in column 0, the date picker on row
		/// 0 spanning two columns, days on row 1, and hours and minutes on row 2. rbFecha.Checked
		/// is set before its handler is attached, so the mode box starts empty.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbFecha = new GarbeLor.OtherControls.Grouper();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.rbFecha = new RadioButton();
			this.rbDias = new RadioButton();
			this.lblDias = new Label();
			this.txtHoras = new TextBox();
			this.rbHoras = new RadioButton();
			this.txtMinutos = new TextBox();
			this.lblHoras = new Label();
			this.lblMinutos = new Label();
			this.dtpFecha = new Mantenimientos.Controls.CustomDate();
			this.txtDias = new TextBox();
			this.lblFecha = new Label();
			this.gbFecha.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbFecha
			// 
			this.gbFecha.BackgroundColor = Color.Transparent;
			this.gbFecha.BackgroundGradientColor = Color.White;
			this.gbFecha.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
			this.gbFecha.BorderColor = Color.White;
			this.gbFecha.BorderThickness = 1F;
			this.gbFecha.Controls.Add(this.tableLayoutPanel1);
			this.gbFecha.Controls.Add(this.lblFecha);
			this.gbFecha.CustomGroupBoxColor = Color.White;
			this.gbFecha.Dock = DockStyle.Fill;
			this.gbFecha.ForeColor = SystemColors.ControlText;
			this.gbFecha.GroupImage = null;
			this.gbFecha.GroupTitle = "";
			this.gbFecha.Location = new Point(0, 0);
			this.gbFecha.Name = "gbFecha";
			this.gbFecha.Padding = new Padding(5, 20, 5, 5);
			this.gbFecha.PaintGroupBox = false;
			this.gbFecha.PaintGroupBoxBorder = false;
			this.gbFecha.RoundCorners = 10;
			this.gbFecha.ShadowColor = Color.Transparent;
			this.gbFecha.ShadowControl = true;
			this.gbFecha.ShadowThickness = 1;
			this.gbFecha.Size = new Size(483, 203);
			this.gbFecha.TabIndex = 216;
			this.gbFecha.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
			this.tableLayoutPanel1.Controls.Add(this.rbFecha, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.rbDias, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblDias, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtHoras, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.rbHoras, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtMinutos, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblHoras, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblMinutos, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.dtpFecha, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtDias, 1, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(5, 20);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 35.39326F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.14607F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 32.02247F));
			this.tableLayoutPanel1.Size = new Size(473, 178);
			this.tableLayoutPanel1.TabIndex = 234;
			// 
			// rbFecha
			// 
			this.rbFecha.AutoSize = true;
			this.rbFecha.Checked = true;
			this.rbFecha.Dock = DockStyle.Fill;
			this.rbFecha.ImageAlign = ContentAlignment.TopLeft;
			this.rbFecha.Location = new Point(7, 5);
			this.rbFecha.Margin = new Padding(7, 5, 7, 5);
			this.rbFecha.Name = "rbFecha";
			this.rbFecha.Size = new Size(16, 52);
			this.rbFecha.TabIndex = 0;
			this.rbFecha.TabStop = true;
			this.rbFecha.Tag = "*";
			this.rbFecha.UseVisualStyleBackColor = true;
			this.rbFecha.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
			// 
			// rbDias
			// 
			this.rbDias.AutoSize = true;
			this.rbDias.Dock = DockStyle.Fill;
			this.rbDias.Location = new Point(7, 67);
			this.rbDias.Margin = new Padding(7, 5, 7, 5);
			this.rbDias.Name = "rbDias";
			this.rbDias.Size = new Size(16, 48);
			this.rbDias.TabIndex = 1;
			this.rbDias.Tag = "*";
			this.rbDias.UseVisualStyleBackColor = true;
			this.rbDias.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
			// 
			// lblDias
			// 
			this.lblDias.AutoSize = true;
			this.lblDias.Dock = DockStyle.Fill;
			this.lblDias.Location = new Point(169, 67);
			this.lblDias.Margin = new Padding(7, 5, 7, 0);
			this.lblDias.Name = "lblDias";
			this.lblDias.Size = new Size(96, 53);
			this.lblDias.TabIndex = 227;
			this.lblDias.Tag = "*";
			this.lblDias.Text = "Días";
			this.lblDias.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txtHoras
			// 
			this.txtHoras.Dock = DockStyle.Fill;
			this.txtHoras.Location = new Point(33, 130);
			this.txtHoras.Margin = new Padding(3, 10, 3, 3);
			this.txtHoras.MaxLength = 2;
			this.txtHoras.Name = "txtHoras";
			this.txtHoras.Size = new Size(126, 20);
			this.txtHoras.TabIndex = 5;
			this.txtHoras.TextChanged += new EventHandler(this.ValorCambiado_ValueChanged);
			this.txtHoras.KeyPress += new KeyPressEventHandler(this.NoNegativo_KeyPress);
			// 
			// rbHoras
			// 
			this.rbHoras.AutoSize = true;
			this.rbHoras.Dock = DockStyle.Fill;
			this.rbHoras.Location = new Point(7, 125);
			this.rbHoras.Margin = new Padding(7, 5, 7, 5);
			this.rbHoras.Name = "rbHoras";
			this.rbHoras.Size = new Size(16, 48);
			this.rbHoras.TabIndex = 2;
			this.rbHoras.Tag = "*";
			this.rbHoras.UseVisualStyleBackColor = true;
			this.rbHoras.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
			// 
			// txtMinutos
			// 
			this.txtMinutos.Dock = DockStyle.Fill;
			this.txtMinutos.Location = new Point(275, 130);
			this.txtMinutos.Margin = new Padding(3, 10, 3, 3);
			this.txtMinutos.MaxLength = 2;
			this.txtMinutos.Name = "txtMinutos";
			this.txtMinutos.Size = new Size(104, 20);
			this.txtMinutos.TabIndex = 6;
			this.txtMinutos.TextChanged += new EventHandler(this.ValorCambiado_ValueChanged);
			this.txtMinutos.KeyPress += new KeyPressEventHandler(this.NoNegativo_KeyPress);
			// 
			// lblHoras
			// 
			this.lblHoras.AutoSize = true;
			this.lblHoras.Dock = DockStyle.Fill;
			this.lblHoras.Location = new Point(169, 125);
			this.lblHoras.Margin = new Padding(7, 5, 7, 0);
			this.lblHoras.Name = "lblHoras";
			this.lblHoras.Size = new Size(96, 53);
			this.lblHoras.TabIndex = 228;
			this.lblHoras.Tag = "*";
			this.lblHoras.Text = "Horas";
			this.lblHoras.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblMinutos
			// 
			this.lblMinutos.AutoSize = true;
			this.lblMinutos.Dock = DockStyle.Fill;
			this.lblMinutos.Location = new Point(389, 125);
			this.lblMinutos.Margin = new Padding(7, 5, 7, 0);
			this.lblMinutos.Name = "lblMinutos";
			this.lblMinutos.Size = new Size(77, 53);
			this.lblMinutos.TabIndex = 233;
			this.lblMinutos.Tag = "*";
			this.lblMinutos.Text = "Minutos";
			this.lblMinutos.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// dtpFecha
			// 
			this.dtpFecha.BackColor = Color.Transparent;
			this.tableLayoutPanel1.SetColumnSpan(this.dtpFecha, 2);
			this.dtpFecha.Dock = DockStyle.Fill;
			this.dtpFecha.Location = new Point(33, 10);
			this.dtpFecha.Margin = new Padding(3, 10, 3, 3);
			this.dtpFecha.Name = "dtpFecha";
			this.dtpFecha.PosicionaArriba = false;
			this.dtpFecha.Size = new Size(236, 49);
			this.dtpFecha.TabIndex = 234;
			this.dtpFecha.Value = new DateTime(0L);
			this.dtpFecha.ValueChanged += new Mantenimientos.Controls.CustomDate.ValueChangedEventArgs(this.dtpFecha_ValueChanged);
			// 
			// txtDias
			// 
			this.txtDias.Dock = DockStyle.Fill;
			this.txtDias.Location = new Point(33, 72);
			this.txtDias.Margin = new Padding(3, 10, 3, 3);
			this.txtDias.MaxLength = 3;
			this.txtDias.Name = "txtDias";
			this.txtDias.Size = new Size(126, 20);
			this.txtDias.TabIndex = 4;
			this.txtDias.TextChanged += new EventHandler(this.ValorCambiado_ValueChanged);
			this.txtDias.KeyPress += new KeyPressEventHandler(this.NoNegativo_KeyPress);
			// 
			// lblFecha
			// 
			this.lblFecha.AutoSize = true;
			this.lblFecha.BackColor = Color.Gainsboro;
			this.lblFecha.Location = new Point(-2, -1);
			this.lblFecha.Margin = new Padding(7, 0, 7, 0);
			this.lblFecha.Name = "lblFecha";
			this.lblFecha.Size = new Size(30, 13);
			this.lblFecha.TabIndex = 230;
			this.lblFecha.Tag = "*";
			this.lblFecha.Text = "Días";
			// 
			// FechaODia
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.gbFecha);
			this.Name = "FechaODia";
			this.Size = new Size(483, 203);
			this.gbFecha.ResumeLayout(false);
			this.gbFecha.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
