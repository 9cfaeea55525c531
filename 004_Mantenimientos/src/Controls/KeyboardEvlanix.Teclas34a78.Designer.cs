using System;
using System.Windows.Forms;

namespace Mantenimientos.Controls
{
    partial class KeyboardEvlanix
    {
        private void InitializeComponentPart2()
        {
System.ComponentModel.ComponentResourceManager tm = new System.ComponentModel.ComponentResourceManager(typeof(KeyboardEvlanix));
			this.btn78.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn78.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn78.Location = new System.Drawing.Point(721, 131);
			this.btn78.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn78.Name = "btn78";
			this.btn78.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn78.Size = new System.Drawing.Size(38, 39);
			this.btn78.TabIndex = 115;
			this.btn78.Text = "78";
			this.btn78.Text_Aux = "";
			this.btn78.UseVisualStyleBackColor = false;
			this.btn78.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn78.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn76
			// 
			this.btn76.ActivateMouseHover = true;
			this.btn76.BackColor = System.Drawing.Color.Transparent;
			this.btn76.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn76.BackgroundImage")));
			this.btn76.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn76.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn76.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn76.FlatAppearance.BorderSize = 0;
			this.btn76.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn76.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn76.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn76.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn76.ForeColor = System.Drawing.Color.White;
			this.btn76.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn76.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn76.Location = new System.Drawing.Point(641, 131);
			this.btn76.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn76.Name = "btn76";
			this.btn76.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn76.Size = new System.Drawing.Size(38, 39);
			this.btn76.TabIndex = 114;
			this.btn76.Text = "76";
			this.btn76.Text_Aux = "";
			this.btn76.UseVisualStyleBackColor = false;
			this.btn76.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn76.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn74
			// 
			this.btn74.ActivateMouseHover = true;
			this.btn74.BackColor = System.Drawing.Color.Transparent;
			this.btn74.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn74.BackgroundImage")));
			this.btn74.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn74.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn74.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn74.FlatAppearance.BorderSize = 0;
			this.btn74.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn74.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn74.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn74.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn74.ForeColor = System.Drawing.Color.White;
			this.btn74.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn74.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn74.Location = new System.Drawing.Point(561, 131);
			this.btn74.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn74.Name = "btn74";
			this.btn74.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn74.Size = new System.Drawing.Size(38, 39);
			this.btn74.TabIndex = 113;
			this.btn74.Text = "74";
			this.btn74.Text_Aux = "";
			this.btn74.UseVisualStyleBackColor = false;
			this.btn74.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn74.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn77
			// 
			this.btn77.ActivateMouseHover = true;
			this.btn77.BackColor = System.Drawing.Color.Transparent;
			this.btn77.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn77.BackgroundImage")));
			this.btn77.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn77.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn77.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn77.FlatAppearance.BorderSize = 0;
			this.btn77.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn77.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn77.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn77.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn77.ForeColor = System.Drawing.Color.White;
			this.btn77.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn77.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn77.Location = new System.Drawing.Point(681, 131);
			this.btn77.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn77.Name = "btn77";
			this.btn77.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn77.Size = new System.Drawing.Size(38, 39);
			this.btn77.TabIndex = 112;
			this.btn77.Text = "77";
			this.btn77.Text_Aux = "";
			this.btn77.UseVisualStyleBackColor = false;
			this.btn77.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn77.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn75
			// 
			this.btn75.ActivateMouseHover = true;
			this.btn75.BackColor = System.Drawing.Color.Transparent;
			this.btn75.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn75.BackgroundImage")));
			this.btn75.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn75.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn75.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn75.FlatAppearance.BorderSize = 0;
			this.btn75.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn75.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn75.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn75.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn75.ForeColor = System.Drawing.Color.White;
			this.btn75.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn75.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn75.Location = new System.Drawing.Point(601, 131);
			this.btn75.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn75.Name = "btn75";
			this.btn75.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn75.Size = new System.Drawing.Size(38, 39);
			this.btn75.TabIndex = 111;
			this.btn75.Text = "75";
			this.btn75.Text_Aux = "";
			this.btn75.UseVisualStyleBackColor = false;
			this.btn75.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn75.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn73
			// 
			this.btn73.ActivateMouseHover = true;
			this.btn73.BackColor = System.Drawing.Color.Transparent;
			this.btn73.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn73.BackgroundImage")));
			this.btn73.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn73.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn73.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn73.FlatAppearance.BorderSize = 0;
			this.btn73.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn73.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn73.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn73.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn73.ForeColor = System.Drawing.Color.White;
			this.btn73.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn73.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn73.Location = new System.Drawing.Point(521, 131);
			this.btn73.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn73.Name = "btn73";
			this.btn73.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn73.Size = new System.Drawing.Size(38, 39);
			this.btn73.TabIndex = 110;
			this.btn73.Text = "73";
			this.btn73.Text_Aux = "";
			this.btn73.UseVisualStyleBackColor = false;
			this.btn73.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn73.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn72
			// 
			this.btn72.ActivateMouseHover = true;
			this.btn72.BackColor = System.Drawing.Color.Transparent;
			this.btn72.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn72.BackgroundImage")));
			this.btn72.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn72.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn72.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn72.FlatAppearance.BorderSize = 0;
			this.btn72.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn72.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn72.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn72.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn72.ForeColor = System.Drawing.Color.White;
			this.btn72.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn72.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn72.Location = new System.Drawing.Point(481, 131);
			this.btn72.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn72.Name = "btn72";
			this.btn72.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn72.Size = new System.Drawing.Size(38, 39);
			this.btn72.TabIndex = 109;
			this.btn72.Text = "72";
			this.btn72.Text_Aux = "";
			this.btn72.UseVisualStyleBackColor = false;
			this.btn72.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn72.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn71
			// 
			this.btn71.ActivateMouseHover = true;
			this.btn71.BackColor = System.Drawing.Color.Transparent;
			this.btn71.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn71.BackgroundImage")));
			this.btn71.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn71.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn71.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn71.FlatAppearance.BorderSize = 0;
			this.btn71.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn71.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn71.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn71.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn71.ForeColor = System.Drawing.Color.White;
			this.btn71.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn71.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn71.Location = new System.Drawing.Point(441, 131);
			this.btn71.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn71.Name = "btn71";
			this.btn71.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn71.Size = new System.Drawing.Size(38, 39);
			this.btn71.TabIndex = 108;
			this.btn71.Text = "71";
			this.btn71.Text_Aux = "";
			this.btn71.UseVisualStyleBackColor = false;
			this.btn71.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn71.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn70
			// 
			this.btn70.ActivateMouseHover = true;
			this.btn70.BackColor = System.Drawing.Color.Transparent;
			this.btn70.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn70.BackgroundImage")));
			this.btn70.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn70.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn70.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn70.FlatAppearance.BorderSize = 0;
			this.btn70.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn70.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn70.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn70.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn70.ForeColor = System.Drawing.Color.White;
			this.btn70.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn70.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn70.Location = new System.Drawing.Point(401, 131);
			this.btn70.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn70.Name = "btn70";
			this.btn70.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn70.Size = new System.Drawing.Size(38, 39);
			this.btn70.TabIndex = 107;
			this.btn70.Text = "70";
			this.btn70.Text_Aux = "";
			this.btn70.UseVisualStyleBackColor = false;
			this.btn70.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn70.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn69
			// 
			this.btn69.ActivateMouseHover = true;
			this.btn69.BackColor = System.Drawing.Color.Transparent;
			this.btn69.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn69.BackgroundImage")));
			this.btn69.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn69.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn69.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn69.FlatAppearance.BorderSize = 0;
			this.btn69.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn69.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn69.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn69.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn69.ForeColor = System.Drawing.Color.White;
			this.btn69.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn69.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn69.Location = new System.Drawing.Point(361, 131);
			this.btn69.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn69.Name = "btn69";
			this.btn69.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn69.Size = new System.Drawing.Size(38, 39);
			this.btn69.TabIndex = 106;
			this.btn69.Text = "69";
			this.btn69.Text_Aux = "";
			this.btn69.UseVisualStyleBackColor = false;
			this.btn69.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn69.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn68
			// 
			this.btn68.ActivateMouseHover = true;
			this.btn68.BackColor = System.Drawing.Color.Transparent;
			this.btn68.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn68.BackgroundImage")));
			this.btn68.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn68.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn68.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn68.FlatAppearance.BorderSize = 0;
			this.btn68.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn68.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn68.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn68.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn68.ForeColor = System.Drawing.Color.White;
			this.btn68.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn68.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn68.Location = new System.Drawing.Point(321, 131);
			this.btn68.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn68.Name = "btn68";
			this.btn68.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn68.Size = new System.Drawing.Size(38, 39);
			this.btn68.TabIndex = 105;
			this.btn68.Text = "68";
			this.btn68.Text_Aux = "";
			this.btn68.UseVisualStyleBackColor = false;
			this.btn68.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn68.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn66
			// 
			this.btn66.ActivateMouseHover = true;
			this.btn66.BackColor = System.Drawing.Color.Transparent;
			this.btn66.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn66.BackgroundImage")));
			this.btn66.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn66.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn66.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn66.FlatAppearance.BorderSize = 0;
			this.btn66.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn66.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn66.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn66.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn66.ForeColor = System.Drawing.Color.White;
			this.btn66.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn66.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn66.Location = new System.Drawing.Point(241, 131);
			this.btn66.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn66.Name = "btn66";
			this.btn66.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn66.Size = new System.Drawing.Size(38, 39);
			this.btn66.TabIndex = 104;
			this.btn66.Text = "66";
			this.btn66.Text_Aux = "";
			this.btn66.UseVisualStyleBackColor = false;
			this.btn66.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn66.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn64
			// 
			this.btn64.ActivateMouseHover = true;
			this.btn64.BackColor = System.Drawing.Color.Transparent;
			this.btn64.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn64.BackgroundImage")));
			this.btn64.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn64.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn64.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn64.FlatAppearance.BorderSize = 0;
			this.btn64.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn64.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn64.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn64.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn64.ForeColor = System.Drawing.Color.White;
			this.btn64.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn64.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn64.Location = new System.Drawing.Point(161, 131);
			this.btn64.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn64.Name = "btn64";
			this.btn64.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn64.Size = new System.Drawing.Size(38, 39);
			this.btn64.TabIndex = 103;
			this.btn64.Text = "64";
			this.btn64.Text_Aux = "";
			this.btn64.UseVisualStyleBackColor = false;
			this.btn64.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn64.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn67
			// 
			this.btn67.ActivateMouseHover = true;
			this.btn67.BackColor = System.Drawing.Color.Transparent;
			this.btn67.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn67.BackgroundImage")));
			this.btn67.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn67.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn67.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn67.FlatAppearance.BorderSize = 0;
			this.btn67.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn67.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn67.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn67.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn67.ForeColor = System.Drawing.Color.White;
			this.btn67.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn67.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn67.Location = new System.Drawing.Point(281, 131);
			this.btn67.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn67.Name = "btn67";
			this.btn67.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn67.Size = new System.Drawing.Size(38, 39);
			this.btn67.TabIndex = 102;
			this.btn67.Text = "67";
			this.btn67.Text_Aux = "";
			this.btn67.UseVisualStyleBackColor = false;
			this.btn67.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn67.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn65
			// 
			this.btn65.ActivateMouseHover = true;
			this.btn65.BackColor = System.Drawing.Color.Transparent;
			this.btn65.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn65.BackgroundImage")));
			this.btn65.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn65.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn65.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn65.FlatAppearance.BorderSize = 0;
			this.btn65.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn65.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn65.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn65.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn65.ForeColor = System.Drawing.Color.White;
			this.btn65.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn65.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn65.Location = new System.Drawing.Point(201, 131);
			this.btn65.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn65.Name = "btn65";
			this.btn65.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn65.Size = new System.Drawing.Size(38, 39);
			this.btn65.TabIndex = 101;
			this.btn65.Text = "65";
			this.btn65.Text_Aux = "";
			this.btn65.UseVisualStyleBackColor = false;
			this.btn65.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn65.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn63
			// 
			this.btn63.ActivateMouseHover = true;
			this.btn63.BackColor = System.Drawing.Color.Transparent;
			this.btn63.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn63.BackgroundImage")));
			this.btn63.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn63.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn63.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn63.FlatAppearance.BorderSize = 0;
			this.btn63.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn63.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn63.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn63.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn63.ForeColor = System.Drawing.Color.White;
			this.btn63.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn63.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn63.Location = new System.Drawing.Point(121, 131);
			this.btn63.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn63.Name = "btn63";
			this.btn63.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn63.Size = new System.Drawing.Size(38, 39);
			this.btn63.TabIndex = 100;
			this.btn63.Text = "63";
			this.btn63.Text_Aux = "";
			this.btn63.UseVisualStyleBackColor = false;
			this.btn63.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn63.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn62
			// 
			this.btn62.ActivateMouseHover = true;
			this.btn62.BackColor = System.Drawing.Color.Transparent;
			this.btn62.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn62.BackgroundImage")));
			this.btn62.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn62.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn62.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn62.FlatAppearance.BorderSize = 0;
			this.btn62.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn62.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn62.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn62.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn62.ForeColor = System.Drawing.Color.White;
			this.btn62.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn62.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn62.Location = new System.Drawing.Point(81, 131);
			this.btn62.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn62.Name = "btn62";
			this.btn62.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn62.Size = new System.Drawing.Size(38, 39);
			this.btn62.TabIndex = 99;
			this.btn62.Text = "62";
			this.btn62.Text_Aux = "";
			this.btn62.UseVisualStyleBackColor = false;
			this.btn62.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn62.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn61
			// 
			this.btn61.ActivateMouseHover = true;
			this.btn61.BackColor = System.Drawing.Color.Transparent;
			this.btn61.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn61.BackgroundImage")));
			this.btn61.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn61.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn61.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn61.FlatAppearance.BorderSize = 0;
			this.btn61.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn61.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn61.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn61.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn61.ForeColor = System.Drawing.Color.White;
			this.btn61.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn61.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn61.Location = new System.Drawing.Point(41, 131);
			this.btn61.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn61.Name = "btn61";
			this.btn61.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn61.Size = new System.Drawing.Size(38, 39);
			this.btn61.TabIndex = 98;
			this.btn61.Text = "61";
			this.btn61.Text_Aux = "";
			this.btn61.UseVisualStyleBackColor = false;
			this.btn61.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn61.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn60
			// 
			this.btn60.ActivateMouseHover = true;
			this.btn60.BackColor = System.Drawing.Color.Transparent;
			this.btn60.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn60.BackgroundImage")));
			this.btn60.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn60.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn60.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn60.FlatAppearance.BorderSize = 0;
			this.btn60.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn60.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn60.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn60.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn60.ForeColor = System.Drawing.Color.White;
			this.btn60.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn60.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn60.Location = new System.Drawing.Point(1, 131);
			this.btn60.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn60.Name = "btn60";
			this.btn60.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn60.Size = new System.Drawing.Size(38, 39);
			this.btn60.TabIndex = 97;
			this.btn60.Text = "60";
			this.btn60.Text_Aux = "";
			this.btn60.UseVisualStyleBackColor = false;
			this.btn60.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn60.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn59
			// 
			this.btn59.ActivateMouseHover = true;
			this.btn59.BackColor = System.Drawing.Color.Transparent;
			this.btn59.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn59.BackgroundImage")));
			this.btn59.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn59.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn59.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn59.FlatAppearance.BorderSize = 0;
			this.btn59.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn59.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn59.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn59.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn59.ForeColor = System.Drawing.Color.White;
			this.btn59.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn59.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn59.Location = new System.Drawing.Point(761, 88);
			this.btn59.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn59.Name = "btn59";
			this.btn59.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn59.Size = new System.Drawing.Size(38, 39);
			this.btn59.TabIndex = 96;
			this.btn59.Text = "59";
			this.btn59.Text_Aux = "";
			this.btn59.UseVisualStyleBackColor = false;
			this.btn59.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn59.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn58
			// 
			this.btn58.ActivateMouseHover = true;
			this.btn58.BackColor = System.Drawing.Color.Transparent;
			this.btn58.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn58.BackgroundImage")));
			this.btn58.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn58.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn58.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn58.FlatAppearance.BorderSize = 0;
			this.btn58.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn58.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn58.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn58.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn58.ForeColor = System.Drawing.Color.White;
			this.btn58.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn58.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn58.Location = new System.Drawing.Point(721, 88);
			this.btn58.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn58.Name = "btn58";
			this.btn58.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn58.Size = new System.Drawing.Size(38, 39);
			this.btn58.TabIndex = 95;
			this.btn58.Text = "58";
			this.btn58.Text_Aux = "";
			this.btn58.UseVisualStyleBackColor = false;
			this.btn58.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn58.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn56
			// 
			this.btn56.ActivateMouseHover = true;
			this.btn56.BackColor = System.Drawing.Color.Transparent;
			this.btn56.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn56.BackgroundImage")));
			this.btn56.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn56.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn56.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn56.FlatAppearance.BorderSize = 0;
			this.btn56.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn56.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn56.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn56.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn56.ForeColor = System.Drawing.Color.White;
			this.btn56.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn56.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn56.Location = new System.Drawing.Point(641, 88);
			this.btn56.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn56.Name = "btn56";
			this.btn56.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn56.Size = new System.Drawing.Size(38, 39);
			this.btn56.TabIndex = 94;
			this.btn56.Text = "56";
			this.btn56.Text_Aux = "";
			this.btn56.UseVisualStyleBackColor = false;
			this.btn56.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn56.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn54
			// 
			this.btn54.ActivateMouseHover = true;
			this.btn54.BackColor = System.Drawing.Color.Transparent;
			this.btn54.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn54.BackgroundImage")));
			this.btn54.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn54.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn54.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn54.FlatAppearance.BorderSize = 0;
			this.btn54.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn54.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn54.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn54.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn54.ForeColor = System.Drawing.Color.White;
			this.btn54.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn54.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn54.Location = new System.Drawing.Point(561, 88);
			this.btn54.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn54.Name = "btn54";
			this.btn54.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn54.Size = new System.Drawing.Size(38, 39);
			this.btn54.TabIndex = 93;
			this.btn54.Text = "54";
			this.btn54.Text_Aux = "";
			this.btn54.UseVisualStyleBackColor = false;
			this.btn54.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn54.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn57
			// 
			this.btn57.ActivateMouseHover = true;
			this.btn57.BackColor = System.Drawing.Color.Transparent;
			this.btn57.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn57.BackgroundImage")));
			this.btn57.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn57.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn57.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn57.FlatAppearance.BorderSize = 0;
			this.btn57.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn57.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn57.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn57.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn57.ForeColor = System.Drawing.Color.White;
			this.btn57.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn57.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn57.Location = new System.Drawing.Point(681, 88);
			this.btn57.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn57.Name = "btn57";
			this.btn57.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn57.Size = new System.Drawing.Size(38, 39);
			this.btn57.TabIndex = 92;
			this.btn57.Text = "57";
			this.btn57.Text_Aux = "";
			this.btn57.UseVisualStyleBackColor = false;
			this.btn57.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn57.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn55
			// 
			this.btn55.ActivateMouseHover = true;
			this.btn55.BackColor = System.Drawing.Color.Transparent;
			this.btn55.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn55.BackgroundImage")));
			this.btn55.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn55.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn55.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn55.FlatAppearance.BorderSize = 0;
			this.btn55.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn55.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn55.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn55.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn55.ForeColor = System.Drawing.Color.White;
			this.btn55.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn55.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn55.Location = new System.Drawing.Point(601, 88);
			this.btn55.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn55.Name = "btn55";
			this.btn55.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn55.Size = new System.Drawing.Size(38, 39);
			this.btn55.TabIndex = 91;
			this.btn55.Text = "55";
			this.btn55.Text_Aux = "";
			this.btn55.UseVisualStyleBackColor = false;
			this.btn55.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn55.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn53
			// 
			this.btn53.ActivateMouseHover = true;
			this.btn53.BackColor = System.Drawing.Color.Transparent;
			this.btn53.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn53.BackgroundImage")));
			this.btn53.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn53.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn53.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn53.FlatAppearance.BorderSize = 0;
			this.btn53.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn53.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn53.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn53.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn53.ForeColor = System.Drawing.Color.White;
			this.btn53.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn53.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn53.Location = new System.Drawing.Point(521, 88);
			this.btn53.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn53.Name = "btn53";
			this.btn53.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn53.Size = new System.Drawing.Size(38, 39);
			this.btn53.TabIndex = 90;
			this.btn53.Text = "53";
			this.btn53.Text_Aux = "";
			this.btn53.UseVisualStyleBackColor = false;
			this.btn53.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn53.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn52
			// 
			this.btn52.ActivateMouseHover = true;
			this.btn52.BackColor = System.Drawing.Color.Transparent;
			this.btn52.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn52.BackgroundImage")));
			this.btn52.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn52.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn52.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn52.FlatAppearance.BorderSize = 0;
			this.btn52.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn52.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn52.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn52.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn52.ForeColor = System.Drawing.Color.White;
			this.btn52.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn52.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn52.Location = new System.Drawing.Point(481, 88);
			this.btn52.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn52.Name = "btn52";
			this.btn52.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn52.Size = new System.Drawing.Size(38, 39);
			this.btn52.TabIndex = 89;
			this.btn52.Text = "52";
			this.btn52.Text_Aux = "";
			this.btn52.UseVisualStyleBackColor = false;
			this.btn52.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn52.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn51
			// 
			this.btn51.ActivateMouseHover = true;
			this.btn51.BackColor = System.Drawing.Color.Transparent;
			this.btn51.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn51.BackgroundImage")));
			this.btn51.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn51.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn51.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn51.FlatAppearance.BorderSize = 0;
			this.btn51.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn51.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn51.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn51.ForeColor = System.Drawing.Color.White;
			this.btn51.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn51.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn51.Location = new System.Drawing.Point(441, 88);
			this.btn51.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn51.Name = "btn51";
			this.btn51.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn51.Size = new System.Drawing.Size(38, 39);
			this.btn51.TabIndex = 88;
			this.btn51.Text = "51";
			this.btn51.Text_Aux = ">";
			this.btn51.UseVisualStyleBackColor = false;
			this.btn51.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn51.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn50
			// 
			this.btn50.ActivateMouseHover = true;
			this.btn50.BackColor = System.Drawing.Color.Transparent;
			this.btn50.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn50.BackgroundImage")));
			this.btn50.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn50.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn50.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn50.FlatAppearance.BorderSize = 0;
			this.btn50.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn50.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn50.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn50.ForeColor = System.Drawing.Color.White;
			this.btn50.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn50.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn50.Location = new System.Drawing.Point(401, 88);
			this.btn50.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn50.Name = "btn50";
			this.btn50.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn50.Size = new System.Drawing.Size(38, 39);
			this.btn50.TabIndex = 87;
			this.btn50.Text = "50";
			this.btn50.Text_Aux = "<";
			this.btn50.UseVisualStyleBackColor = false;
			this.btn50.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn50.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn49
			// 
			this.btn49.ActivateMouseHover = true;
			this.btn49.BackColor = System.Drawing.Color.Transparent;
			this.btn49.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn49.BackgroundImage")));
			this.btn49.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn49.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn49.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn49.FlatAppearance.BorderSize = 0;
			this.btn49.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn49.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn49.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn49.ForeColor = System.Drawing.Color.White;
			this.btn49.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn49.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn49.Location = new System.Drawing.Point(361, 88);
			this.btn49.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn49.Name = "btn49";
			this.btn49.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn49.Size = new System.Drawing.Size(38, 39);
			this.btn49.TabIndex = 86;
			this.btn49.Text = "49";
			this.btn49.Text_Aux = ")";
			this.btn49.UseVisualStyleBackColor = false;
			this.btn49.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn49.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn46
			// 
			this.btn46.ActivateMouseHover = true;
			this.btn46.BackColor = System.Drawing.Color.Transparent;
			this.btn46.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn46.BackgroundImage")));
			this.btn46.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn46.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn46.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn46.FlatAppearance.BorderSize = 0;
			this.btn46.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn46.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn46.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn46.ForeColor = System.Drawing.Color.White;
			this.btn46.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn46.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn46.Location = new System.Drawing.Point(241, 88);
			this.btn46.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn46.Name = "btn46";
			this.btn46.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn46.Size = new System.Drawing.Size(38, 39);
			this.btn46.TabIndex = 85;
			this.btn46.Text = "46";
			this.btn46.Text_Aux = "m";
			this.btn46.UseVisualStyleBackColor = false;
			// 
			// btn38
			// 
			this.btn38.ActivateMouseHover = true;
			this.btn38.BackColor = System.Drawing.Color.Transparent;
			this.btn38.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn38.BackgroundImage")));
			this.btn38.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn38.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn38.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn38.FlatAppearance.BorderSize = 0;
			this.btn38.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn38.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn38.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn38.ForeColor = System.Drawing.Color.White;
			this.btn38.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn38.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn38.Location = new System.Drawing.Point(721, 45);
			this.btn38.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn38.Name = "btn38";
			this.btn38.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn38.Size = new System.Drawing.Size(38, 39);
			this.btn38.TabIndex = 84;
			this.btn38.Text = "38";
			this.btn38.Text_Aux = "\'";
			this.btn38.UseVisualStyleBackColor = false;
			// 
			// btn36
			// 
			this.btn36.ActivateMouseHover = true;
			this.btn36.BackColor = System.Drawing.Color.Transparent;
			this.btn36.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn36.BackgroundImage")));
			this.btn36.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn36.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn36.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn36.FlatAppearance.BorderSize = 0;
			this.btn36.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn36.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn36.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn36.ForeColor = System.Drawing.Color.White;
			this.btn36.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn36.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn36.Location = new System.Drawing.Point(641, 45);
			this.btn36.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn36.Name = "btn36";
			this.btn36.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn36.Size = new System.Drawing.Size(38, 39);
			this.btn36.TabIndex = 83;
			this.btn36.Text = "36";
			this.btn36.Text_Aux = "\\";
			this.btn36.UseVisualStyleBackColor = false;
			// 
			// btn34
			// 
			this.btn34.ActivateMouseHover = true;
			this.btn34.BackColor = System.Drawing.Color.Transparent;
			this.btn34.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn34.BackgroundImage")));
			this.btn34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn34.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn34.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn34.FlatAppearance.BorderSize = 0;
			this.btn34.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn34.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn34.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn34.ForeColor = System.Drawing.Color.White;
			this.btn34.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn34.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn34.Location = new System.Drawing.Point(561, 45);
			this.btn34.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.btn34.Name = "btn34";
			this.btn34.Pulsacion = KeyButton.PULSACION.CORTA;
			this.btn34.Size = new System.Drawing.Size(38, 39);
			this.btn34.TabIndex = 82;
			this.btn34.Text = "34";
			this.btn34.Text_Aux = "-";
			this.btn34.UseVisualStyleBackColor = false;
			this.btn34.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
			this.btn34.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
			// 
			// btn37
			// 
			this.btn37.ActivateMouseHover = true;
			this.btn37.BackColor = System.Drawing.Color.Transparent;
			this.btn37.BackgroundImage = ((System.Drawing.Image)(tm.GetObject("btn37.BackgroundImage")));
			this.btn37.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn37.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn37.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn37.FlatAppearance.BorderSize = 0;
			this.btn37.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn37.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn37.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn37.ForeColor = System.Drawing.Color.White;
			this.btn37.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(0));
			this.btn37.Grupo = KeyButton.GRUPO.TECLA_PLU_QWERTY;
			this.btn37.Location = new System.Drawing.Point(681, 45);
        }
    }
}
