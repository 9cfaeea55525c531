namespace DORROREL
{
	partial class UcFileSeparator
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlContainer;
		private System.Windows.Forms.RichTextBox rtbFileSeparator;
		private System.Windows.Forms.Label labelNumeroRegla;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.ErrorProvider error;
		private System.Windows.Forms.Panel lineIni;
		private System.Windows.Forms.Panel lineFin;
		private System.Windows.Forms.TextBox txtFieldPart;
		private DevExpress.XtraEditors.RangeTrackBarControl rangeField;
		private System.Windows.Forms.TextBox txtField;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlContainer = new System.Windows.Forms.Panel();
			this.txtField = new System.Windows.Forms.TextBox();
			this.lineIni = new System.Windows.Forms.Panel();
			this.lineFin = new System.Windows.Forms.Panel();
			this.txtFieldPart = new System.Windows.Forms.TextBox();
			this.rangeField = new DevExpress.XtraEditors.RangeTrackBarControl();
			this.labelNumeroRegla = new System.Windows.Forms.Label();
			this.rtbFileSeparator = new System.Windows.Forms.RichTextBox();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.error = new System.Windows.Forms.ErrorProvider(this.components);
			this.pnlContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rangeField)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlContainer
			// 
			this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlContainer.AutoScroll = true;
			this.pnlContainer.BackColor = System.Drawing.Color.Cornsilk;
			this.pnlContainer.Controls.Add(this.txtField);
			this.pnlContainer.Controls.Add(this.lineIni);
			this.pnlContainer.Controls.Add(this.lineFin);
			this.pnlContainer.Controls.Add(this.txtFieldPart);
			this.pnlContainer.Controls.Add(this.rangeField);
			this.pnlContainer.Controls.Add(this.labelNumeroRegla);
			this.pnlContainer.Controls.Add(this.rtbFileSeparator);
			this.pnlContainer.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlContainer.Location = new System.Drawing.Point(0, 0);
			this.pnlContainer.Name = "pnlContainer";
			this.pnlContainer.Size = new System.Drawing.Size(536, 202);
			this.pnlContainer.TabIndex = 225;
			// 
			// txtField
			// 
			this.txtField.BackColor = System.Drawing.Color.Gainsboro;
			this.txtField.Cursor = System.Windows.Forms.Cursors.Hand;
			this.txtField.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtField.Location = new System.Drawing.Point(8, 3);
			this.txtField.Multiline = true;
			this.txtField.Name = "txtField";
			this.txtField.ReadOnly = true;
			this.txtField.Size = new System.Drawing.Size(285, 40);
			this.txtField.TabIndex = 3;
			this.txtField.Text = "\r\n12";
			this.txtField.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtField.Visible = false;
			this.txtField.Click += new System.EventHandler(this.txtField_Click);
			this.txtField.Enter += new System.EventHandler(this.txtField_Enter);
			// 
			// lineIni
			// 
			this.lineIni.BackColor = System.Drawing.Color.DarkRed;
			this.lineIni.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.lineIni.Location = new System.Drawing.Point(61, 45);
			this.lineIni.Name = "lineIni";
			this.lineIni.Size = new System.Drawing.Size(2, 140);
			this.lineIni.TabIndex = 233;
			this.lineIni.Visible = false;
			this.lineIni.MouseMove += new System.Windows.Forms.MouseEventHandler(this.line_MouseMove);
			this.lineIni.MouseDown += new System.Windows.Forms.MouseEventHandler(this.line_MouseDown);
			this.lineIni.MouseUp += new System.Windows.Forms.MouseEventHandler(this.line_MouseUp);
			// 
			// lineFin
			// 
			this.lineFin.BackColor = System.Drawing.Color.DarkRed;
			this.lineFin.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.lineFin.Location = new System.Drawing.Point(218, 45);
			this.lineFin.Name = "lineFin";
			this.lineFin.Size = new System.Drawing.Size(2, 140);
			this.lineFin.TabIndex = 234;
			this.lineFin.Visible = false;
			this.lineFin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.line_MouseMove);
			this.lineFin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.line_MouseDown);
			this.lineFin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.line_MouseUp);
			// 
			// txtFieldPart
			// 
			this.txtFieldPart.BackColor = System.Drawing.Color.Gainsboro;
			this.txtFieldPart.Cursor = System.Windows.Forms.Cursors.Hand;
			this.txtFieldPart.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFieldPart.Location = new System.Drawing.Point(8, 45);
			this.txtFieldPart.Multiline = true;
			this.txtFieldPart.Name = "txtFieldPart";
			this.txtFieldPart.ReadOnly = true;
			this.txtFieldPart.Size = new System.Drawing.Size(212, 40);
			this.txtFieldPart.TabIndex = 232;
			this.txtFieldPart.Text = "\r\n2(7)";
			this.txtFieldPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtFieldPart.Visible = false;
			this.txtFieldPart.Click += new System.EventHandler(this.txtField_Click);
			this.txtFieldPart.Enter += new System.EventHandler(this.txtField_Enter);
			// 
			// rangeField
			// 
			this.rangeField.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 8);
			this.rangeField.Location = new System.Drawing.Point(0, 81);
			this.rangeField.Margin = new System.Windows.Forms.Padding(0);
			this.rangeField.Name = "rangeField";
			this.rangeField.Properties.Appearance.Options.UseTextOptions = true;
			this.rangeField.Properties.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
			this.rangeField.Properties.AutoSize = false;
			this.rangeField.Properties.Maximum = 8;
			this.rangeField.Properties.ShowValueToolTip = true;
			this.rangeField.Size = new System.Drawing.Size(240, 15);
			this.rangeField.TabIndex = 235;
			this.rangeField.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 8);
			this.rangeField.Visible = false;
			// 
			// labelNumeroRegla
			// 
			this.labelNumeroRegla.AutoSize = true;
			this.labelNumeroRegla.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNumeroRegla.Location = new System.Drawing.Point(10, 103);
			this.labelNumeroRegla.Name = "labelNumeroRegla";
			this.labelNumeroRegla.Size = new System.Drawing.Size(9, 10);
			this.labelNumeroRegla.TabIndex = 231;
			this.labelNumeroRegla.Text = "0";
			// 
			// rtbFileSeparator
			// 
			this.rtbFileSeparator.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtbFileSeparator.Location = new System.Drawing.Point(8, 110);
			this.rtbFileSeparator.Name = "rtbFileSeparator";
			this.rtbFileSeparator.Size = new System.Drawing.Size(300, 75);
			this.rtbFileSeparator.TabIndex = 2;
			this.rtbFileSeparator.Text = " ";
			this.rtbFileSeparator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbFile_KeyDown);
			// 
			// error
			// 
			this.error.ContainerControl = this;
			// 
			// UcFileSeparator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Cornsilk;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.pnlContainer);
			this.Name = "UcFileSeparator";
			this.Size = new System.Drawing.Size(539, 202);
			this.pnlContainer.ResumeLayout(false);
			this.pnlContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rangeField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rangeField)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
