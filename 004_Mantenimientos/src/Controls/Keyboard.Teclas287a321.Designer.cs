using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Mantenimientos.Controls
{
    partial class Keyboard
    {	
		private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Keyboard));
            this.button321.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button321.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button321.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button321.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button321.FlatAppearance.BorderSize = 0;
            this.button321.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button321.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button321.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button321.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button321.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button321.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button321.Location = new System.Drawing.Point(664, 149);
            this.button321.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button321.Name = "button321";
            this.button321.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button321.Size = new System.Drawing.Size(37, 45);
            this.button321.TabIndex = 95;
            this.button321.Text = "95";
            this.button321.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button321.UseVisualStyleBackColor = false;
            this.button321.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button321.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button320
            // 
            this.button320.ActivateMouseHover = true;
            this.button320.AutoSize = true;
            this.button320.BackColor = System.Drawing.Color.Transparent;
            this.button320.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button320.BackgroundImage")));
            this.button320.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button320.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button320.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button320.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button320.FlatAppearance.BorderSize = 0;
            this.button320.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button320.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button320.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button320.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button320.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button320.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button320.Location = new System.Drawing.Point(703, 149);
            this.button320.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button320.Name = "button320";
            this.button320.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button320.Size = new System.Drawing.Size(37, 45);
            this.button320.TabIndex = 96;
            this.button320.Text = "96";
            this.button320.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button320.UseVisualStyleBackColor = false;
            this.button320.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button320.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button319
            // 
            this.button319.ActivateMouseHover = true;
            this.button319.AutoSize = true;
            this.button319.BackColor = System.Drawing.Color.Transparent;
            this.button319.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button319.BackgroundImage")));
            this.button319.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button319.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button319.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button319.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button319.FlatAppearance.BorderSize = 0;
            this.button319.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button319.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button319.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button319.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button319.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button319.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button319.Location = new System.Drawing.Point(742, 149);
            this.button319.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button319.Name = "button319";
            this.button319.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button319.Size = new System.Drawing.Size(37, 45);
            this.button319.TabIndex = 97;
            this.button319.Text = "97";
            this.button319.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button319.UseVisualStyleBackColor = false;
            this.button319.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button319.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button318
            // 
            this.button318.ActivateMouseHover = true;
            this.button318.AutoSize = true;
            this.button318.BackColor = System.Drawing.Color.Transparent;
            this.button318.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button318.BackgroundImage")));
            this.button318.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button318.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button318.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button318.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button318.FlatAppearance.BorderSize = 0;
            this.button318.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button318.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button318.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button318.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button318.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button318.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button318.Location = new System.Drawing.Point(781, 149);
            this.button318.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button318.Name = "button318";
            this.button318.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button318.Size = new System.Drawing.Size(37, 45);
            this.button318.TabIndex = 98;
            this.button318.Text = "98";
            this.button318.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button318.UseVisualStyleBackColor = false;
            this.button318.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button318.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button317
            // 
            this.button317.ActivateMouseHover = true;
            this.button317.AutoSize = true;
            this.button317.BackColor = System.Drawing.Color.Transparent;
            this.button317.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button317.BackgroundImage")));
            this.button317.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button317.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button317.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button317.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button317.FlatAppearance.BorderSize = 0;
            this.button317.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button317.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button317.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button317.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button317.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button317.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button317.Location = new System.Drawing.Point(1, 198);
            this.button317.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button317.Name = "button317";
            this.button317.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button317.Size = new System.Drawing.Size(37, 45);
            this.button317.TabIndex = 99;
            this.button317.Text = "99";
            this.button317.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button317.UseVisualStyleBackColor = false;
            this.button317.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button317.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button316
            // 
            this.button316.ActivateMouseHover = true;
            this.button316.AutoSize = true;
            this.button316.BackColor = System.Drawing.Color.Transparent;
            this.button316.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button316.BackgroundImage")));
            this.button316.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button316.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button316.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button316.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button316.FlatAppearance.BorderSize = 0;
            this.button316.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button316.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button316.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button316.Font = new System.Drawing.Font("Space Bd BT", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button316.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button316.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button316.Location = new System.Drawing.Point(40, 198);
            this.button316.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button316.Name = "button316";
            this.button316.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button316.Size = new System.Drawing.Size(37, 45);
            this.button316.TabIndex = 100;
            this.button316.Text = "100";
            this.button316.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button316.UseVisualStyleBackColor = false;
            this.button316.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button316.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button315
            // 
            this.button315.ActivateMouseHover = true;
            this.button315.AutoSize = true;
            this.button315.BackColor = System.Drawing.Color.Transparent;
            this.button315.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button315.BackgroundImage")));
            this.button315.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button315.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button315.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button315.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button315.FlatAppearance.BorderSize = 0;
            this.button315.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button315.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button315.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button315.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button315.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button315.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button315.Location = new System.Drawing.Point(79, 198);
            this.button315.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button315.Name = "button315";
            this.button315.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button315.Size = new System.Drawing.Size(37, 45);
            this.button315.TabIndex = 101;
            this.button315.Text = "101";
            this.button315.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button315.UseVisualStyleBackColor = false;
            this.button315.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button315.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button314
            // 
            this.button314.ActivateMouseHover = true;
            this.button314.AutoSize = true;
            this.button314.BackColor = System.Drawing.Color.Transparent;
            this.button314.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button314.BackgroundImage")));
            this.button314.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button314.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button314.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button314.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button314.FlatAppearance.BorderSize = 0;
            this.button314.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button314.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button314.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button314.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button314.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button314.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button314.Location = new System.Drawing.Point(118, 198);
            this.button314.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button314.Name = "button314";
            this.button314.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button314.Size = new System.Drawing.Size(37, 45);
            this.button314.TabIndex = 102;
            this.button314.Text = "102";
            this.button314.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button314.UseVisualStyleBackColor = false;
            this.button314.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button314.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button313
            // 
            this.button313.ActivateMouseHover = true;
            this.button313.AutoSize = true;
            this.button313.BackColor = System.Drawing.Color.Transparent;
            this.button313.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button313.BackgroundImage")));
            this.button313.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button313.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button313.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button313.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button313.FlatAppearance.BorderSize = 0;
            this.button313.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button313.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button313.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button313.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button313.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button313.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button313.Location = new System.Drawing.Point(157, 198);
            this.button313.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button313.Name = "button313";
            this.button313.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button313.Size = new System.Drawing.Size(37, 45);
            this.button313.TabIndex = 103;
            this.button313.Text = "103";
            this.button313.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button313.UseVisualStyleBackColor = false;
            this.button313.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button313.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button312
            // 
            this.button312.ActivateMouseHover = true;
            this.button312.AutoSize = true;
            this.button312.BackColor = System.Drawing.Color.Transparent;
            this.button312.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button312.BackgroundImage")));
            this.button312.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button312.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button312.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button312.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button312.FlatAppearance.BorderSize = 0;
            this.button312.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button312.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button312.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button312.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button312.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button312.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button312.Location = new System.Drawing.Point(196, 198);
            this.button312.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button312.Name = "button312";
            this.button312.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button312.Size = new System.Drawing.Size(37, 45);
            this.button312.TabIndex = 104;
            this.button312.Text = "104";
            this.button312.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button312.UseVisualStyleBackColor = false;
            this.button312.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button312.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button311
            // 
            this.button311.ActivateMouseHover = true;
            this.button311.AutoSize = true;
            this.button311.BackColor = System.Drawing.Color.Transparent;
            this.button311.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button311.BackgroundImage")));
            this.button311.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button311.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button311.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button311.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button311.FlatAppearance.BorderSize = 0;
            this.button311.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button311.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button311.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button311.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button311.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button311.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button311.Location = new System.Drawing.Point(235, 198);
            this.button311.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button311.Name = "button311";
            this.button311.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button311.Size = new System.Drawing.Size(37, 45);
            this.button311.TabIndex = 105;
            this.button311.Text = "105";
            this.button311.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button311.UseVisualStyleBackColor = false;
            this.button311.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button311.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button310
            // 
            this.button310.ActivateMouseHover = true;
            this.button310.AutoSize = true;
            this.button310.BackColor = System.Drawing.Color.Transparent;
            this.button310.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button310.BackgroundImage")));
            this.button310.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button310.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button310.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button310.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button310.FlatAppearance.BorderSize = 0;
            this.button310.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button310.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button310.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button310.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button310.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button310.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button310.Location = new System.Drawing.Point(274, 198);
            this.button310.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button310.Name = "button310";
            this.button310.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button310.Size = new System.Drawing.Size(37, 45);
            this.button310.TabIndex = 106;
            this.button310.Text = "106";
            this.button310.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button310.UseVisualStyleBackColor = false;
            this.button310.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button310.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button309
            // 
            this.button309.ActivateMouseHover = true;
            this.button309.AutoSize = true;
            this.button309.BackColor = System.Drawing.Color.Transparent;
            this.button309.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button309.BackgroundImage")));
            this.button309.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button309.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button309.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button309.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button309.FlatAppearance.BorderSize = 0;
            this.button309.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button309.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button309.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button309.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button309.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button309.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button309.Location = new System.Drawing.Point(313, 198);
            this.button309.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button309.Name = "button309";
            this.button309.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button309.Size = new System.Drawing.Size(37, 45);
            this.button309.TabIndex = 107;
            this.button309.Text = "107";
            this.button309.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button309.UseVisualStyleBackColor = false;
            this.button309.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button309.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button308
            // 
            this.button308.ActivateMouseHover = true;
            this.button308.AutoSize = true;
            this.button308.BackColor = System.Drawing.Color.Transparent;
            this.button308.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button308.BackgroundImage")));
            this.button308.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button308.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button308.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button308.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button308.FlatAppearance.BorderSize = 0;
            this.button308.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button308.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button308.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button308.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button308.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button308.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button308.Location = new System.Drawing.Point(352, 198);
            this.button308.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button308.Name = "button308";
            this.button308.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button308.Size = new System.Drawing.Size(37, 45);
            this.button308.TabIndex = 108;
            this.button308.Text = "108";
            this.button308.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button308.UseVisualStyleBackColor = false;
            this.button308.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button308.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button307
            // 
            this.button307.ActivateMouseHover = true;
            this.button307.AutoSize = true;
            this.button307.BackColor = System.Drawing.Color.Transparent;
            this.button307.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button307.BackgroundImage")));
            this.button307.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button307.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button307.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button307.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button307.FlatAppearance.BorderSize = 0;
            this.button307.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button307.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button307.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button307.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button307.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button307.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button307.Location = new System.Drawing.Point(391, 198);
            this.button307.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button307.Name = "button307";
            this.button307.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button307.Size = new System.Drawing.Size(37, 45);
            this.button307.TabIndex = 109;
            this.button307.Text = "109";
            this.button307.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button307.UseVisualStyleBackColor = false;
            this.button307.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button307.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button306
            // 
            this.button306.ActivateMouseHover = true;
            this.button306.AutoSize = true;
            this.button306.BackColor = System.Drawing.Color.Transparent;
            this.button306.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button306.BackgroundImage")));
            this.button306.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button306.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button306.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button306.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button306.FlatAppearance.BorderSize = 0;
            this.button306.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button306.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button306.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button306.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button306.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button306.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button306.Location = new System.Drawing.Point(430, 198);
            this.button306.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button306.Name = "button306";
            this.button306.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button306.Size = new System.Drawing.Size(37, 45);
            this.button306.TabIndex = 110;
            this.button306.Text = "110";
            this.button306.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button306.UseVisualStyleBackColor = false;
            this.button306.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button306.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button305
            // 
            this.button305.ActivateMouseHover = true;
            this.button305.AutoSize = true;
            this.button305.BackColor = System.Drawing.Color.Transparent;
            this.button305.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button305.BackgroundImage")));
            this.button305.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button305.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button305.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button305.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button305.FlatAppearance.BorderSize = 0;
            this.button305.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button305.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button305.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button305.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button305.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button305.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button305.Location = new System.Drawing.Point(469, 198);
            this.button305.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button305.Name = "button305";
            this.button305.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button305.Size = new System.Drawing.Size(37, 45);
            this.button305.TabIndex = 111;
            this.button305.Text = "111";
            this.button305.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button305.UseVisualStyleBackColor = false;
            this.button305.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button305.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button304
            // 
            this.button304.ActivateMouseHover = true;
            this.button304.AutoSize = true;
            this.button304.BackColor = System.Drawing.Color.Transparent;
            this.button304.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button304.BackgroundImage")));
            this.button304.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button304.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button304.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button304.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button304.FlatAppearance.BorderSize = 0;
            this.button304.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button304.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button304.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button304.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button304.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button304.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button304.Location = new System.Drawing.Point(508, 198);
            this.button304.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button304.Name = "button304";
            this.button304.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button304.Size = new System.Drawing.Size(37, 45);
            this.button304.TabIndex = 112;
            this.button304.Text = "112";
            this.button304.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button304.UseVisualStyleBackColor = false;
            this.button304.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button304.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button303
            // 
            this.button303.ActivateMouseHover = true;
            this.button303.AutoSize = true;
            this.button303.BackColor = System.Drawing.Color.Transparent;
            this.button303.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button303.BackgroundImage")));
            this.button303.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button303.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button303.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button303.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button303.FlatAppearance.BorderSize = 0;
            this.button303.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button303.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button303.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button303.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button303.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button303.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button303.Location = new System.Drawing.Point(547, 198);
            this.button303.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button303.Name = "button303";
            this.button303.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button303.Size = new System.Drawing.Size(37, 45);
            this.button303.TabIndex = 113;
            this.button303.Text = "113";
            this.button303.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button303.UseVisualStyleBackColor = false;
            this.button303.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button303.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button302
            // 
            this.button302.ActivateMouseHover = true;
            this.button302.AutoSize = true;
            this.button302.BackColor = System.Drawing.Color.Transparent;
            this.button302.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button302.BackgroundImage")));
            this.button302.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button302.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button302.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button302.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button302.FlatAppearance.BorderSize = 0;
            this.button302.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button302.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button302.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button302.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button302.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button302.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button302.Location = new System.Drawing.Point(586, 198);
            this.button302.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button302.Name = "button302";
            this.button302.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button302.Size = new System.Drawing.Size(37, 45);
            this.button302.TabIndex = 114;
            this.button302.Text = "114";
            this.button302.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button302.UseVisualStyleBackColor = false;
            this.button302.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button302.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button301
            // 
            this.button301.ActivateMouseHover = true;
            this.button301.AutoSize = true;
            this.button301.BackColor = System.Drawing.Color.Transparent;
            this.button301.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button301.BackgroundImage")));
            this.button301.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button301.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button301.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button301.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button301.FlatAppearance.BorderSize = 0;
            this.button301.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button301.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button301.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button301.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button301.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button301.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button301.Location = new System.Drawing.Point(625, 198);
            this.button301.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button301.Name = "button301";
            this.button301.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button301.Size = new System.Drawing.Size(37, 45);
            this.button301.TabIndex = 115;
            this.button301.Text = "115";
            this.button301.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button301.UseVisualStyleBackColor = false;
            this.button301.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button301.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button300
            // 
            this.button300.ActivateMouseHover = true;
            this.button300.AutoSize = true;
            this.button300.BackColor = System.Drawing.Color.Transparent;
            this.button300.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button300.BackgroundImage")));
            this.button300.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button300.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button300.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button300.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button300.FlatAppearance.BorderSize = 0;
            this.button300.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button300.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button300.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button300.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button300.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button300.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button300.Location = new System.Drawing.Point(664, 198);
            this.button300.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button300.Name = "button300";
            this.button300.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button300.Size = new System.Drawing.Size(37, 45);
            this.button300.TabIndex = 116;
            this.button300.Text = "116";
            this.button300.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button300.UseVisualStyleBackColor = false;
            this.button300.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button300.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button299
            // 
            this.button299.ActivateMouseHover = true;
            this.button299.AutoSize = true;
            this.button299.BackColor = System.Drawing.Color.Transparent;
            this.button299.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button299.BackgroundImage")));
            this.button299.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button299.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button299.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button299.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button299.FlatAppearance.BorderSize = 0;
            this.button299.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button299.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button299.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button299.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button299.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button299.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button299.Location = new System.Drawing.Point(703, 198);
            this.button299.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button299.Name = "button299";
            this.button299.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button299.Size = new System.Drawing.Size(37, 45);
            this.button299.TabIndex = 117;
            this.button299.Text = "117";
            this.button299.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button299.UseVisualStyleBackColor = false;
            this.button299.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button299.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button298
            // 
            this.button298.ActivateMouseHover = true;
            this.button298.AutoSize = true;
            this.button298.BackColor = System.Drawing.Color.Transparent;
            this.button298.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button298.BackgroundImage")));
            this.button298.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button298.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button298.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button298.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button298.FlatAppearance.BorderSize = 0;
            this.button298.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button298.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button298.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button298.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button298.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button298.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button298.Location = new System.Drawing.Point(742, 198);
            this.button298.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button298.Name = "button298";
            this.button298.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button298.Size = new System.Drawing.Size(37, 45);
            this.button298.TabIndex = 118;
            this.button298.Text = "118";
            this.button298.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button298.UseVisualStyleBackColor = false;
            this.button298.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button298.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button297
            // 
            this.button297.ActivateMouseHover = true;
            this.button297.AutoSize = true;
            this.button297.BackColor = System.Drawing.Color.Transparent;
            this.button297.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button297.BackgroundImage")));
            this.button297.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button297.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button297.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button297.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button297.FlatAppearance.BorderSize = 0;
            this.button297.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button297.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button297.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button297.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button297.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button297.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button297.Location = new System.Drawing.Point(781, 198);
            this.button297.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button297.Name = "button297";
            this.button297.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button297.Size = new System.Drawing.Size(37, 45);
            this.button297.TabIndex = 119;
            this.button297.Text = "119";
            this.button297.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button297.UseVisualStyleBackColor = false;
            this.button297.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button297.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button296
            // 
            this.button296.ActivateMouseHover = true;
            this.button296.AutoSize = true;
            this.button296.BackColor = System.Drawing.Color.Transparent;
            this.button296.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button296.BackgroundImage")));
            this.button296.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button296.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button296.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button296.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button296.FlatAppearance.BorderSize = 0;
            this.button296.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button296.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button296.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button296.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button296.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button296.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button296.Location = new System.Drawing.Point(1, 247);
            this.button296.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button296.Name = "button296";
            this.button296.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button296.Size = new System.Drawing.Size(37, 45);
            this.button296.TabIndex = 120;
            this.button296.Text = "120";
            this.button296.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button296.UseVisualStyleBackColor = false;
            this.button296.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button296.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button295
            // 
            this.button295.ActivateMouseHover = true;
            this.button295.AutoSize = true;
            this.button295.BackColor = System.Drawing.Color.Transparent;
            this.button295.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button295.BackgroundImage")));
            this.button295.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button295.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button295.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button295.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button295.FlatAppearance.BorderSize = 0;
            this.button295.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button295.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button295.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button295.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button295.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button295.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button295.Location = new System.Drawing.Point(40, 247);
            this.button295.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button295.Name = "button295";
            this.button295.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button295.Size = new System.Drawing.Size(37, 45);
            this.button295.TabIndex = 121;
            this.button295.Text = "121";
            this.button295.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button295.UseVisualStyleBackColor = false;
            this.button295.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button295.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button294
            // 
            this.button294.ActivateMouseHover = true;
            this.button294.AutoSize = true;
            this.button294.BackColor = System.Drawing.Color.Transparent;
            this.button294.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button294.BackgroundImage")));
            this.button294.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button294.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button294.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button294.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button294.FlatAppearance.BorderSize = 0;
            this.button294.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button294.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button294.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button294.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button294.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button294.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button294.Location = new System.Drawing.Point(79, 247);
            this.button294.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button294.Name = "button294";
            this.button294.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button294.Size = new System.Drawing.Size(37, 45);
            this.button294.TabIndex = 122;
            this.button294.Text = "122";
            this.button294.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button294.UseVisualStyleBackColor = false;
            this.button294.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button294.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button293
            // 
            this.button293.ActivateMouseHover = true;
            this.button293.AutoSize = true;
            this.button293.BackColor = System.Drawing.Color.Transparent;
            this.button293.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button293.BackgroundImage")));
            this.button293.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button293.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button293.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button293.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button293.FlatAppearance.BorderSize = 0;
            this.button293.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button293.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button293.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button293.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button293.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button293.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button293.Location = new System.Drawing.Point(118, 247);
            this.button293.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button293.Name = "button293";
            this.button293.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button293.Size = new System.Drawing.Size(37, 45);
            this.button293.TabIndex = 123;
            this.button293.Text = "123";
            this.button293.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button293.UseVisualStyleBackColor = false;
            this.button293.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button293.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button292
            // 
            this.button292.ActivateMouseHover = true;
            this.button292.AutoSize = true;
            this.button292.BackColor = System.Drawing.Color.Transparent;
            this.button292.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button292.BackgroundImage")));
            this.button292.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button292.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button292.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button292.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button292.FlatAppearance.BorderSize = 0;
            this.button292.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button292.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button292.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button292.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button292.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button292.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button292.Location = new System.Drawing.Point(157, 247);
            this.button292.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button292.Name = "button292";
            this.button292.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button292.Size = new System.Drawing.Size(37, 45);
            this.button292.TabIndex = 124;
            this.button292.Text = "124";
            this.button292.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button292.UseVisualStyleBackColor = false;
            this.button292.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button292.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button291
            // 
            this.button291.ActivateMouseHover = true;
            this.button291.AutoSize = true;
            this.button291.BackColor = System.Drawing.Color.Transparent;
            this.button291.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button291.BackgroundImage")));
            this.button291.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button291.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button291.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button291.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button291.FlatAppearance.BorderSize = 0;
            this.button291.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button291.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button291.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button291.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button291.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button291.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button291.Location = new System.Drawing.Point(196, 247);
            this.button291.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button291.Name = "button291";
            this.button291.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button291.Size = new System.Drawing.Size(37, 45);
            this.button291.TabIndex = 125;
            this.button291.Text = "125";
            this.button291.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button291.UseVisualStyleBackColor = false;
            this.button291.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button291.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button290
            // 
            this.button290.ActivateMouseHover = true;
            this.button290.AutoSize = true;
            this.button290.BackColor = System.Drawing.Color.Transparent;
            this.button290.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button290.BackgroundImage")));
            this.button290.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button290.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button290.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button290.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button290.FlatAppearance.BorderSize = 0;
            this.button290.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button290.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button290.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button290.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button290.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button290.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button290.Location = new System.Drawing.Point(235, 247);
            this.button290.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button290.Name = "button290";
            this.button290.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button290.Size = new System.Drawing.Size(37, 45);
            this.button290.TabIndex = 126;
            this.button290.Text = "126";
            this.button290.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button290.UseVisualStyleBackColor = false;
            this.button290.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button290.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button289
            // 
            this.button289.ActivateMouseHover = true;
            this.button289.AutoSize = true;
            this.button289.BackColor = System.Drawing.Color.Transparent;
            this.button289.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button289.BackgroundImage")));
            this.button289.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button289.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button289.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button289.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button289.FlatAppearance.BorderSize = 0;
            this.button289.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button289.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button289.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button289.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button289.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button289.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button289.Location = new System.Drawing.Point(274, 247);
            this.button289.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button289.Name = "button289";
            this.button289.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button289.Size = new System.Drawing.Size(37, 45);
            this.button289.TabIndex = 127;
            this.button289.Text = "127";
            this.button289.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button289.UseVisualStyleBackColor = false;
            this.button289.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button289.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button288
            // 
            this.button288.ActivateMouseHover = true;
            this.button288.AutoSize = true;
            this.button288.BackColor = System.Drawing.Color.Transparent;
            this.button288.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button288.BackgroundImage")));
            this.button288.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button288.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button288.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button288.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button288.FlatAppearance.BorderSize = 0;
            this.button288.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button288.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button288.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button288.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button288.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button288.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button288.Location = new System.Drawing.Point(313, 247);
            this.button288.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button288.Name = "button288";
            this.button288.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button288.Size = new System.Drawing.Size(37, 45);
            this.button288.TabIndex = 128;
            this.button288.Text = "128";
            this.button288.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button288.UseVisualStyleBackColor = false;
            this.button288.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button288.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button287
            // 
            this.button287.ActivateMouseHover = true;
            this.button287.AutoSize = true;
            this.button287.BackColor = System.Drawing.Color.Transparent;
            this.button287.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button287.BackgroundImage")));
            this.button287.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button287.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button287.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button287.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button287.FlatAppearance.BorderSize = 0;
            this.button287.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button287.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button287.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button287.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button287.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button287.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button287.Location = new System.Drawing.Point(352, 247);
            this.button287.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button287.Name = "button287";
            this.button287.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button287.Size = new System.Drawing.Size(37, 45);
            this.button287.TabIndex = 129;
            this.button287.Text = "129";
            this.button287.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button287.UseVisualStyleBackColor = false;
            this.button287.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
        }
    }
}
