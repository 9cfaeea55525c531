namespace Mantenimientos.Controls
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Keyboard : System.Windows.Forms.UserControl
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Keyboard));
            this.button400.BackColor = Color.Transparent;
            this.button400.BackgroundImage = (Image)(resources.GetObject("button400.BackgroundImage"));
            this.button400.BackgroundImageLayout = ImageLayout.Stretch;
            this.button400.Cursor = Cursors.Hand;
            this.button400.Dock = DockStyle.Fill;
            this.button400.FlatAppearance.BorderColor = Color.Black;
            this.button400.FlatAppearance.BorderSize = 0;
            this.button400.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button400.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button400.FlatStyle = FlatStyle.Flat;
            this.button400.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button400.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button400.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button400.Location = new Point(625, 2);
            this.button400.Margin = new Padding(1, 2, 1, 2);
            this.button400.Name = "button400";
            this.button400.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button400.Size = new Size(37, 45);
            this.button400.TabIndex = 16;
            this.button400.Text = "16";
            this.button400.TextAlign = ContentAlignment.BottomCenter;
            this.button400.UseVisualStyleBackColor = false;
            this.button400.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button400.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button399
            // 
            this.button399.ActivateMouseHover = true;
            this.button399.AutoSize = true;
            this.button399.BackColor = Color.Transparent;
            this.button399.BackgroundImage = (Image)(resources.GetObject("button399.BackgroundImage"));
            this.button399.BackgroundImageLayout = ImageLayout.Stretch;
            this.button399.Cursor = Cursors.Hand;
            this.button399.Dock = DockStyle.Fill;
            this.button399.FlatAppearance.BorderColor = Color.Black;
            this.button399.FlatAppearance.BorderSize = 0;
            this.button399.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button399.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button399.FlatStyle = FlatStyle.Flat;
            this.button399.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button399.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button399.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button399.Location = new Point(664, 2);
            this.button399.Margin = new Padding(1, 2, 1, 2);
            this.button399.Name = "button399";
            this.button399.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button399.Size = new Size(37, 45);
            this.button399.TabIndex = 17;
            this.button399.Text = "17";
            this.button399.TextAlign = ContentAlignment.BottomCenter;
            this.button399.UseVisualStyleBackColor = false;
            this.button399.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button399.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button398
            // 
            this.button398.ActivateMouseHover = true;
            this.button398.AutoSize = true;
            this.button398.BackColor = Color.Transparent;
            this.button398.BackgroundImage = (Image)(resources.GetObject("button398.BackgroundImage"));
            this.button398.BackgroundImageLayout = ImageLayout.Stretch;
            this.button398.Cursor = Cursors.Hand;
            this.button398.Dock = DockStyle.Fill;
            this.button398.FlatAppearance.BorderColor = Color.Black;
            this.button398.FlatAppearance.BorderSize = 0;
            this.button398.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button398.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button398.FlatStyle = FlatStyle.Flat;
            this.button398.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button398.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button398.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button398.Location = new Point(703, 2);
            this.button398.Margin = new Padding(1, 2, 1, 2);
            this.button398.Name = "button398";
            this.button398.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button398.Size = new Size(37, 45);
            this.button398.TabIndex = 18;
            this.button398.Text = "18";
            this.button398.TextAlign = ContentAlignment.BottomCenter;
            this.button398.UseVisualStyleBackColor = false;
            this.button398.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button398.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button397
            // 
            this.button397.ActivateMouseHover = true;
            this.button397.AutoSize = true;
            this.button397.BackColor = Color.Transparent;
            this.button397.BackgroundImage = (Image)(resources.GetObject("button397.BackgroundImage"));
            this.button397.BackgroundImageLayout = ImageLayout.Stretch;
            this.button397.Cursor = Cursors.Hand;
            this.button397.Dock = DockStyle.Fill;
            this.button397.FlatAppearance.BorderColor = Color.Black;
            this.button397.FlatAppearance.BorderSize = 0;
            this.button397.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button397.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button397.FlatStyle = FlatStyle.Flat;
            this.button397.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button397.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button397.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button397.Location = new Point(742, 2);
            this.button397.Margin = new Padding(1, 2, 1, 2);
            this.button397.Name = "button397";
            this.button397.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button397.Size = new Size(37, 45);
            this.button397.TabIndex = 19;
            this.button397.Text = "19";
            this.button397.TextAlign = ContentAlignment.BottomCenter;
            this.button397.UseVisualStyleBackColor = false;
            this.button397.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button397.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button396
            // 
            this.button396.ActivateMouseHover = true;
            this.button396.AutoSize = true;
            this.button396.BackColor = Color.Transparent;
            this.button396.BackgroundImage = (Image)(resources.GetObject("button396.BackgroundImage"));
            this.button396.BackgroundImageLayout = ImageLayout.Stretch;
            this.button396.Cursor = Cursors.Hand;
            this.button396.Dock = DockStyle.Fill;
            this.button396.FlatAppearance.BorderColor = Color.Black;
            this.button396.FlatAppearance.BorderSize = 0;
            this.button396.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button396.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button396.FlatStyle = FlatStyle.Flat;
            this.button396.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button396.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button396.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button396.Location = new Point(781, 2);
            this.button396.Margin = new Padding(1, 2, 1, 2);
            this.button396.Name = "button396";
            this.button396.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button396.Size = new Size(37, 45);
            this.button396.TabIndex = 20;
            this.button396.Text = "20";
            this.button396.TextAlign = ContentAlignment.BottomCenter;
            this.button396.UseVisualStyleBackColor = false;
            this.button396.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button396.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button395
            // 
            this.button395.ActivateMouseHover = true;
            this.button395.AutoSize = true;
            this.button395.BackColor = Color.Transparent;
            this.button395.BackgroundImage = (Image)(resources.GetObject("button395.BackgroundImage"));
            this.button395.BackgroundImageLayout = ImageLayout.Stretch;
            this.button395.Cursor = Cursors.Hand;
            this.button395.Dock = DockStyle.Fill;
            this.button395.FlatAppearance.BorderColor = Color.Black;
            this.button395.FlatAppearance.BorderSize = 0;
            this.button395.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button395.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button395.FlatStyle = FlatStyle.Flat;
            this.button395.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button395.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button395.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button395.Location = new Point(820, 2);
            this.button395.Margin = new Padding(1, 2, 1, 2);
            this.button395.Name = "button395";
            this.button395.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button395.Size = new Size(37, 45);
            this.button395.TabIndex = 21;
            this.button395.Text = "21";
            this.button395.TextAlign = ContentAlignment.BottomCenter;
            this.button395.UseVisualStyleBackColor = false;
            this.button395.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button395.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button394
            // 
            this.button394.ActivateMouseHover = true;
            this.button394.AutoSize = true;
            this.button394.BackColor = Color.Transparent;
            this.button394.BackgroundImage = (Image)(resources.GetObject("button394.BackgroundImage"));
            this.button394.BackgroundImageLayout = ImageLayout.Stretch;
            this.button394.Cursor = Cursors.Hand;
            this.button394.Dock = DockStyle.Fill;
            this.button394.FlatAppearance.BorderColor = Color.Black;
            this.button394.FlatAppearance.BorderSize = 0;
            this.button394.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button394.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button394.FlatStyle = FlatStyle.Flat;
            this.button394.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button394.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button394.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button394.Location = new Point(859, 2);
            this.button394.Margin = new Padding(1, 2, 1, 2);
            this.button394.Name = "button394";
            this.button394.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button394.Size = new Size(37, 45);
            this.button394.TabIndex = 22;
            this.button394.Text = "22";
            this.button394.TextAlign = ContentAlignment.BottomCenter;
            this.button394.UseVisualStyleBackColor = false;
            this.button394.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button394.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button393
            // 
            this.button393.ActivateMouseHover = true;
            this.button393.AutoSize = true;
            this.button393.BackColor = Color.Transparent;
            this.button393.BackgroundImage = (Image)(resources.GetObject("button393.BackgroundImage"));
            this.button393.BackgroundImageLayout = ImageLayout.Stretch;
            this.button393.Cursor = Cursors.Hand;
            this.button393.Dock = DockStyle.Fill;
            this.button393.FlatAppearance.BorderColor = Color.Black;
            this.button393.FlatAppearance.BorderSize = 0;
            this.button393.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button393.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button393.FlatStyle = FlatStyle.Flat;
            this.button393.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button393.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button393.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button393.Location = new Point(898, 2);
            this.button393.Margin = new Padding(1, 2, 1, 2);
            this.button393.Name = "button393";
            this.button393.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button393.Size = new Size(37, 45);
            this.button393.TabIndex = 23;
            this.button393.Text = "23";
            this.button393.TextAlign = ContentAlignment.BottomCenter;
            this.button393.UseVisualStyleBackColor = false;
            this.button393.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button393.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button392
            // 
            this.button392.ActivateMouseHover = true;
            this.button392.AutoSize = true;
            this.button392.BackColor = Color.Transparent;
            this.button392.BackgroundImage = (Image)(resources.GetObject("button392.BackgroundImage"));
            this.button392.BackgroundImageLayout = ImageLayout.Stretch;
            this.button392.Cursor = Cursors.Hand;
            this.button392.Dock = DockStyle.Fill;
            this.button392.FlatAppearance.BorderColor = Color.Black;
            this.button392.FlatAppearance.BorderSize = 0;
            this.button392.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button392.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button392.FlatStyle = FlatStyle.Flat;
            this.button392.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button392.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button392.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button392.Location = new Point(937, 2);
            this.button392.Margin = new Padding(1, 2, 1, 2);
            this.button392.Name = "button392";
            this.button392.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button392.Size = new Size(37, 45);
            this.button392.TabIndex = 24;
            this.button392.Text = "24";
            this.button392.TextAlign = ContentAlignment.BottomCenter;
            this.button392.UseVisualStyleBackColor = false;
            this.button392.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button392.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button391
            // 
            this.button391.ActivateMouseHover = true;
            this.button391.AutoSize = true;
            this.button391.BackColor = Color.Transparent;
            this.button391.BackgroundImage = (Image)(resources.GetObject("button391.BackgroundImage"));
            this.button391.BackgroundImageLayout = ImageLayout.Stretch;
            this.button391.Cursor = Cursors.Hand;
            this.button391.Dock = DockStyle.Fill;
            this.button391.FlatAppearance.BorderColor = Color.Black;
            this.button391.FlatAppearance.BorderSize = 0;
            this.button391.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button391.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button391.FlatStyle = FlatStyle.Flat;
            this.button391.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button391.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button391.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button391.Location = new Point(976, 2);
            this.button391.Margin = new Padding(1, 2, 1, 2);
            this.button391.Name = "button391";
            this.button391.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button391.Size = new Size(38, 45);
            this.button391.TabIndex = 25;
            this.button391.Text = "25";
            this.button391.TextAlign = ContentAlignment.BottomCenter;
            this.button391.UseVisualStyleBackColor = false;
            this.button391.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button391.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button390
            // 
            this.button390.ActivateMouseHover = true;
            this.button390.AutoSize = true;
            this.button390.BackColor = Color.Transparent;
            this.button390.BackgroundImage = (Image)(resources.GetObject("button390.BackgroundImage"));
            this.button390.BackgroundImageLayout = ImageLayout.Stretch;
            this.button390.Cursor = Cursors.Hand;
            this.button390.Dock = DockStyle.Fill;
            this.button390.FlatAppearance.BorderColor = Color.Black;
            this.button390.FlatAppearance.BorderSize = 0;
            this.button390.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button390.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button390.FlatStyle = FlatStyle.Flat;
            this.button390.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button390.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button390.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button390.Location = new Point(1, 51);
            this.button390.Margin = new Padding(1, 2, 1, 2);
            this.button390.Name = "button390";
            this.button390.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button390.Size = new Size(37, 45);
            this.button390.TabIndex = 26;
            this.button390.Text = "26";
            this.button390.TextAlign = ContentAlignment.BottomCenter;
            this.button390.UseVisualStyleBackColor = false;
            this.button390.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button390.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button389
            // 
            this.button389.ActivateMouseHover = true;
            this.button389.AutoSize = true;
            this.button389.BackColor = Color.Transparent;
            this.button389.BackgroundImage = (Image)(resources.GetObject("button389.BackgroundImage"));
            this.button389.BackgroundImageLayout = ImageLayout.Stretch;
            this.button389.Cursor = Cursors.Hand;
            this.button389.Dock = DockStyle.Fill;
            this.button389.FlatAppearance.BorderColor = Color.Black;
            this.button389.FlatAppearance.BorderSize = 0;
            this.button389.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button389.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button389.FlatStyle = FlatStyle.Flat;
            this.button389.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button389.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button389.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button389.Location = new Point(40, 51);
            this.button389.Margin = new Padding(1, 2, 1, 2);
            this.button389.Name = "button389";
            this.button389.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button389.Size = new Size(37, 45);
            this.button389.TabIndex = 27;
            this.button389.Text = "27";
            this.button389.TextAlign = ContentAlignment.BottomCenter;
            this.button389.UseVisualStyleBackColor = false;
            this.button389.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button389.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button388
            // 
            this.button388.ActivateMouseHover = true;
            this.button388.AutoSize = true;
            this.button388.BackColor = Color.Transparent;
            this.button388.BackgroundImage = (Image)(resources.GetObject("button388.BackgroundImage"));
            this.button388.BackgroundImageLayout = ImageLayout.Stretch;
            this.button388.Cursor = Cursors.Hand;
            this.button388.Dock = DockStyle.Fill;
            this.button388.FlatAppearance.BorderColor = Color.Black;
            this.button388.FlatAppearance.BorderSize = 0;
            this.button388.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button388.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button388.FlatStyle = FlatStyle.Flat;
            this.button388.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button388.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button388.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button388.Location = new Point(79, 51);
            this.button388.Margin = new Padding(1, 2, 1, 2);
            this.button388.Name = "button388";
            this.button388.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button388.Size = new Size(37, 45);
            this.button388.TabIndex = 28;
            this.button388.Text = "28";
            this.button388.TextAlign = ContentAlignment.BottomCenter;
            this.button388.UseVisualStyleBackColor = false;
            this.button388.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button388.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button387
            // 
            this.button387.ActivateMouseHover = true;
            this.button387.AutoSize = true;
            this.button387.BackColor = Color.Transparent;
            this.button387.BackgroundImage = (Image)(resources.GetObject("button387.BackgroundImage"));
            this.button387.BackgroundImageLayout = ImageLayout.Stretch;
            this.button387.Cursor = Cursors.Hand;
            this.button387.Dock = DockStyle.Fill;
            this.button387.FlatAppearance.BorderColor = Color.Black;
            this.button387.FlatAppearance.BorderSize = 0;
            this.button387.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button387.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button387.FlatStyle = FlatStyle.Flat;
            this.button387.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button387.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button387.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button387.Location = new Point(118, 51);
            this.button387.Margin = new Padding(1, 2, 1, 2);
            this.button387.Name = "button387";
            this.button387.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button387.Size = new Size(37, 45);
            this.button387.TabIndex = 29;
            this.button387.Text = "29";
            this.button387.TextAlign = ContentAlignment.BottomCenter;
            this.button387.UseVisualStyleBackColor = false;
            this.button387.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button387.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button386
            // 
            this.button386.ActivateMouseHover = true;
            this.button386.AutoSize = true;
            this.button386.BackColor = Color.Transparent;
            this.button386.BackgroundImage = (Image)(resources.GetObject("button386.BackgroundImage"));
            this.button386.BackgroundImageLayout = ImageLayout.Stretch;
            this.button386.Cursor = Cursors.Hand;
            this.button386.Dock = DockStyle.Fill;
            this.button386.FlatAppearance.BorderColor = Color.Black;
            this.button386.FlatAppearance.BorderSize = 0;
            this.button386.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button386.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button386.FlatStyle = FlatStyle.Flat;
            this.button386.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button386.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button386.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button386.Location = new Point(157, 51);
            this.button386.Margin = new Padding(1, 2, 1, 2);
            this.button386.Name = "button386";
            this.button386.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button386.Size = new Size(37, 45);
            this.button386.TabIndex = 30;
            this.button386.Text = "30";
            this.button386.TextAlign = ContentAlignment.BottomCenter;
            this.button386.UseVisualStyleBackColor = false;
            this.button386.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button386.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button385
            // 
            this.button385.ActivateMouseHover = true;
            this.button385.AutoSize = true;
            this.button385.BackColor = Color.Transparent;
            this.button385.BackgroundImage = (Image)(resources.GetObject("button385.BackgroundImage"));
            this.button385.BackgroundImageLayout = ImageLayout.Stretch;
            this.button385.Cursor = Cursors.Hand;
            this.button385.Dock = DockStyle.Fill;
            this.button385.FlatAppearance.BorderColor = Color.Black;
            this.button385.FlatAppearance.BorderSize = 0;
            this.button385.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button385.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button385.FlatStyle = FlatStyle.Flat;
            this.button385.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button385.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button385.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button385.Location = new Point(196, 51);
            this.button385.Margin = new Padding(1, 2, 1, 2);
            this.button385.Name = "button385";
            this.button385.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button385.Size = new Size(37, 45);
            this.button385.TabIndex = 31;
            this.button385.Text = "31";
            this.button385.TextAlign = ContentAlignment.BottomCenter;
            this.button385.UseVisualStyleBackColor = false;
            this.button385.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button385.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button384
            // 
            this.button384.ActivateMouseHover = true;
            this.button384.AutoSize = true;
            this.button384.BackColor = Color.Transparent;
            this.button384.BackgroundImage = (Image)(resources.GetObject("button384.BackgroundImage"));
            this.button384.BackgroundImageLayout = ImageLayout.Stretch;
            this.button384.Cursor = Cursors.Hand;
            this.button384.Dock = DockStyle.Fill;
            this.button384.FlatAppearance.BorderColor = Color.Black;
            this.button384.FlatAppearance.BorderSize = 0;
            this.button384.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button384.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button384.FlatStyle = FlatStyle.Flat;
            this.button384.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button384.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button384.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button384.Location = new Point(235, 51);
            this.button384.Margin = new Padding(1, 2, 1, 2);
            this.button384.Name = "button384";
            this.button384.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button384.Size = new Size(37, 45);
            this.button384.TabIndex = 32;
            this.button384.Text = "32";
            this.button384.TextAlign = ContentAlignment.BottomCenter;
            this.button384.UseVisualStyleBackColor = false;
            this.button384.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button384.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button383
            // 
            this.button383.ActivateMouseHover = true;
            this.button383.AutoSize = true;
            this.button383.BackColor = Color.Transparent;
            this.button383.BackgroundImage = (Image)(resources.GetObject("button383.BackgroundImage"));
            this.button383.BackgroundImageLayout = ImageLayout.Stretch;
            this.button383.Cursor = Cursors.Hand;
            this.button383.Dock = DockStyle.Fill;
            this.button383.FlatAppearance.BorderColor = Color.Black;
            this.button383.FlatAppearance.BorderSize = 0;
            this.button383.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button383.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button383.FlatStyle = FlatStyle.Flat;
            this.button383.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button383.FuenteTextoAux = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button383.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button383.Location = new Point(274, 51);
            this.button383.Margin = new Padding(1, 2, 1, 2);
            this.button383.Name = "button383";
            this.button383.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button383.Size = new Size(37, 45);
            this.button383.TabIndex = 33;
            this.button383.Text = "33";
            this.button383.TextAlign = ContentAlignment.BottomCenter;
            this.button383.UseVisualStyleBackColor = false;
            this.button383.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button383.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button382
            // 
            this.button382.ActivateMouseHover = true;
            this.button382.AutoSize = true;
            this.button382.BackColor = Color.Transparent;
            this.button382.BackgroundImage = (Image)(resources.GetObject("button382.BackgroundImage"));
            this.button382.BackgroundImageLayout = ImageLayout.Stretch;
            this.button382.Cursor = Cursors.Hand;
            this.button382.Dock = DockStyle.Fill;
            this.button382.FlatAppearance.BorderColor = Color.Black;
            this.button382.FlatAppearance.BorderSize = 0;
            this.button382.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button382.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button382.FlatStyle = FlatStyle.Flat;
            this.button382.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button382.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button382.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button382.Location = new Point(313, 51);
            this.button382.Margin = new Padding(1, 2, 1, 2);
            this.button382.Name = "button382";
            this.button382.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button382.Size = new Size(37, 45);
            this.button382.TabIndex = 34;
            this.button382.Text = "34";
            this.button382.TextAlign = ContentAlignment.BottomCenter;
            this.button382.UseVisualStyleBackColor = false;
            this.button382.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button382.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button381
            // 
            this.button381.ActivateMouseHover = true;
            this.button381.AutoSize = true;
            this.button381.BackColor = Color.Transparent;
            this.button381.BackgroundImage = (Image)(resources.GetObject("button381.BackgroundImage"));
            this.button381.BackgroundImageLayout = ImageLayout.Stretch;
            this.button381.Cursor = Cursors.Hand;
            this.button381.Dock = DockStyle.Fill;
            this.button381.FlatAppearance.BorderColor = Color.Black;
            this.button381.FlatAppearance.BorderSize = 0;
            this.button381.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button381.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button381.FlatStyle = FlatStyle.Flat;
            this.button381.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button381.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button381.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button381.Location = new Point(352, 51);
            this.button381.Margin = new Padding(1, 2, 1, 2);
            this.button381.Name = "button381";
            this.button381.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button381.Size = new Size(37, 45);
            this.button381.TabIndex = 35;
            this.button381.Text = "35";
            this.button381.TextAlign = ContentAlignment.BottomCenter;
            this.button381.UseVisualStyleBackColor = false;
            this.button381.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button381.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button380
            // 
            this.button380.ActivateMouseHover = true;
            this.button380.AutoSize = true;
            this.button380.BackColor = Color.Transparent;
            this.button380.BackgroundImage = (Image)(resources.GetObject("button380.BackgroundImage"));
            this.button380.BackgroundImageLayout = ImageLayout.Stretch;
            this.button380.Cursor = Cursors.Hand;
            this.button380.Dock = DockStyle.Fill;
            this.button380.FlatAppearance.BorderColor = Color.Black;
            this.button380.FlatAppearance.BorderSize = 0;
            this.button380.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button380.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button380.FlatStyle = FlatStyle.Flat;
            this.button380.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button380.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button380.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button380.Location = new Point(391, 51);
            this.button380.Margin = new Padding(1, 2, 1, 2);
            this.button380.Name = "button380";
            this.button380.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button380.Size = new Size(37, 45);
            this.button380.TabIndex = 36;
            this.button380.Text = "36";
            this.button380.TextAlign = ContentAlignment.BottomCenter;
            this.button380.UseVisualStyleBackColor = false;
            this.button380.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button380.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button379
            // 
            this.button379.ActivateMouseHover = true;
            this.button379.AutoSize = true;
            this.button379.BackColor = Color.Transparent;
            this.button379.BackgroundImage = (Image)(resources.GetObject("button379.BackgroundImage"));
            this.button379.BackgroundImageLayout = ImageLayout.Stretch;
            this.button379.Cursor = Cursors.Hand;
            this.button379.Dock = DockStyle.Fill;
            this.button379.FlatAppearance.BorderColor = Color.Black;
            this.button379.FlatAppearance.BorderSize = 0;
            this.button379.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button379.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button379.FlatStyle = FlatStyle.Flat;
            this.button379.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button379.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button379.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button379.Location = new Point(430, 51);
            this.button379.Margin = new Padding(1, 2, 1, 2);
            this.button379.Name = "button379";
            this.button379.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button379.Size = new Size(37, 45);
            this.button379.TabIndex = 37;
            this.button379.Text = "37";
            this.button379.TextAlign = ContentAlignment.BottomCenter;
            this.button379.UseVisualStyleBackColor = false;
            this.button379.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button379.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button378
            // 
            this.button378.ActivateMouseHover = true;
            this.button378.AutoSize = true;
            this.button378.BackColor = Color.Transparent;
            this.button378.BackgroundImage = (Image)(resources.GetObject("button378.BackgroundImage"));
            this.button378.BackgroundImageLayout = ImageLayout.Stretch;
            this.button378.Cursor = Cursors.Hand;
            this.button378.Dock = DockStyle.Fill;
            this.button378.FlatAppearance.BorderColor = Color.Black;
            this.button378.FlatAppearance.BorderSize = 0;
            this.button378.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button378.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button378.FlatStyle = FlatStyle.Flat;
            this.button378.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button378.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button378.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button378.Location = new Point(469, 51);
            this.button378.Margin = new Padding(1, 2, 1, 2);
            this.button378.Name = "button378";
            this.button378.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button378.Size = new Size(37, 45);
            this.button378.TabIndex = 38;
            this.button378.Text = "38";
            this.button378.TextAlign = ContentAlignment.BottomCenter;
            this.button378.UseVisualStyleBackColor = false;
            this.button378.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button378.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button377
            // 
            this.button377.ActivateMouseHover = true;
            this.button377.AutoSize = true;
            this.button377.BackColor = Color.Transparent;
            this.button377.BackgroundImage = (Image)(resources.GetObject("button377.BackgroundImage"));
            this.button377.BackgroundImageLayout = ImageLayout.Stretch;
            this.button377.Cursor = Cursors.Hand;
            this.button377.Dock = DockStyle.Fill;
            this.button377.FlatAppearance.BorderColor = Color.Black;
            this.button377.FlatAppearance.BorderSize = 0;
            this.button377.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button377.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button377.FlatStyle = FlatStyle.Flat;
            this.button377.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button377.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button377.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button377.Location = new Point(508, 51);
            this.button377.Margin = new Padding(1, 2, 1, 2);
            this.button377.Name = "button377";
            this.button377.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button377.Size = new Size(37, 45);
            this.button377.TabIndex = 39;
            this.button377.Text = "39";
            this.button377.TextAlign = ContentAlignment.BottomCenter;
            this.button377.UseVisualStyleBackColor = false;
            this.button377.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button377.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button376
            // 
            this.button376.ActivateMouseHover = true;
            this.button376.AutoSize = true;
            this.button376.BackColor = Color.Transparent;
            this.button376.BackgroundImage = (Image)(resources.GetObject("button376.BackgroundImage"));
            this.button376.BackgroundImageLayout = ImageLayout.Stretch;
            this.button376.Cursor = Cursors.Hand;
            this.button376.Dock = DockStyle.Fill;
            this.button376.FlatAppearance.BorderColor = Color.Black;
            this.button376.FlatAppearance.BorderSize = 0;
            this.button376.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button376.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button376.FlatStyle = FlatStyle.Flat;
            this.button376.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button376.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button376.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button376.Location = new Point(547, 51);
            this.button376.Margin = new Padding(1, 2, 1, 2);
            this.button376.Name = "button376";
            this.button376.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button376.Size = new Size(37, 45);
            this.button376.TabIndex = 40;
            this.button376.Text = "40";
            this.button376.TextAlign = ContentAlignment.BottomCenter;
            this.button376.UseVisualStyleBackColor = false;
            this.button376.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button376.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button375
            // 
            this.button375.ActivateMouseHover = true;
            this.button375.AutoSize = true;
            this.button375.BackColor = Color.Transparent;
            this.button375.BackgroundImage = (Image)(resources.GetObject("button375.BackgroundImage"));
            this.button375.BackgroundImageLayout = ImageLayout.Stretch;
            this.button375.Cursor = Cursors.Hand;
            this.button375.Dock = DockStyle.Fill;
            this.button375.FlatAppearance.BorderColor = Color.Black;
            this.button375.FlatAppearance.BorderSize = 0;
            this.button375.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button375.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button375.FlatStyle = FlatStyle.Flat;
            this.button375.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button375.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button375.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button375.Location = new Point(586, 51);
            this.button375.Margin = new Padding(1, 2, 1, 2);
            this.button375.Name = "button375";
            this.button375.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button375.Size = new Size(37, 45);
            this.button375.TabIndex = 41;
            this.button375.Text = "41";
            this.button375.TextAlign = ContentAlignment.BottomCenter;
            this.button375.UseVisualStyleBackColor = false;
            this.button375.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button375.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button374
            // 
            this.button374.ActivateMouseHover = true;
            this.button374.AutoSize = true;
            this.button374.BackColor = Color.Transparent;
            this.button374.BackgroundImage = (Image)(resources.GetObject("button374.BackgroundImage"));
            this.button374.BackgroundImageLayout = ImageLayout.Stretch;
            this.button374.Cursor = Cursors.Hand;
            this.button374.Dock = DockStyle.Fill;
            this.button374.FlatAppearance.BorderColor = Color.Black;
            this.button374.FlatAppearance.BorderSize = 0;
            this.button374.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button374.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button374.FlatStyle = FlatStyle.Flat;
            this.button374.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button374.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button374.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button374.Location = new Point(625, 51);
            this.button374.Margin = new Padding(1, 2, 1, 2);
            this.button374.Name = "button374";
            this.button374.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button374.Size = new Size(37, 45);
            this.button374.TabIndex = 42;
            this.button374.Text = "42";
            this.button374.TextAlign = ContentAlignment.BottomCenter;
            this.button374.UseVisualStyleBackColor = false;
            this.button374.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button374.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button373
            // 
            this.button373.ActivateMouseHover = true;
            this.button373.AutoSize = true;
            this.button373.BackColor = Color.Transparent;
            this.button373.BackgroundImage = (Image)(resources.GetObject("button373.BackgroundImage"));
            this.button373.BackgroundImageLayout = ImageLayout.Stretch;
            this.button373.Cursor = Cursors.Hand;
            this.button373.Dock = DockStyle.Fill;
            this.button373.FlatAppearance.BorderColor = Color.Black;
            this.button373.FlatAppearance.BorderSize = 0;
            this.button373.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button373.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button373.FlatStyle = FlatStyle.Flat;
            this.button373.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button373.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button373.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button373.Location = new Point(664, 51);
            this.button373.Margin = new Padding(1, 2, 1, 2);
            this.button373.Name = "button373";
            this.button373.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button373.Size = new Size(37, 45);
            this.button373.TabIndex = 43;
            this.button373.Text = "43";
            this.button373.TextAlign = ContentAlignment.BottomCenter;
            this.button373.UseVisualStyleBackColor = false;
            this.button373.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button373.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button372
            // 
            this.button372.ActivateMouseHover = true;
            this.button372.AutoSize = true;
            this.button372.BackColor = Color.Transparent;
            this.button372.BackgroundImage = (Image)(resources.GetObject("button372.BackgroundImage"));
            this.button372.BackgroundImageLayout = ImageLayout.Stretch;
            this.button372.Cursor = Cursors.Hand;
            this.button372.Dock = DockStyle.Fill;
            this.button372.FlatAppearance.BorderColor = Color.Black;
            this.button372.FlatAppearance.BorderSize = 0;
            this.button372.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button372.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button372.FlatStyle = FlatStyle.Flat;
            this.button372.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button372.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button372.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button372.Location = new Point(703, 51);
            this.button372.Margin = new Padding(1, 2, 1, 2);
            this.button372.Name = "button372";
            this.button372.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button372.Size = new Size(37, 45);
            this.button372.TabIndex = 44;
            this.button372.Text = "44";
            this.button372.TextAlign = ContentAlignment.BottomCenter;
            this.button372.UseVisualStyleBackColor = false;
            this.button372.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button372.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button371
            // 
            this.button371.ActivateMouseHover = true;
            this.button371.AutoSize = true;
            this.button371.BackColor = Color.Transparent;
            this.button371.BackgroundImage = (Image)(resources.GetObject("button371.BackgroundImage"));
            this.button371.BackgroundImageLayout = ImageLayout.Stretch;
            this.button371.Cursor = Cursors.Hand;
            this.button371.Dock = DockStyle.Fill;
            this.button371.FlatAppearance.BorderColor = Color.Black;
            this.button371.FlatAppearance.BorderSize = 0;
            this.button371.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button371.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button371.FlatStyle = FlatStyle.Flat;
            this.button371.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button371.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button371.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button371.Location = new Point(742, 51);
            this.button371.Margin = new Padding(1, 2, 1, 2);
            this.button371.Name = "button371";
            this.button371.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button371.Size = new Size(37, 45);
            this.button371.TabIndex = 45;
            this.button371.Text = "45";
            this.button371.TextAlign = ContentAlignment.BottomCenter;
            this.button371.UseVisualStyleBackColor = false;
            this.button371.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button371.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button370
            // 
            this.button370.ActivateMouseHover = true;
            this.button370.AutoSize = true;
            this.button370.BackColor = Color.Transparent;
            this.button370.BackgroundImage = (Image)(resources.GetObject("button370.BackgroundImage"));
            this.button370.BackgroundImageLayout = ImageLayout.Stretch;
            this.button370.Cursor = Cursors.Hand;
            this.button370.Dock = DockStyle.Fill;
            this.button370.FlatAppearance.BorderColor = Color.Black;
            this.button370.FlatAppearance.BorderSize = 0;
            this.button370.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button370.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button370.FlatStyle = FlatStyle.Flat;
            this.button370.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button370.FuenteTextoAux = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button370.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button370.Location = new Point(781, 51);
            this.button370.Margin = new Padding(1, 2, 1, 2);
            this.button370.Name = "button370";
            this.button370.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button370.Size = new Size(37, 45);
            this.button370.TabIndex = 46;
            this.button370.Text = "46";
            this.button370.TextAlign = ContentAlignment.BottomCenter;
            this.button370.UseVisualStyleBackColor = false;
            this.button370.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button370.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button369
            // 
            this.button369.ActivateMouseHover = true;
            this.button369.AutoSize = true;
            this.button369.BackColor = Color.Transparent;
            this.button369.BackgroundImage = (Image)(resources.GetObject("button369.BackgroundImage"));
            this.button369.BackgroundImageLayout = ImageLayout.Stretch;
            this.button369.Cursor = Cursors.Hand;
            this.button369.Dock = DockStyle.Fill;
            this.button369.FlatAppearance.BorderColor = Color.Black;
            this.button369.FlatAppearance.BorderSize = 0;
            this.button369.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button369.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button369.FlatStyle = FlatStyle.Flat;
            this.button369.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button369.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button369.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button369.Location = new Point(820, 51);
            this.button369.Margin = new Padding(1, 2, 1, 2);
            this.button369.Name = "button369";
            this.button369.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button369.Size = new Size(37, 45);
            this.button369.TabIndex = 47;
            this.button369.Text = "47";
            this.button369.TextAlign = ContentAlignment.BottomCenter;
            this.button369.UseVisualStyleBackColor = false;
            this.button369.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button369.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button368
            // 
            this.button368.ActivateMouseHover = true;
            this.button368.AutoSize = true;
            this.button368.BackColor = Color.Transparent;
            this.button368.BackgroundImage = (Image)(resources.GetObject("button368.BackgroundImage"));
            this.button368.BackgroundImageLayout = ImageLayout.Stretch;
            this.button368.Cursor = Cursors.Hand;
            this.button368.Dock = DockStyle.Fill;
            this.button368.FlatAppearance.BorderColor = Color.Black;
            this.button368.FlatAppearance.BorderSize = 0;
            this.button368.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button368.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button368.FlatStyle = FlatStyle.Flat;
            this.button368.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button368.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button368.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button368.Location = new Point(859, 51);
            this.button368.Margin = new Padding(1, 2, 1, 2);
            this.button368.Name = "button368";
            this.button368.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button368.Size = new Size(37, 45);
            this.button368.TabIndex = 48;
            this.button368.Text = "48";
            this.button368.TextAlign = ContentAlignment.BottomCenter;
            this.button368.UseVisualStyleBackColor = false;
            this.button368.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button368.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button367
            // 
            this.button367.ActivateMouseHover = true;
            this.button367.AutoSize = true;
            this.button367.BackColor = Color.Transparent;
            this.button367.BackgroundImage = (Image)(resources.GetObject("button367.BackgroundImage"));
            this.button367.BackgroundImageLayout = ImageLayout.Stretch;
            this.button367.Cursor = Cursors.Hand;
            this.button367.Dock = DockStyle.Fill;
            this.button367.FlatAppearance.BorderColor = Color.Black;
            this.button367.FlatAppearance.BorderSize = 0;
            this.button367.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.button367.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.button367.FlatStyle = FlatStyle.Flat;
            this.button367.Font = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button367.FuenteTextoAux = new Font("Space Bd BT", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button367.Grupo = KeyButton.GRUPO.TECLA_PLU;
            this.button367.Location = new Point(898, 51);
            this.button367.Margin = new Padding(1, 2, 1, 2);
            this.button367.Name = "button367";
            this.button367.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button367.Size = new Size(37, 45);
            this.button367.TabIndex = 49;
            this.button367.Text = "49";
            this.button367.TextAlign = ContentAlignment.BottomCenter;
            this.button367.UseVisualStyleBackColor = false;
            this.button367.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.button367.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // button366
            // 
            this.button366.ActivateMouseHover = true;
            this.button366.AutoSize = true;
            this.button366.BackColor = Color.Transparent;
        }
    }
}
