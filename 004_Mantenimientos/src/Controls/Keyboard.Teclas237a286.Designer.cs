#pragma warning disable 1591

namespace Mantenimientos.Controls
{
    partial class Keyboard
    {
#region Código generado por el Diseñador de componentes

/// <summary> 
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponentPart6()
{
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Keyboard));
    this.button287.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button286
    // 
    this.button286.ActivateMouseHover = true;
    this.button286.AutoSize = true;
    this.button286.BackColor = System.Drawing.Color.Transparent;
    this.button286.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button286.BackgroundImage")));
    this.button286.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button286.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button286.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button286.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button286.FlatAppearance.BorderSize = 0;
    this.button286.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button286.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button286.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button286.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button286.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button286.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button286.Location = new System.Drawing.Point(391, 247);
    this.button286.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button286.Name = "button286";
    this.button286.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button286.Size = new System.Drawing.Size(37, 45);
    this.button286.TabIndex = 130;
    this.button286.Text = "130";
    this.button286.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button286.UseVisualStyleBackColor = false;
    this.button286.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button286.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button285
    // 
    this.button285.ActivateMouseHover = true;
    this.button285.AutoSize = true;
    this.button285.BackColor = System.Drawing.Color.Transparent;
    this.button285.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button285.BackgroundImage")));
    this.button285.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button285.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button285.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button285.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button285.FlatAppearance.BorderSize = 0;
    this.button285.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button285.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button285.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button285.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button285.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button285.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button285.Location = new System.Drawing.Point(430, 247);
    this.button285.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button285.Name = "button285";
    this.button285.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button285.Size = new System.Drawing.Size(37, 45);
    this.button285.TabIndex = 131;
    this.button285.Text = "131";
    this.button285.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button285.UseVisualStyleBackColor = false;
    this.button285.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button285.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button284
    // 
    this.button284.ActivateMouseHover = true;
    this.button284.AutoSize = true;
    this.button284.BackColor = System.Drawing.Color.Transparent;
    this.button284.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button284.BackgroundImage")));
    this.button284.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button284.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button284.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button284.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button284.FlatAppearance.BorderSize = 0;
    this.button284.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button284.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button284.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button284.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button284.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button284.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button284.Location = new System.Drawing.Point(469, 247);
    this.button284.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button284.Name = "button284";
    this.button284.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button284.Size = new System.Drawing.Size(37, 45);
    this.button284.TabIndex = 132;
    this.button284.Text = "132";
    this.button284.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button284.UseVisualStyleBackColor = false;
    this.button284.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button284.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button283
    // 
    this.button283.ActivateMouseHover = true;
    this.button283.AutoSize = true;
    this.button283.BackColor = System.Drawing.Color.Transparent;
    this.button283.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button283.BackgroundImage")));
    this.button283.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button283.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button283.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button283.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button283.FlatAppearance.BorderSize = 0;
    this.button283.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button283.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button283.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button283.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button283.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button283.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button283.Location = new System.Drawing.Point(508, 247);
    this.button283.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button283.Name = "button283";
    this.button283.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button283.Size = new System.Drawing.Size(37, 45);
    this.button283.TabIndex = 133;
    this.button283.Text = "133";
    this.button283.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button283.UseVisualStyleBackColor = false;
    this.button283.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button283.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button282
    // 
    this.button282.ActivateMouseHover = true;
    this.button282.AutoSize = true;
    this.button282.BackColor = System.Drawing.Color.Transparent;
    this.button282.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button282.BackgroundImage")));
    this.button282.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button282.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button282.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button282.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button282.FlatAppearance.BorderSize = 0;
    this.button282.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button282.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button282.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button282.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button282.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button282.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button282.Location = new System.Drawing.Point(547, 247);
    this.button282.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button282.Name = "button282";
    this.button282.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button282.Size = new System.Drawing.Size(37, 45);
    this.button282.TabIndex = 134;
    this.button282.Text = "134";
    this.button282.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button282.UseVisualStyleBackColor = false;
    this.button282.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button282.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button281
    // 
    this.button281.ActivateMouseHover = true;
    this.button281.AutoSize = true;
    this.button281.BackColor = System.Drawing.Color.Transparent;
    this.button281.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button281.BackgroundImage")));
    this.button281.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button281.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button281.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button281.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button281.FlatAppearance.BorderSize = 0;
    this.button281.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button281.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button281.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button281.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button281.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button281.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button281.Location = new System.Drawing.Point(586, 247);
    this.button281.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button281.Name = "button281";
    this.button281.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button281.Size = new System.Drawing.Size(37, 45);
    this.button281.TabIndex = 135;
    this.button281.Text = "135";
    this.button281.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button281.UseVisualStyleBackColor = false;
    this.button281.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button281.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button280
    // 
    this.button280.ActivateMouseHover = true;
    this.button280.AutoSize = true;
    this.button280.BackColor = System.Drawing.Color.Transparent;
    this.button280.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button280.BackgroundImage")));
    this.button280.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button280.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button280.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button280.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button280.FlatAppearance.BorderSize = 0;
    this.button280.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button280.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button280.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button280.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button280.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button280.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button280.Location = new System.Drawing.Point(625, 247);
    this.button280.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button280.Name = "button280";
    this.button280.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button280.Size = new System.Drawing.Size(37, 45);
    this.button280.TabIndex = 136;
    this.button280.Text = "136";
    this.button280.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button280.UseVisualStyleBackColor = false;
    this.button280.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button280.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button279
    // 
    this.button279.ActivateMouseHover = true;
    this.button279.AutoSize = true;
    this.button279.BackColor = System.Drawing.Color.Transparent;
    this.button279.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button279.BackgroundImage")));
    this.button279.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button279.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button279.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button279.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button279.FlatAppearance.BorderSize = 0;
    this.button279.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button279.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button279.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button279.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button279.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button279.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button279.Location = new System.Drawing.Point(664, 247);
    this.button279.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button279.Name = "button279";
    this.button279.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button279.Size = new System.Drawing.Size(37, 45);
    this.button279.TabIndex = 137;
    this.button279.Text = "137";
    this.button279.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button279.UseVisualStyleBackColor = false;
    this.button279.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button279.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button278
    // 
    this.button278.ActivateMouseHover = true;
    this.button278.AutoSize = true;
    this.button278.BackColor = System.Drawing.Color.Transparent;
    this.button278.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button278.BackgroundImage")));
    this.button278.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button278.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button278.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button278.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button278.FlatAppearance.BorderSize = 0;
    this.button278.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button278.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button278.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button278.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button278.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button278.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button278.Location = new System.Drawing.Point(703, 247);
    this.button278.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button278.Name = "button278";
    this.button278.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button278.Size = new System.Drawing.Size(37, 45);
    this.button278.TabIndex = 138;
    this.button278.Text = "138";
    this.button278.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button278.UseVisualStyleBackColor = false;
    this.button278.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button278.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button272
    // 
    this.button272.ActivateMouseHover = true;
    this.button272.AutoSize = true;
    this.button272.BackColor = System.Drawing.Color.Transparent;
    this.button272.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button272.BackgroundImage")));
    this.button272.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button272.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button272.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button272.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button272.FlatAppearance.BorderSize = 0;
    this.button272.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button272.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button272.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button272.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button272.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button272.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button272.Location = new System.Drawing.Point(742, 247);
    this.button272.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button272.Name = "button272";
    this.button272.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button272.Size = new System.Drawing.Size(37, 45);
    this.button272.TabIndex = 144;
    this.button272.Text = "139";
    this.button272.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button272.UseVisualStyleBackColor = false;
    this.button272.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button272.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button271
    // 
    this.button271.ActivateMouseHover = true;
    this.button271.AutoSize = true;
    this.button271.BackColor = System.Drawing.Color.Transparent;
    this.button271.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button271.BackgroundImage")));
    this.button271.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button271.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button271.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button271.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button271.FlatAppearance.BorderSize = 0;
    this.button271.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button271.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button271.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button271.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button271.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button271.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button271.Location = new System.Drawing.Point(781, 247);
    this.button271.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button271.Name = "button271";
    this.button271.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button271.Size = new System.Drawing.Size(37, 45);
    this.button271.TabIndex = 145;
    this.button271.Text = "140";
    this.button271.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button271.UseVisualStyleBackColor = false;
    this.button271.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button271.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button270
    // 
    this.button270.ActivateMouseHover = true;
    this.button270.AutoSize = true;
    this.button270.BackColor = System.Drawing.Color.Transparent;
    this.button270.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button270.BackgroundImage")));
    this.button270.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button270.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button270.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button270.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button270.FlatAppearance.BorderSize = 0;
    this.button270.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button270.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button270.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button270.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button270.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button270.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button270.Location = new System.Drawing.Point(1, 296);
    this.button270.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button270.Name = "button270";
    this.button270.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button270.Size = new System.Drawing.Size(37, 45);
    this.button270.TabIndex = 146;
    this.button270.Text = "141";
    this.button270.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button270.UseVisualStyleBackColor = false;
    this.button270.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button270.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button269
    // 
    this.button269.ActivateMouseHover = true;
    this.button269.AutoSize = true;
    this.button269.BackColor = System.Drawing.Color.Transparent;
    this.button269.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button269.BackgroundImage")));
    this.button269.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button269.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button269.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button269.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button269.FlatAppearance.BorderSize = 0;
    this.button269.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button269.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button269.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button269.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button269.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button269.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button269.Location = new System.Drawing.Point(40, 296);
    this.button269.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button269.Name = "button269";
    this.button269.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button269.Size = new System.Drawing.Size(37, 45);
    this.button269.TabIndex = 147;
    this.button269.Text = "142";
    this.button269.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button269.UseVisualStyleBackColor = false;
    this.button269.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button269.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button268
    // 
    this.button268.ActivateMouseHover = true;
    this.button268.AutoSize = true;
    this.button268.BackColor = System.Drawing.Color.Transparent;
    this.button268.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button268.BackgroundImage")));
    this.button268.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button268.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button268.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button268.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button268.FlatAppearance.BorderSize = 0;
    this.button268.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button268.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button268.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button268.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button268.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button268.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button268.Location = new System.Drawing.Point(79, 296);
    this.button268.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button268.Name = "button268";
    this.button268.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button268.Size = new System.Drawing.Size(37, 45);
    this.button268.TabIndex = 148;
    this.button268.Text = "143";
    this.button268.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button268.UseVisualStyleBackColor = false;
    this.button268.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button268.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button267
    // 
    this.button267.ActivateMouseHover = true;
    this.button267.AutoSize = true;
    this.button267.BackColor = System.Drawing.Color.Transparent;
    this.button267.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button267.BackgroundImage")));
    this.button267.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button267.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button267.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button267.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button267.FlatAppearance.BorderSize = 0;
    this.button267.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button267.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button267.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button267.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button267.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button267.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button267.Location = new System.Drawing.Point(118, 296);
    this.button267.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button267.Name = "button267";
    this.button267.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button267.Size = new System.Drawing.Size(37, 45);
    this.button267.TabIndex = 149;
    this.button267.Text = "144";
    this.button267.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button267.UseVisualStyleBackColor = false;
    this.button267.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button267.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button266
    // 
    this.button266.ActivateMouseHover = true;
    this.button266.AutoSize = true;
    this.button266.BackColor = System.Drawing.Color.Transparent;
    this.button266.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button266.BackgroundImage")));
    this.button266.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button266.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button266.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button266.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button266.FlatAppearance.BorderSize = 0;
    this.button266.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button266.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button266.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button266.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button266.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button266.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button266.Location = new System.Drawing.Point(157, 296);
    this.button266.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button266.Name = "button266";
    this.button266.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button266.Size = new System.Drawing.Size(37, 45);
    this.button266.TabIndex = 150;
    this.button266.Text = "145";
    this.button266.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button266.UseVisualStyleBackColor = false;
    this.button266.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button266.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button265
    // 
    this.button265.ActivateMouseHover = true;
    this.button265.AutoSize = true;
    this.button265.BackColor = System.Drawing.Color.Transparent;
    this.button265.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button265.BackgroundImage")));
    this.button265.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button265.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button265.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button265.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button265.FlatAppearance.BorderSize = 0;
    this.button265.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button265.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button265.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button265.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button265.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button265.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button265.Location = new System.Drawing.Point(196, 296);
    this.button265.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button265.Name = "button265";
    this.button265.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button265.Size = new System.Drawing.Size(37, 45);
    this.button265.TabIndex = 151;
    this.button265.Text = "146";
    this.button265.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button265.UseVisualStyleBackColor = false;
    this.button265.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button265.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button264
    // 
    this.button264.ActivateMouseHover = true;
    this.button264.AutoSize = true;
    this.button264.BackColor = System.Drawing.Color.Transparent;
    this.button264.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button264.BackgroundImage")));
    this.button264.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button264.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button264.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button264.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button264.FlatAppearance.BorderSize = 0;
    this.button264.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button264.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button264.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button264.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button264.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button264.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button264.Location = new System.Drawing.Point(235, 296);
    this.button264.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button264.Name = "button264";
    this.button264.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button264.Size = new System.Drawing.Size(37, 45);
    this.button264.TabIndex = 152;
    this.button264.Text = "147";
    this.button264.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button264.UseVisualStyleBackColor = false;
    this.button264.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button264.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button263
    // 
    this.button263.ActivateMouseHover = true;
    this.button263.AutoSize = true;
    this.button263.BackColor = System.Drawing.Color.Transparent;
    this.button263.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button263.BackgroundImage")));
    this.button263.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button263.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button263.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button263.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button263.FlatAppearance.BorderSize = 0;
    this.button263.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button263.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button263.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button263.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button263.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button263.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button263.Location = new System.Drawing.Point(274, 296);
    this.button263.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button263.Name = "button263";
    this.button263.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button263.Size = new System.Drawing.Size(37, 45);
    this.button263.TabIndex = 153;
    this.button263.Text = "148";
    this.button263.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button263.UseVisualStyleBackColor = false;
    this.button263.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button263.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button262
    // 
    this.button262.ActivateMouseHover = true;
    this.button262.AutoSize = true;
    this.button262.BackColor = System.Drawing.Color.Transparent;
    this.button262.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button262.BackgroundImage")));
    this.button262.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button262.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button262.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button262.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button262.FlatAppearance.BorderSize = 0;
    this.button262.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button262.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button262.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button262.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button262.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button262.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button262.Location = new System.Drawing.Point(313, 296);
    this.button262.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button262.Name = "button262";
    this.button262.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button262.Size = new System.Drawing.Size(37, 45);
    this.button262.TabIndex = 154;
    this.button262.Text = "149";
    this.button262.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button262.UseVisualStyleBackColor = false;
    this.button262.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button262.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button256
    // 
    this.button256.ActivateMouseHover = true;
    this.button256.AutoSize = true;
    this.button256.BackColor = System.Drawing.Color.Transparent;
    this.button256.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button256.BackgroundImage")));
    this.button256.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button256.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button256.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button256.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button256.FlatAppearance.BorderSize = 0;
    this.button256.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button256.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button256.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button256.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button256.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button256.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button256.Location = new System.Drawing.Point(352, 296);
    this.button256.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button256.Name = "button256";
    this.button256.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button256.Size = new System.Drawing.Size(37, 45);
    this.button256.TabIndex = 160;
    this.button256.Text = "150";
    this.button256.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button256.UseVisualStyleBackColor = false;
    this.button256.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button256.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button255
    // 
    this.button255.ActivateMouseHover = true;
    this.button255.AutoSize = true;
    this.button255.BackColor = System.Drawing.Color.Transparent;
    this.button255.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button255.BackgroundImage")));
    this.button255.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button255.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button255.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button255.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button255.FlatAppearance.BorderSize = 0;
    this.button255.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button255.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button255.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button255.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button255.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button255.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button255.Location = new System.Drawing.Point(391, 296);
    this.button255.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button255.Name = "button255";
    this.button255.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button255.Size = new System.Drawing.Size(37, 45);
    this.button255.TabIndex = 161;
    this.button255.Text = "151";
    this.button255.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button255.UseVisualStyleBackColor = false;
    this.button255.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button255.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button254
    // 
    this.button254.ActivateMouseHover = true;
    this.button254.AutoSize = true;
    this.button254.BackColor = System.Drawing.Color.Transparent;
    this.button254.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button254.BackgroundImage")));
    this.button254.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button254.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button254.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button254.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button254.FlatAppearance.BorderSize = 0;
    this.button254.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button254.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button254.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button254.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button254.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button254.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button254.Location = new System.Drawing.Point(430, 296);
    this.button254.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button254.Name = "button254";
    this.button254.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button254.Size = new System.Drawing.Size(37, 45);
    this.button254.TabIndex = 162;
    this.button254.Text = "152";
    this.button254.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button254.UseVisualStyleBackColor = false;
    this.button254.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button254.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button253
    // 
    this.button253.ActivateMouseHover = true;
    this.button253.AutoSize = true;
    this.button253.BackColor = System.Drawing.Color.Transparent;
    this.button253.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button253.BackgroundImage")));
    this.button253.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button253.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button253.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button253.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button253.FlatAppearance.BorderSize = 0;
    this.button253.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button253.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button253.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button253.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button253.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button253.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button253.Location = new System.Drawing.Point(469, 296);
    this.button253.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button253.Name = "button253";
    this.button253.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button253.Size = new System.Drawing.Size(37, 45);
    this.button253.TabIndex = 163;
    this.button253.Text = "153";
    this.button253.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button253.UseVisualStyleBackColor = false;
    this.button253.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button253.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button252
    // 
    this.button252.ActivateMouseHover = true;
    this.button252.AutoSize = true;
    this.button252.BackColor = System.Drawing.Color.Transparent;
    this.button252.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button252.BackgroundImage")));
    this.button252.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button252.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button252.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button252.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button252.FlatAppearance.BorderSize = 0;
    this.button252.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button252.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button252.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button252.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button252.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button252.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button252.Location = new System.Drawing.Point(508, 296);
    this.button252.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button252.Name = "button252";
    this.button252.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button252.Size = new System.Drawing.Size(37, 45);
    this.button252.TabIndex = 164;
    this.button252.Text = "154";
    this.button252.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button252.UseVisualStyleBackColor = false;
    this.button252.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button252.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button251
    // 
    this.button251.ActivateMouseHover = true;
    this.button251.AutoSize = true;
    this.button251.BackColor = System.Drawing.Color.Transparent;
    this.button251.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button251.BackgroundImage")));
    this.button251.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button251.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button251.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button251.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button251.FlatAppearance.BorderSize = 0;
    this.button251.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button251.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button251.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button251.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button251.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button251.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button251.Location = new System.Drawing.Point(547, 296);
    this.button251.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button251.Name = "button251";
    this.button251.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button251.Size = new System.Drawing.Size(37, 45);
    this.button251.TabIndex = 165;
    this.button251.Text = "155";
    this.button251.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button251.UseVisualStyleBackColor = false;
    this.button251.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button251.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button250
    // 
    this.button250.ActivateMouseHover = true;
    this.button250.AutoSize = true;
    this.button250.BackColor = System.Drawing.Color.Transparent;
    this.button250.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button250.BackgroundImage")));
    this.button250.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button250.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button250.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button250.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button250.FlatAppearance.BorderSize = 0;
    this.button250.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button250.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button250.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button250.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button250.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button250.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button250.Location = new System.Drawing.Point(586, 296);
    this.button250.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button250.Name = "button250";
    this.button250.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button250.Size = new System.Drawing.Size(37, 45);
    this.button250.TabIndex = 166;
    this.button250.Text = "156";
    this.button250.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button250.UseVisualStyleBackColor = false;
    this.button250.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button250.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button249
    // 
    this.button249.ActivateMouseHover = true;
    this.button249.AutoSize = true;
    this.button249.BackColor = System.Drawing.Color.Transparent;
    this.button249.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button249.BackgroundImage")));
    this.button249.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button249.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button249.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button249.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button249.FlatAppearance.BorderSize = 0;
    this.button249.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button249.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button249.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button249.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button249.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button249.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button249.Location = new System.Drawing.Point(625, 296);
    this.button249.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button249.Name = "button249";
    this.button249.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button249.Size = new System.Drawing.Size(37, 45);
    this.button249.TabIndex = 167;
    this.button249.Text = "157";
    this.button249.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button249.UseVisualStyleBackColor = false;
    this.button249.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button249.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button248
    // 
    this.button248.ActivateMouseHover = true;
    this.button248.AutoSize = true;
    this.button248.BackColor = System.Drawing.Color.Transparent;
    this.button248.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button248.BackgroundImage")));
    this.button248.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button248.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button248.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button248.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button248.FlatAppearance.BorderSize = 0;
    this.button248.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button248.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button248.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button248.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button248.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button248.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button248.Location = new System.Drawing.Point(664, 296);
    this.button248.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button248.Name = "button248";
    this.button248.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button248.Size = new System.Drawing.Size(37, 45);
    this.button248.TabIndex = 168;
    this.button248.Text = "158";
    this.button248.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button248.UseVisualStyleBackColor = false;
    this.button248.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button248.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button247
    // 
    this.button247.ActivateMouseHover = true;
    this.button247.AutoSize = true;
    this.button247.BackColor = System.Drawing.Color.Transparent;
    this.button247.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button247.BackgroundImage")));
    this.button247.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button247.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button247.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button247.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button247.FlatAppearance.BorderSize = 0;
    this.button247.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button247.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button247.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button247.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button247.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button247.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button247.Location = new System.Drawing.Point(703, 296);
    this.button247.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button247.Name = "button247";
    this.button247.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button247.Size = new System.Drawing.Size(37, 45);
    this.button247.TabIndex = 169;
    this.button247.Text = "159";
    this.button247.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button247.UseVisualStyleBackColor = false;
    this.button247.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button247.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button246
    // 
    this.button246.ActivateMouseHover = true;
    this.button246.AutoSize = true;
    this.button246.BackColor = System.Drawing.Color.Transparent;
    this.button246.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button246.BackgroundImage")));
    this.button246.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button246.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button246.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button246.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button246.FlatAppearance.BorderSize = 0;
    this.button246.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button246.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button246.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button246.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button246.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button246.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button246.Location = new System.Drawing.Point(742, 296);
    this.button246.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button246.Name = "button246";
    this.button246.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button246.Size = new System.Drawing.Size(37, 45);
    this.button246.TabIndex = 170;
    this.button246.Text = "160";
    this.button246.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button246.UseVisualStyleBackColor = false;
    this.button246.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button246.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button240
    // 
    this.button240.ActivateMouseHover = true;
    this.button240.AutoSize = true;
    this.button240.BackColor = System.Drawing.Color.Transparent;
    this.button240.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button240.BackgroundImage")));
    this.button240.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button240.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button240.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button240.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button240.FlatAppearance.BorderSize = 0;
    this.button240.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button240.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button240.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button240.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button240.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button240.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button240.Location = new System.Drawing.Point(781, 296);
    this.button240.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button240.Name = "button240";
    this.button240.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button240.Size = new System.Drawing.Size(37, 45);
    this.button240.TabIndex = 176;
    this.button240.Text = "161";
    this.button240.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button240.UseVisualStyleBackColor = false;
    this.button240.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button240.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button239
    // 
    this.button239.ActivateMouseHover = true;
    this.button239.AutoSize = true;
    this.button239.BackColor = System.Drawing.Color.Transparent;
    this.button239.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button239.BackgroundImage")));
    this.button239.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button239.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button239.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button239.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button239.FlatAppearance.BorderSize = 0;
    this.button239.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button239.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button239.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button239.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button239.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button239.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button239.Location = new System.Drawing.Point(1, 345);
    this.button239.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button239.Name = "button239";
    this.button239.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button239.Size = new System.Drawing.Size(37, 45);
    this.button239.TabIndex = 177;
    this.button239.Text = "162";
    this.button239.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button239.UseVisualStyleBackColor = false;
    this.button239.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button239.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button238
    // 
    this.button238.ActivateMouseHover = true;
    this.button238.AutoSize = true;
    this.button238.BackColor = System.Drawing.Color.Transparent;
    this.button238.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button238.BackgroundImage")));
    this.button238.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button238.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button238.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button238.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button238.FlatAppearance.BorderSize = 0;
    this.button238.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button238.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button238.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button238.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button238.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button238.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button238.Location = new System.Drawing.Point(40, 345);
    this.button238.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button238.Name = "button238";
    this.button238.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button238.Size = new System.Drawing.Size(37, 45);
    this.button238.TabIndex = 178;
    this.button238.Text = "163";
    this.button238.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.button238.UseVisualStyleBackColor = false;
    this.button238.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
    this.button238.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
    // 
    // button237
    // 
    this.button237.ActivateMouseHover = true;
    this.button237.AutoSize = true;
    this.button237.BackColor = System.Drawing.Color.Transparent;
    this.button237.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button237.BackgroundImage")));
    this.button237.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.button237.Cursor = System.Windows.Forms.Cursors.Hand;
    this.button237.Dock = System.Windows.Forms.DockStyle.Fill;
    this.button237.FlatAppearance.BorderColor = System.Drawing.Color.Black;
    this.button237.FlatAppearance.BorderSize = 0;
    this.button237.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
    this.button237.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
    this.button237.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button237.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.button237.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
    this.button237.Grupo = KeyButton.GRUPO.TECLA_PLU;
    this.button237.Location = new System.Drawing.Point(79, 345);
    this.button237.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
    this.button237.Name = "button237";
    this.button237.Pulsacion = KeyButton.PULSACION.CORTA;
    this.button237.Size = new System.Drawing.Size(37, 45);
}
#endregion
    }
    #pragma warning restore 1591
}
