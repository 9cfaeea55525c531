namespace Mantenimientos.Controls
{
    partial class Keyboard
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Keyboard));
            this.button237.TabIndex = 179;
            this.button237.Text = "164";
            this.button237.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button237.UseVisualStyleBackColor = false;
            this.button237.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button237.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button236
            // 
            this.button236.ActivateMouseHover = true;
            this.button236.AutoSize = true;
            this.button236.BackColor = System.Drawing.Color.Transparent;
            this.button236.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button236.BackgroundImage")));
            this.button236.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button236.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button236.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button236.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button236.FlatAppearance.BorderSize = 0;
            this.button236.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button236.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button236.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button236.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button236.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button236.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button236.Location = new System.Drawing.Point(118, 345);
            this.button236.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button236.Name = "button236";
            this.button236.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button236.Size = new System.Drawing.Size(37, 45);
            this.button236.TabIndex = 180;
            this.button236.Text = "165";
            this.button236.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button236.UseVisualStyleBackColor = false;
            this.button236.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button236.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button235
            // 
            this.button235.ActivateMouseHover = true;
            this.button235.AutoSize = true;
            this.button235.BackColor = System.Drawing.Color.Transparent;
            this.button235.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button235.BackgroundImage")));
            this.button235.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button235.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button235.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button235.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button235.FlatAppearance.BorderSize = 0;
            this.button235.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button235.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button235.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button235.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button235.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button235.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button235.Location = new System.Drawing.Point(157, 345);
            this.button235.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button235.Name = "button235";
            this.button235.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button235.Size = new System.Drawing.Size(37, 45);
            this.button235.TabIndex = 181;
            this.button235.Text = "166";
            this.button235.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button235.UseVisualStyleBackColor = false;
            this.button235.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button235.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button234
            // 
            this.button234.ActivateMouseHover = true;
            this.button234.AutoSize = true;
            this.button234.BackColor = System.Drawing.Color.Transparent;
            this.button234.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button234.BackgroundImage")));
            this.button234.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button234.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button234.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button234.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button234.FlatAppearance.BorderSize = 0;
            this.button234.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button234.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button234.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button234.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button234.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button234.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button234.Location = new System.Drawing.Point(196, 345);
            this.button234.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button234.Name = "button234";
            this.button234.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button234.Size = new System.Drawing.Size(37, 45);
            this.button234.TabIndex = 182;
            this.button234.Text = "167";
            this.button234.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button234.UseVisualStyleBackColor = false;
            this.button234.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button234.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button233
            // 
            this.button233.ActivateMouseHover = true;
            this.button233.AutoSize = true;
            this.button233.BackColor = System.Drawing.Color.Transparent;
            this.button233.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button233.BackgroundImage")));
            this.button233.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button233.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button233.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button233.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button233.FlatAppearance.BorderSize = 0;
            this.button233.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button233.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button233.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button233.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button233.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button233.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button233.Location = new System.Drawing.Point(235, 345);
            this.button233.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button233.Name = "button233";
            this.button233.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button233.Size = new System.Drawing.Size(37, 45);
            this.button233.TabIndex = 183;
            this.button233.Text = "168";
            this.button233.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button233.UseVisualStyleBackColor = false;
            this.button233.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button233.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button232
            // 
            this.button232.ActivateMouseHover = true;
            this.button232.AutoSize = true;
            this.button232.BackColor = System.Drawing.Color.Transparent;
            this.button232.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button232.BackgroundImage")));
            this.button232.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button232.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button232.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button232.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button232.FlatAppearance.BorderSize = 0;
            this.button232.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button232.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button232.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button232.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button232.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button232.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button232.Location = new System.Drawing.Point(274, 345);
            this.button232.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button232.Name = "button232";
            this.button232.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button232.Size = new System.Drawing.Size(37, 45);
            this.button232.TabIndex = 184;
            this.button232.Text = "169";
            this.button232.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button232.UseVisualStyleBackColor = false;
            this.button232.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button232.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button231
            // 
            this.button231.ActivateMouseHover = true;
            this.button231.AutoSize = true;
            this.button231.BackColor = System.Drawing.Color.Transparent;
            this.button231.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button231.BackgroundImage")));
            this.button231.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button231.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button231.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button231.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button231.FlatAppearance.BorderSize = 0;
            this.button231.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button231.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button231.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button231.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button231.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button231.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button231.Location = new System.Drawing.Point(313, 345);
            this.button231.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button231.Name = "button231";
            this.button231.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button231.Size = new System.Drawing.Size(37, 45);
            this.button231.TabIndex = 185;
            this.button231.Text = "170";
            this.button231.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button231.UseVisualStyleBackColor = false;
            this.button231.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button231.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button230
            // 
            this.button230.ActivateMouseHover = true;
            this.button230.AutoSize = true;
            this.button230.BackColor = System.Drawing.Color.Transparent;
            this.button230.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button230.BackgroundImage")));
            this.button230.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button230.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button230.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button230.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button230.FlatAppearance.BorderSize = 0;
            this.button230.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button230.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button230.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button230.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button230.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button230.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button230.Location = new System.Drawing.Point(352, 345);
            this.button230.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button230.Name = "button230";
            this.button230.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button230.Size = new System.Drawing.Size(37, 45);
            this.button230.TabIndex = 186;
            this.button230.Text = "171";
            this.button230.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button230.UseVisualStyleBackColor = false;
            this.button230.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button230.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button224
            // 
            this.button224.ActivateMouseHover = true;
            this.button224.AutoSize = true;
            this.button224.BackColor = System.Drawing.Color.Transparent;
            this.button224.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button224.BackgroundImage")));
            this.button224.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button224.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button224.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button224.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button224.FlatAppearance.BorderSize = 0;
            this.button224.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button224.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button224.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button224.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button224.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button224.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button224.Location = new System.Drawing.Point(391, 345);
            this.button224.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button224.Name = "button224";
            this.button224.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button224.Size = new System.Drawing.Size(37, 45);
            this.button224.TabIndex = 192;
            this.button224.Text = "172";
            this.button224.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button224.UseVisualStyleBackColor = false;
            this.button224.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button224.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button223
            // 
            this.button223.ActivateMouseHover = true;
            this.button223.AutoSize = true;
            this.button223.BackColor = System.Drawing.Color.Transparent;
            this.button223.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button223.BackgroundImage")));
            this.button223.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button223.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button223.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button223.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button223.FlatAppearance.BorderSize = 0;
            this.button223.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button223.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button223.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button223.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button223.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button223.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button223.Location = new System.Drawing.Point(430, 345);
            this.button223.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button223.Name = "button223";
            this.button223.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button223.Size = new System.Drawing.Size(37, 45);
            this.button223.TabIndex = 193;
            this.button223.Text = "173";
            this.button223.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button223.UseVisualStyleBackColor = false;
            this.button223.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button223.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button222
            // 
            this.button222.ActivateMouseHover = true;
            this.button222.AutoSize = true;
            this.button222.BackColor = System.Drawing.Color.Transparent;
            this.button222.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button222.BackgroundImage")));
            this.button222.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button222.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button222.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button222.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button222.FlatAppearance.BorderSize = 0;
            this.button222.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button222.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button222.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button222.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button222.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button222.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button222.Location = new System.Drawing.Point(469, 345);
            this.button222.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button222.Name = "button222";
            this.button222.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button222.Size = new System.Drawing.Size(37, 45);
            this.button222.TabIndex = 194;
            this.button222.Text = "174";
            this.button222.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button222.UseVisualStyleBackColor = false;
            this.button222.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button222.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button221
            // 
            this.button221.ActivateMouseHover = true;
            this.button221.AutoSize = true;
            this.button221.BackColor = System.Drawing.Color.Transparent;
            this.button221.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button221.BackgroundImage")));
            this.button221.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button221.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button221.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button221.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button221.FlatAppearance.BorderSize = 0;
            this.button221.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button221.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button221.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button221.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button221.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button221.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button221.Location = new System.Drawing.Point(508, 345);
            this.button221.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button221.Name = "button221";
            this.button221.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button221.Size = new System.Drawing.Size(37, 45);
            this.button221.TabIndex = 195;
            this.button221.Text = "175";
            this.button221.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button221.UseVisualStyleBackColor = false;
            this.button221.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button221.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button220
            // 
            this.button220.ActivateMouseHover = true;
            this.button220.AutoSize = true;
            this.button220.BackColor = System.Drawing.Color.Transparent;
            this.button220.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button220.BackgroundImage")));
            this.button220.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button220.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button220.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button220.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button220.FlatAppearance.BorderSize = 0;
            this.button220.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button220.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button220.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button220.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button220.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button220.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button220.Location = new System.Drawing.Point(547, 345);
            this.button220.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button220.Name = "button220";
            this.button220.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button220.Size = new System.Drawing.Size(37, 45);
            this.button220.TabIndex = 196;
            this.button220.Text = "176";
            this.button220.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button220.UseVisualStyleBackColor = false;
            this.button220.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button220.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button219
            // 
            this.button219.ActivateMouseHover = true;
            this.button219.AutoSize = true;
            this.button219.BackColor = System.Drawing.Color.Transparent;
            this.button219.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button219.BackgroundImage")));
            this.button219.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button219.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button219.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button219.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button219.FlatAppearance.BorderSize = 0;
            this.button219.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button219.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button219.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button219.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button219.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button219.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button219.Location = new System.Drawing.Point(586, 345);
            this.button219.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button219.Name = "button219";
            this.button219.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button219.Size = new System.Drawing.Size(37, 45);
            this.button219.TabIndex = 197;
            this.button219.Text = "177";
            this.button219.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button219.UseVisualStyleBackColor = false;
            this.button219.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button219.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button218
            // 
            this.button218.ActivateMouseHover = true;
            this.button218.AutoSize = true;
            this.button218.BackColor = System.Drawing.Color.Transparent;
            this.button218.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button218.BackgroundImage")));
            this.button218.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button218.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button218.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button218.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button218.FlatAppearance.BorderSize = 0;
            this.button218.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button218.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button218.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button218.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button218.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button218.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button218.Location = new System.Drawing.Point(625, 345);
            this.button218.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button218.Name = "button218";
            this.button218.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button218.Size = new System.Drawing.Size(37, 45);
            this.button218.TabIndex = 198;
            this.button218.Text = "178";
            this.button218.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button218.UseVisualStyleBackColor = false;
            this.button218.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button218.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button217
            // 
            this.button217.ActivateMouseHover = true;
            this.button217.AutoSize = true;
            this.button217.BackColor = System.Drawing.Color.Transparent;
            this.button217.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button217.BackgroundImage")));
            this.button217.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button217.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button217.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button217.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button217.FlatAppearance.BorderSize = 0;
            this.button217.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button217.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button217.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button217.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button217.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button217.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button217.Location = new System.Drawing.Point(664, 345);
            this.button217.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button217.Name = "button217";
            this.button217.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button217.Size = new System.Drawing.Size(37, 45);
            this.button217.TabIndex = 199;
            this.button217.Text = "179";
            this.button217.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button217.UseVisualStyleBackColor = false;
            this.button217.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button217.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button216
            // 
            this.button216.ActivateMouseHover = true;
            this.button216.AutoSize = true;
            this.button216.BackColor = System.Drawing.Color.Transparent;
            this.button216.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button216.BackgroundImage")));
            this.button216.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button216.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button216.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button216.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button216.FlatAppearance.BorderSize = 0;
            this.button216.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button216.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button216.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button216.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button216.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button216.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button216.Location = new System.Drawing.Point(703, 345);
            this.button216.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button216.Name = "button216";
            this.button216.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button216.Size = new System.Drawing.Size(37, 45);
            this.button216.TabIndex = 200;
            this.button216.Text = "180";
            this.button216.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button216.UseVisualStyleBackColor = false;
            this.button216.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button216.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button215
            // 
            this.button215.ActivateMouseHover = true;
            this.button215.AutoSize = true;
            this.button215.BackColor = System.Drawing.Color.Transparent;
            this.button215.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button215.BackgroundImage")));
            this.button215.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button215.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button215.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button215.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button215.FlatAppearance.BorderSize = 0;
            this.button215.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button215.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button215.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button215.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button215.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button215.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button215.Location = new System.Drawing.Point(742, 345);
            this.button215.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button215.Name = "button215";
            this.button215.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button215.Size = new System.Drawing.Size(37, 45);
            this.button215.TabIndex = 201;
            this.button215.Text = "181";
            this.button215.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button215.UseVisualStyleBackColor = false;
            this.button215.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button215.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button214
            // 
            this.button214.ActivateMouseHover = true;
            this.button214.AutoSize = true;
            this.button214.BackColor = System.Drawing.Color.Transparent;
            this.button214.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button214.BackgroundImage")));
            this.button214.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button214.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button214.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button214.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button214.FlatAppearance.BorderSize = 0;
            this.button214.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button214.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button214.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button214.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button214.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button214.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU;
            this.button214.Location = new System.Drawing.Point(781, 345);
            this.button214.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.button214.Name = "button214";
            this.button214.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button214.Size = new System.Drawing.Size(37, 45);
            this.button214.TabIndex = 202;
            this.button214.Text = "182";
            this.button214.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button214.UseVisualStyleBackColor = false;
            this.button214.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button214.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // pnlBotonesMacro
            // 
            this.pnlBotonesMacro.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.pnlBotonesMacro.ColumnCount = 10;
            this.tableLayoutPanel2.SetColumnSpan(this.pnlBotonesMacro, 26);
            this.pnlBotonesMacro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlBotonesMacro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlBotonesMacro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlBotonesMacro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlBotonesMacro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlBotonesMacro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlBotonesMacro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlBotonesMacro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlBotonesMacro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlBotonesMacro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pnlBotonesMacro.Controls.Add(this.button1, 0, 0);
            this.pnlBotonesMacro.Controls.Add(this.button2, 1, 0);
            this.pnlBotonesMacro.Controls.Add(this.button3, 2, 0);
            this.pnlBotonesMacro.Controls.Add(this.button4, 3, 0);
            this.pnlBotonesMacro.Controls.Add(this.button5, 4, 0);
            this.pnlBotonesMacro.Controls.Add(this.button6, 5, 0);
            this.pnlBotonesMacro.Controls.Add(this.button7, 6, 0);
            this.pnlBotonesMacro.Controls.Add(this.button8, 7, 0);
            this.pnlBotonesMacro.Controls.Add(this.button9, 8, 0);
            this.pnlBotonesMacro.Controls.Add(this.button10, 9, 0);
            this.pnlBotonesMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBotonesMacro.Location = new System.Drawing.Point(0, 397);
            this.pnlBotonesMacro.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pnlBotonesMacro.Name = "pnlBotonesMacro";
            this.pnlBotonesMacro.RowCount = 1;
            this.pnlBotonesMacro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBotonesMacro.Size = new System.Drawing.Size(1015, 44);
            this.pnlBotonesMacro.TabIndex = 238;
            // 
            // button1
            // 
            this.button1.ActivateMouseHover = true;
            this.button1.AutoSize = true;
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button1.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.MACRO;
            this.button1.Location = new System.Drawing.Point(22, 4);
            this.button1.Margin = new System.Windows.Forms.Padding(22, 4, 22, 2);
            this.button1.Name = "button1";
            this.button1.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button1.Size = new System.Drawing.Size(57, 38);
            this.button1.TabIndex = 208;
            this.button1.Text = "M10";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button2
            // 
            this.button2.ActivateMouseHover = true;
            this.button2.AutoSize = true;
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button2.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.MACRO;
            this.button2.Location = new System.Drawing.Point(123, 4);
            this.button2.Margin = new System.Windows.Forms.Padding(22, 4, 22, 2);
            this.button2.Name = "button2";
            this.button2.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button2.Size = new System.Drawing.Size(57, 38);
            this.button2.TabIndex = 209;
            this.button2.Text = "M9";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button3
            // 
            this.button3.ActivateMouseHover = true;
            this.button3.AutoSize = true;
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button3.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.MACRO;
            this.button3.Location = new System.Drawing.Point(224, 4);
            this.button3.Margin = new System.Windows.Forms.Padding(22, 4, 22, 2);
            this.button3.Name = "button3";
            this.button3.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button3.Size = new System.Drawing.Size(57, 38);
            this.button3.TabIndex = 210;
            this.button3.Text = "M8";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button4
            // 
            this.button4.ActivateMouseHover = true;
            this.button4.AutoSize = true;
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button4.BackgroundImage")));
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button4.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.MACRO;
            this.button4.Location = new System.Drawing.Point(325, 4);
            this.button4.Margin = new System.Windows.Forms.Padding(22, 4, 22, 2);
            this.button4.Name = "button4";
            this.button4.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button4.Size = new System.Drawing.Size(57, 38);
            this.button4.TabIndex = 211;
            this.button4.Text = "M7";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button5
            // 
            this.button5.ActivateMouseHover = true;
            this.button5.AutoSize = true;
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button5.BackgroundImage")));
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button5.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.MACRO;
            this.button5.Location = new System.Drawing.Point(426, 4);
            this.button5.Margin = new System.Windows.Forms.Padding(22, 4, 22, 2);
            this.button5.Name = "button5";
            this.button5.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button5.Size = new System.Drawing.Size(57, 38);
            this.button5.TabIndex = 212;
            this.button5.Text = "M6";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button6
            // 
            this.button6.ActivateMouseHover = true;
            this.button6.AutoSize = true;
            this.button6.BackColor = System.Drawing.Color.Transparent;
            this.button6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button6.BackgroundImage")));
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button6.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.MACRO;
            this.button6.Location = new System.Drawing.Point(527, 4);
            this.button6.Margin = new System.Windows.Forms.Padding(22, 4, 22, 2);
            this.button6.Name = "button6";
            this.button6.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button6.Size = new System.Drawing.Size(57, 38);
            this.button6.TabIndex = 213;
            this.button6.Text = "M5";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button7
            // 
            this.button7.ActivateMouseHover = true;
            this.button7.AutoSize = true;
            this.button7.BackColor = System.Drawing.Color.Transparent;
            this.button7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button7.BackgroundImage")));
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button7.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button7.FlatAppearance.BorderSize = 0;
            this.button7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button7.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.MACRO;
            this.button7.Location = new System.Drawing.Point(628, 4);
            this.button7.Margin = new System.Windows.Forms.Padding(22, 4, 22, 2);
            this.button7.Name = "button7";
            this.button7.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button7.Size = new System.Drawing.Size(57, 38);
            this.button7.TabIndex = 214;
            this.button7.Text = "M4";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button8
            // 
            this.button8.ActivateMouseHover = true;
            this.button8.AutoSize = true;
            this.button8.BackColor = System.Drawing.Color.Transparent;
            this.button8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button8.BackgroundImage")));
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button8.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button8.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button8.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.MACRO;
            this.button8.Location = new System.Drawing.Point(729, 4);
            this.button8.Margin = new System.Windows.Forms.Padding(22, 4, 22, 2);
            this.button8.Name = "button8";
            this.button8.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button8.Size = new System.Drawing.Size(57, 38);
            this.button8.TabIndex = 215;
            this.button8.Text = "M3";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button9
            // 
            this.button9.ActivateMouseHover = true;
            this.button9.AutoSize = true;
            this.button9.BackColor = System.Drawing.Color.Transparent;
            this.button9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button9.BackgroundImage")));
            this.button9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button9.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button9.FlatAppearance.BorderSize = 0;
            this.button9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button9.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button9.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button9.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.MACRO;
            this.button9.Location = new System.Drawing.Point(830, 4);
            this.button9.Margin = new System.Windows.Forms.Padding(22, 4, 22, 2);
            this.button9.Name = "button9";
            this.button9.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button9.Size = new System.Drawing.Size(57, 38);
            this.button9.TabIndex = 216;
            this.button9.Text = "M2";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button10
            // 
            this.button10.ActivateMouseHover = true;
            this.button10.AutoSize = true;
            this.button10.BackColor = System.Drawing.Color.Transparent;
            this.button10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button10.BackgroundImage")));
            this.button10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button10.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button10.FlatAppearance.BorderSize = 0;
            this.button10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button10.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button10.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button10.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.MACRO;
            this.button10.Location = new System.Drawing.Point(931, 4);
            this.button10.Margin = new System.Windows.Forms.Padding(22, 4, 22, 2);
            this.button10.Name = "button10";
            this.button10.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button10.Size = new System.Drawing.Size(62, 38);
            this.button10.TabIndex = 217;
            this.button10.Text = "M1";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // pnlBotonesVendedor
            // 
            this.pnlBotonesVendedor.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.pnlBotonesVendedor.ColumnCount = 20;
            this.tableLayoutPanel2.SetColumnSpan(this.pnlBotonesVendedor, 26);
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.000001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.000001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.000001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.000001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.000001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.000001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.000001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.000001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.000001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.100001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.100001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.100001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.100001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.100001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.100001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.100001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.100001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.100001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.100001F));
            this.pnlBotonesVendedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.pnlBotonesVendedor.Controls.Add(this.button11, 0, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button12, 1, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button13, 2, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button14, 3, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button15, 4, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button16, 5, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button17, 6, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button18, 7, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button19, 8, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button20, 9, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button27, 10, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button26, 11, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button28, 12, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button30, 13, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button29, 14, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button22, 15, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button21, 16, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button23, 17, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button25, 18, 0);
            this.pnlBotonesVendedor.Controls.Add(this.button24, 19, 0);
            this.pnlBotonesVendedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBotonesVendedor.Location = new System.Drawing.Point(0, 441);
            this.pnlBotonesVendedor.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBotonesVendedor.Name = "pnlBotonesVendedor";
            this.pnlBotonesVendedor.RowCount = 1;
            this.pnlBotonesVendedor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBotonesVendedor.Size = new System.Drawing.Size(1015, 51);
            this.pnlBotonesVendedor.TabIndex = 239;
            // 
            // button11
            // 
            this.button11.ActivateMouseHover = true;
            this.button11.AutoSize = true;
            this.button11.BackColor = System.Drawing.Color.Transparent;
            this.button11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button11.BackgroundImage")));
            this.button11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button11.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button11.FlatAppearance.BorderSize = 0;
            this.button11.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button11.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button11.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button11.ForeColor = System.Drawing.Color.White;
            this.button11.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button11.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.VENDEDOR;
            this.button11.Location = new System.Drawing.Point(4, 5);
            this.button11.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.button11.Name = "button11";
            this.button11.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button11.Size = new System.Drawing.Size(42, 42);
            this.button11.TabIndex = 218;
            this.button11.Text = "V20";
            this.button11.UseVisualStyleBackColor = false;
            this.button11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button12
            // 
            this.button12.ActivateMouseHover = true;
            this.button12.AutoSize = true;
            this.button12.BackColor = System.Drawing.Color.Transparent;
            this.button12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button12.BackgroundImage")));
            this.button12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button12.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button12.FlatAppearance.BorderSize = 0;
            this.button12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button12.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button12.ForeColor = System.Drawing.Color.White;
            this.button12.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button12.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.VENDEDOR;
            this.button12.Location = new System.Drawing.Point(54, 5);
            this.button12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.button12.Name = "button12";
            this.button12.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button12.Size = new System.Drawing.Size(42, 42);
            this.button12.TabIndex = 219;
            this.button12.Text = "V19";
            this.button12.UseVisualStyleBackColor = false;
            this.button12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button13
            // 
            this.button13.ActivateMouseHover = true;
            this.button13.AutoSize = true;
            this.button13.BackColor = System.Drawing.Color.Transparent;
            this.button13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button13.BackgroundImage")));
            this.button13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button13.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button13.FlatAppearance.BorderSize = 0;
            this.button13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button13.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button13.ForeColor = System.Drawing.Color.White;
            this.button13.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button13.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.VENDEDOR;
            this.button13.Location = new System.Drawing.Point(104, 5);
            this.button13.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.button13.Name = "button13";
            this.button13.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.button13.Size = new System.Drawing.Size(42, 42);
            this.button13.TabIndex = 220;
            this.button13.Text = "V18";
            this.button13.UseVisualStyleBackColor = false;
            this.button13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button14
            // 
            this.button14.ActivateMouseHover = true;
            this.button14.AutoSize = true;
        }
    }
}
