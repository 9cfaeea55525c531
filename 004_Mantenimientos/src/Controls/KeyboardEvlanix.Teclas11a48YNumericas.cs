/*
 * Styles, places and groups the keys, wiring each to shared press and release handlers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mantenimientos.Controls
{
    public partial class KeyboardEvlanix : UserControl
    {
        
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mantenimientos.Controls.KeyboardEvlanix));
            this.btn48.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn48.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn48.ForeColor = System.Drawing.Color.White;
            this.btn48.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn48.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn48.Location = new System.Drawing.Point(321, 88);
            this.btn48.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn48.Name = "btn48";
            this.btn48.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn48.Size = new System.Drawing.Size(38, 39);
            this.btn48.TabIndex = 47;
            this.btn48.Text = "48";
            this.btn48.Text_Aux = "(";
            this.btn48.UseVisualStyleBackColor = false;
            this.btn48.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn48.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn47
            // 
            this.btn47.ActivateMouseHover = true;
            this.btn47.BackColor = System.Drawing.Color.Transparent;
            this.btn47.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn47.BackgroundImage")));
            this.btn47.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn47.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn47.FlatAppearance.BorderSize = 0;
            this.btn47.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn47.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn47.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn47.ForeColor = System.Drawing.Color.White;
            this.btn47.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn47.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn47.Location = new System.Drawing.Point(281, 88);
            this.btn47.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn47.Name = "btn47";
            this.btn47.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn47.Size = new System.Drawing.Size(38, 39);
            this.btn47.TabIndex = 46;
            this.btn47.Text = "47";
            this.btn47.Text_Aux = "º";
            this.btn47.UseVisualStyleBackColor = false;
            this.btn47.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn47.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn45
            // 
            this.btn45.ActivateMouseHover = true;
            this.btn45.BackColor = System.Drawing.Color.Transparent;
            this.btn45.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn45.BackgroundImage")));
            this.btn45.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn45.FlatAppearance.BorderSize = 0;
            this.btn45.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn45.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn45.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn45.ForeColor = System.Drawing.Color.White;
            this.btn45.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn45.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn45.Location = new System.Drawing.Point(201, 88);
            this.btn45.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn45.Name = "btn45";
            this.btn45.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn45.Size = new System.Drawing.Size(38, 39);
            this.btn45.TabIndex = 44;
            this.btn45.Text = "45";
            this.btn45.Text_Aux = "N";
            this.btn45.UseVisualStyleBackColor = false;
            this.btn45.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn45.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn44
            // 
            this.btn44.ActivateMouseHover = true;
            this.btn44.BackColor = System.Drawing.Color.Transparent;
            this.btn44.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn44.BackgroundImage")));
            this.btn44.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn44.FlatAppearance.BorderSize = 0;
            this.btn44.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn44.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn44.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn44.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn44.ForeColor = System.Drawing.Color.White;
            this.btn44.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn44.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn44.Location = new System.Drawing.Point(161, 88);
            this.btn44.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn44.Name = "btn44";
            this.btn44.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn44.Size = new System.Drawing.Size(38, 39);
            this.btn44.TabIndex = 43;
            this.btn44.Text = "44";
            this.btn44.Text_Aux = "B";
            this.btn44.UseVisualStyleBackColor = false;
            this.btn44.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn44.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn43
            // 
            this.btn43.ActivateMouseHover = true;
            this.btn43.BackColor = System.Drawing.Color.Transparent;
            this.btn43.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn43.BackgroundImage")));
            this.btn43.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn43.FlatAppearance.BorderSize = 0;
            this.btn43.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn43.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn43.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn43.ForeColor = System.Drawing.Color.White;
            this.btn43.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn43.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn43.Location = new System.Drawing.Point(121, 88);
            this.btn43.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn43.Name = "btn43";
            this.btn43.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn43.Size = new System.Drawing.Size(38, 39);
            this.btn43.TabIndex = 42;
            this.btn43.Text = "43";
            this.btn43.Text_Aux = "V";
            this.btn43.UseVisualStyleBackColor = false;
            this.btn43.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn43.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn42
            // 
            this.btn42.ActivateMouseHover = true;
            this.btn42.BackColor = System.Drawing.Color.Transparent;
            this.btn42.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn42.BackgroundImage")));
            this.btn42.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn42.FlatAppearance.BorderSize = 0;
            this.btn42.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn42.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn42.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn42.ForeColor = System.Drawing.Color.White;
            this.btn42.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn42.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn42.Location = new System.Drawing.Point(81, 88);
            this.btn42.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn42.Name = "btn42";
            this.btn42.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn42.Size = new System.Drawing.Size(38, 39);
            this.btn42.TabIndex = 41;
            this.btn42.Text = "42";
            this.btn42.Text_Aux = "C";
            this.btn42.UseVisualStyleBackColor = false;
            this.btn42.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn42.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn41
            // 
            this.btn41.ActivateMouseHover = true;
            this.btn41.BackColor = System.Drawing.Color.Transparent;
            this.btn41.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn41.BackgroundImage")));
            this.btn41.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn41.FlatAppearance.BorderSize = 0;
            this.btn41.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn41.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn41.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn41.ForeColor = System.Drawing.Color.White;
            this.btn41.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn41.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn41.Location = new System.Drawing.Point(41, 88);
            this.btn41.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn41.Name = "btn41";
            this.btn41.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn41.Size = new System.Drawing.Size(38, 39);
            this.btn41.TabIndex = 40;
            this.btn41.Text = "41";
            this.btn41.Text_Aux = "X";
            this.btn41.UseVisualStyleBackColor = false;
            this.btn41.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn41.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn40
            // 
            this.btn40.ActivateMouseHover = true;
            this.btn40.BackColor = System.Drawing.Color.Transparent;
            this.btn40.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn40.BackgroundImage")));
            this.btn40.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn40.FlatAppearance.BorderSize = 0;
            this.btn40.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn40.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn40.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn40.ForeColor = System.Drawing.Color.White;
            this.btn40.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn40.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn40.Location = new System.Drawing.Point(1, 88);
            this.btn40.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn40.Name = "btn40";
            this.btn40.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn40.Size = new System.Drawing.Size(38, 39);
            this.btn40.TabIndex = 39;
            this.btn40.Text = "40";
            this.btn40.Text_Aux = "Z";
            this.btn40.UseVisualStyleBackColor = false;
            this.btn40.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn40.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn39
            // 
            this.btn39.ActivateMouseHover = true;
            this.btn39.BackColor = System.Drawing.Color.Transparent;
            this.btn39.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn39.BackgroundImage")));
            this.btn39.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn39.FlatAppearance.BorderSize = 0;
            this.btn39.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn39.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn39.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn39.ForeColor = System.Drawing.Color.White;
            this.btn39.FuenteTextoAux = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn39.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn39.Location = new System.Drawing.Point(761, 45);
            this.btn39.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn39.Name = "btn39";
            this.btn39.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn39.Size = new System.Drawing.Size(38, 39);
            this.btn39.TabIndex = 38;
            this.btn39.Text = "39";
            this.btn39.Text_Aux = "#";
            this.btn39.UseVisualStyleBackColor = false;
            this.btn39.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn39.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btnMAS
            // 
            this.btnMAS.ActivateMouseHover = true;
            this.btnMAS.BackColor = System.Drawing.Color.Transparent;
            this.btnMAS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMAS.BackgroundImage")));
            this.btnMAS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMAS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMAS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMAS.FlatAppearance.BorderSize = 0;
            this.btnMAS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMAS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMAS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMAS.Font = new System.Drawing.Font("Space Bd BT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMAS.ForeColor = System.Drawing.Color.Black;
            this.btnMAS.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.btnMAS.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.SUMAR_QWERTY;
            this.btnMAS.Location = new System.Drawing.Point(961, 45);
            this.btnMAS.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnMAS.Name = "btnMAS";
            this.btnMAS.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btnMAS.Size = new System.Drawing.Size(38, 39);
            this.btnMAS.TabIndex = 37;
            this.btnMAS.Text = "+";
            this.btnMAS.Text_Aux = "";
            this.btnMAS.UseVisualStyleBackColor = false;
            this.btnMAS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btnMAS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btnN6
            // 
            this.btnN6.ActivateMouseHover = true;
            this.btnN6.BackColor = System.Drawing.Color.Transparent;
            this.btnN6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnN6.BackgroundImage")));
            this.btnN6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnN6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnN6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnN6.FlatAppearance.BorderSize = 0;
            this.btnN6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnN6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnN6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnN6.Font = new System.Drawing.Font("Space Bd BT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnN6.ForeColor = System.Drawing.Color.Black;
            this.btnN6.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.btnN6.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.NUMBER_QWERTY;
            this.btnN6.Location = new System.Drawing.Point(921, 88);
            this.btnN6.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnN6.Name = "btnN6";
            this.btnN6.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btnN6.Size = new System.Drawing.Size(38, 39);
            this.btnN6.TabIndex = 36;
            this.btnN6.Text = "6";
            this.btnN6.Text_Aux = "";
            this.btnN6.UseVisualStyleBackColor = false;
            this.btnN6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btnN6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btnN5
            // 
            this.btnN5.ActivateMouseHover = true;
            this.btnN5.BackColor = System.Drawing.Color.Transparent;
            this.btnN5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnN5.BackgroundImage")));
            this.btnN5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnN5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnN5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnN5.FlatAppearance.BorderSize = 0;
            this.btnN5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnN5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnN5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnN5.Font = new System.Drawing.Font("Space Bd BT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnN5.ForeColor = System.Drawing.Color.Black;
            this.btnN5.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.btnN5.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.NUMBER_QWERTY;
            this.btnN5.Location = new System.Drawing.Point(881, 88);
            this.btnN5.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnN5.Name = "btnN5";
            this.btnN5.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btnN5.Size = new System.Drawing.Size(38, 39);
            this.btnN5.TabIndex = 35;
            this.btnN5.Text = "5";
            this.btnN5.Text_Aux = "";
            this.btnN5.UseVisualStyleBackColor = false;
            this.btnN5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btnN5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btnN4
            // 
            this.btnN4.ActivateMouseHover = true;
            this.btnN4.BackColor = System.Drawing.Color.Transparent;
            this.btnN4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnN4.BackgroundImage")));
            this.btnN4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnN4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnN4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnN4.FlatAppearance.BorderSize = 0;
            this.btnN4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnN4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnN4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnN4.Font = new System.Drawing.Font("Space Bd BT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnN4.ForeColor = System.Drawing.Color.Black;
            this.btnN4.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.btnN4.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.NUMBER_QWERTY;
            this.btnN4.Location = new System.Drawing.Point(841, 88);
            this.btnN4.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnN4.Name = "btnN4";
            this.btnN4.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btnN4.Size = new System.Drawing.Size(38, 39);
            this.btnN4.TabIndex = 34;
            this.btnN4.Text = "4";
            this.btnN4.Text_Aux = "";
            this.btnN4.UseVisualStyleBackColor = false;
            this.btnN4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btnN4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn33
            // 
            this.btn33.ActivateMouseHover = true;
            this.btn33.BackColor = System.Drawing.Color.Transparent;
            this.btn33.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn33.BackgroundImage")));
            this.btn33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn33.FlatAppearance.BorderSize = 0;
            this.btn33.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn33.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn33.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn33.ForeColor = System.Drawing.Color.White;
            this.btn33.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn33.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn33.Location = new System.Drawing.Point(521, 45);
            this.btn33.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn33.Name = "btn33";
            this.btn33.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn33.Size = new System.Drawing.Size(38, 39);
            this.btn33.TabIndex = 33;
            this.btn33.Text = "33";
            this.btn33.Text_Aux = "+";
            this.btn33.UseVisualStyleBackColor = false;
            this.btn33.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn33.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn32
            // 
            this.btn32.ActivateMouseHover = true;
            this.btn32.BackColor = System.Drawing.Color.Transparent;
            this.btn32.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn32.BackgroundImage")));
            this.btn32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn32.FlatAppearance.BorderSize = 0;
            this.btn32.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn32.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn32.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn32.ForeColor = System.Drawing.Color.White;
            this.btn32.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn32.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn32.Location = new System.Drawing.Point(481, 45);
            this.btn32.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn32.Name = "btn32";
            this.btn32.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn32.Size = new System.Drawing.Size(38, 39);
            this.btn32.TabIndex = 32;
            this.btn32.Text = "32";
            this.btn32.Text_Aux = "=";
            this.btn32.UseVisualStyleBackColor = false;
            this.btn32.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn32.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn31
            // 
            this.btn31.ActivateMouseHover = true;
            this.btn31.BackColor = System.Drawing.Color.Transparent;
            this.btn31.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn31.BackgroundImage")));
            this.btn31.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn31.FlatAppearance.BorderSize = 0;
            this.btn31.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn31.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn31.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn31.ForeColor = System.Drawing.Color.White;
            this.btn31.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn31.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn31.Location = new System.Drawing.Point(441, 45);
            this.btn31.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn31.Name = "btn31";
            this.btn31.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn31.Size = new System.Drawing.Size(38, 39);
            this.btn31.TabIndex = 31;
            this.btn31.Text = "31";
            this.btn31.Text_Aux = "%";
            this.btn31.UseVisualStyleBackColor = false;
            this.btn31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn31.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn30
            // 
            this.btn30.ActivateMouseHover = true;
            this.btn30.BackColor = System.Drawing.Color.Transparent;
            this.btn30.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn30.BackgroundImage")));
            this.btn30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn30.FlatAppearance.BorderSize = 0;
            this.btn30.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn30.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn30.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn30.ForeColor = System.Drawing.Color.White;
            this.btn30.FuenteTextoAux = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn30.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn30.Location = new System.Drawing.Point(401, 45);
            this.btn30.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn30.Name = "btn30";
            this.btn30.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn30.Size = new System.Drawing.Size(38, 39);
            this.btn30.TabIndex = 30;
            this.btn30.Text = "30";
            this.btn30.Text_Aux = "*";
            this.btn30.UseVisualStyleBackColor = false;
            this.btn30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn30.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn29
            // 
            this.btn29.ActivateMouseHover = true;
            this.btn29.BackColor = System.Drawing.Color.Transparent;
            this.btn29.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn29.BackgroundImage")));
            this.btn29.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn29.FlatAppearance.BorderSize = 0;
            this.btn29.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn29.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn29.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn29.ForeColor = System.Drawing.Color.White;
            this.btn29.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn29.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn29.Location = new System.Drawing.Point(361, 45);
            this.btn29.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn29.Name = "btn29";
            this.btn29.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn29.Size = new System.Drawing.Size(38, 39);
            this.btn29.TabIndex = 29;
            this.btn29.Text = "29";
            this.btn29.Text_Aux = "Ç";
            this.btn29.UseVisualStyleBackColor = false;
            this.btn29.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn29.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn28
            // 
            this.btn28.ActivateMouseHover = true;
            this.btn28.BackColor = System.Drawing.Color.Transparent;
            this.btn28.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn28.BackgroundImage")));
            this.btn28.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn28.FlatAppearance.BorderSize = 0;
            this.btn28.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn28.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn28.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn28.ForeColor = System.Drawing.Color.White;
            this.btn28.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn28.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn28.Location = new System.Drawing.Point(321, 45);
            this.btn28.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn28.Name = "btn28";
            this.btn28.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn28.Size = new System.Drawing.Size(38, 39);
            this.btn28.TabIndex = 28;
            this.btn28.Text = "28";
            this.btn28.Text_Aux = "l";
            this.btn28.UseVisualStyleBackColor = false;
            this.btn28.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn28.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn27
            // 
            this.btn27.ActivateMouseHover = true;
            this.btn27.BackColor = System.Drawing.Color.Transparent;
            this.btn27.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn27.BackgroundImage")));
            this.btn27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn27.FlatAppearance.BorderSize = 0;
            this.btn27.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn27.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn27.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn27.ForeColor = System.Drawing.Color.White;
            this.btn27.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn27.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn27.Location = new System.Drawing.Point(281, 45);
            this.btn27.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn27.Name = "btn27";
            this.btn27.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn27.Size = new System.Drawing.Size(38, 39);
            this.btn27.TabIndex = 27;
            this.btn27.Text = "27";
            this.btn27.Text_Aux = "K";
            this.btn27.UseVisualStyleBackColor = false;
            this.btn27.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn27.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn26
            // 
            this.btn26.ActivateMouseHover = true;
            this.btn26.BackColor = System.Drawing.Color.Transparent;
            this.btn26.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn26.BackgroundImage")));
            this.btn26.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn26.FlatAppearance.BorderSize = 0;
            this.btn26.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn26.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn26.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn26.ForeColor = System.Drawing.Color.White;
            this.btn26.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn26.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn26.Location = new System.Drawing.Point(241, 45);
            this.btn26.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn26.Name = "btn26";
            this.btn26.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn26.Size = new System.Drawing.Size(38, 39);
            this.btn26.TabIndex = 26;
            this.btn26.Text = "26";
            this.btn26.Text_Aux = "J";
            this.btn26.UseVisualStyleBackColor = false;
            this.btn26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn26.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn25
            // 
            this.btn25.ActivateMouseHover = true;
            this.btn25.BackColor = System.Drawing.Color.Transparent;
            this.btn25.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn25.BackgroundImage")));
            this.btn25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn25.FlatAppearance.BorderSize = 0;
            this.btn25.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn25.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn25.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn25.ForeColor = System.Drawing.Color.White;
            this.btn25.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn25.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn25.Location = new System.Drawing.Point(201, 45);
            this.btn25.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn25.Name = "btn25";
            this.btn25.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn25.Size = new System.Drawing.Size(38, 39);
            this.btn25.TabIndex = 25;
            this.btn25.Text = "25";
            this.btn25.Text_Aux = "H";
            this.btn25.UseVisualStyleBackColor = false;
            this.btn25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn25.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn24
            // 
            this.btn24.ActivateMouseHover = true;
            this.btn24.BackColor = System.Drawing.Color.Transparent;
            this.btn24.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn24.BackgroundImage")));
            this.btn24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn24.FlatAppearance.BorderSize = 0;
            this.btn24.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn24.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn24.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn24.ForeColor = System.Drawing.Color.White;
            this.btn24.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn24.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn24.Location = new System.Drawing.Point(161, 45);
            this.btn24.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn24.Name = "btn24";
            this.btn24.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn24.Size = new System.Drawing.Size(38, 39);
            this.btn24.TabIndex = 24;
            this.btn24.Text = "24";
            this.btn24.Text_Aux = "G";
            this.btn24.UseVisualStyleBackColor = false;
            this.btn24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn24.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn23
            // 
            this.btn23.ActivateMouseHover = true;
            this.btn23.BackColor = System.Drawing.Color.Transparent;
            this.btn23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn23.BackgroundImage")));
            this.btn23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn23.FlatAppearance.BorderSize = 0;
            this.btn23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn23.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn23.ForeColor = System.Drawing.Color.White;
            this.btn23.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn23.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn23.Location = new System.Drawing.Point(121, 45);
            this.btn23.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn23.Name = "btn23";
            this.btn23.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn23.Size = new System.Drawing.Size(38, 39);
            this.btn23.TabIndex = 23;
            this.btn23.Text = "23";
            this.btn23.Text_Aux = "F";
            this.btn23.UseVisualStyleBackColor = false;
            this.btn23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn23.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn22
            // 
            this.btn22.ActivateMouseHover = true;
            this.btn22.BackColor = System.Drawing.Color.Transparent;
            this.btn22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn22.BackgroundImage")));
            this.btn22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn22.FlatAppearance.BorderSize = 0;
            this.btn22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn22.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn22.ForeColor = System.Drawing.Color.White;
            this.btn22.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn22.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn22.Location = new System.Drawing.Point(81, 45);
            this.btn22.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn22.Name = "btn22";
            this.btn22.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn22.Size = new System.Drawing.Size(38, 39);
            this.btn22.TabIndex = 22;
            this.btn22.Text = "22";
            this.btn22.Text_Aux = "D";
            this.btn22.UseVisualStyleBackColor = false;
            this.btn22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn22.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn21
            // 
            this.btn21.ActivateMouseHover = true;
            this.btn21.BackColor = System.Drawing.Color.Transparent;
            this.btn21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn21.BackgroundImage")));
            this.btn21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn21.FlatAppearance.BorderSize = 0;
            this.btn21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn21.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn21.ForeColor = System.Drawing.Color.White;
            this.btn21.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn21.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn21.Location = new System.Drawing.Point(41, 45);
            this.btn21.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn21.Name = "btn21";
            this.btn21.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn21.Size = new System.Drawing.Size(38, 39);
            this.btn21.TabIndex = 21;
            this.btn21.Text = "21";
            this.btn21.Text_Aux = "S";
            this.btn21.UseVisualStyleBackColor = false;
            this.btn21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn21.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn20
            // 
            this.btn20.ActivateMouseHover = true;
            this.btn20.BackColor = System.Drawing.Color.Transparent;
            this.btn20.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn20.BackgroundImage")));
            this.btn20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn20.FlatAppearance.BorderSize = 0;
            this.btn20.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn20.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn20.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn20.ForeColor = System.Drawing.Color.White;
            this.btn20.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn20.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn20.Location = new System.Drawing.Point(1, 45);
            this.btn20.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn20.Name = "btn20";
            this.btn20.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn20.Size = new System.Drawing.Size(38, 39);
            this.btn20.TabIndex = 20;
            this.btn20.Text = "20";
            this.btn20.Text_Aux = "A";
            this.btn20.UseVisualStyleBackColor = false;
            this.btn20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn20.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btnPOR
            // 
            this.btnPOR.ActivateMouseHover = true;
            this.btnPOR.BackColor = System.Drawing.Color.Transparent;
            this.btnPOR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPOR.BackgroundImage")));
            this.btnPOR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPOR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPOR.FlatAppearance.BorderSize = 0;
            this.btnPOR.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPOR.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPOR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPOR.Font = new System.Drawing.Font("Space Bd BT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPOR.ForeColor = System.Drawing.Color.Black;
            this.btnPOR.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.btnPOR.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.MULTIPLICAR_QWERTY;
            this.btnPOR.Location = new System.Drawing.Point(961, 2);
            this.btnPOR.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnPOR.Name = "btnPOR";
            this.btnPOR.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btnPOR.Size = new System.Drawing.Size(38, 39);
            this.btnPOR.TabIndex = 18;
            this.btnPOR.Text = "X";
            this.btnPOR.Text_Aux = "";
            this.btnPOR.UseVisualStyleBackColor = false;
            this.btnPOR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btnPOR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btnN9
            // 
            this.btnN9.ActivateMouseHover = true;
            this.btnN9.BackColor = System.Drawing.Color.Transparent;
            this.btnN9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnN9.BackgroundImage")));
            this.btnN9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnN9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnN9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnN9.FlatAppearance.BorderSize = 0;
            this.btnN9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnN9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnN9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnN9.Font = new System.Drawing.Font("Space Bd BT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnN9.ForeColor = System.Drawing.Color.Black;
            this.btnN9.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.btnN9.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.NUMBER_QWERTY;
            this.btnN9.Location = new System.Drawing.Point(921, 45);
            this.btnN9.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnN9.Name = "btnN9";
            this.btnN9.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btnN9.Size = new System.Drawing.Size(38, 39);
            this.btnN9.TabIndex = 17;
            this.btnN9.Text = "9";
            this.btnN9.Text_Aux = "";
            this.btnN9.UseVisualStyleBackColor = false;
            this.btnN9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btnN9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btnN8
            // 
            this.btnN8.ActivateMouseHover = true;
            this.btnN8.BackColor = System.Drawing.Color.Transparent;
            this.btnN8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnN8.BackgroundImage")));
            this.btnN8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnN8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnN8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnN8.FlatAppearance.BorderSize = 0;
            this.btnN8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnN8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnN8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnN8.Font = new System.Drawing.Font("Space Bd BT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnN8.ForeColor = System.Drawing.Color.Black;
            this.btnN8.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.btnN8.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.NUMBER_QWERTY;
            this.btnN8.Location = new System.Drawing.Point(881, 45);
            this.btnN8.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnN8.Name = "btnN8";
            this.btnN8.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btnN8.Size = new System.Drawing.Size(38, 39);
            this.btnN8.TabIndex = 16;
            this.btnN8.Text = "8";
            this.btnN8.Text_Aux = "";
            this.btnN8.UseVisualStyleBackColor = false;
            this.btnN8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btnN8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btnN7
            // 
            this.btnN7.ActivateMouseHover = true;
            this.btnN7.BackColor = System.Drawing.Color.Transparent;
            this.btnN7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnN7.BackgroundImage")));
            this.btnN7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnN7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnN7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnN7.FlatAppearance.BorderSize = 0;
            this.btnN7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnN7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnN7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnN7.Font = new System.Drawing.Font("Space Bd BT", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnN7.ForeColor = System.Drawing.Color.Black;
            this.btnN7.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.btnN7.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.NUMBER_QWERTY;
            this.btnN7.Location = new System.Drawing.Point(841, 45);
            this.btnN7.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btnN7.Name = "btnN7";
            this.btnN7.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btnN7.Size = new System.Drawing.Size(38, 39);
            this.btnN7.TabIndex = 15;
            this.btnN7.Text = "7";
            this.btnN7.Text_Aux = "";
            this.btnN7.UseVisualStyleBackColor = false;
            this.btnN7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btnN7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn14
            // 
            this.btn14.ActivateMouseHover = true;
            this.btn14.BackColor = System.Drawing.Color.Transparent;
            this.btn14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn14.BackgroundImage")));
            this.btn14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn14.FlatAppearance.BorderSize = 0;
            this.btn14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn14.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn14.ForeColor = System.Drawing.Color.White;
            this.btn14.FuenteTextoAux = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn14.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn14.Location = new System.Drawing.Point(561, 2);
            this.btn14.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn14.Name = "btn14";
            this.btn14.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn14.Size = new System.Drawing.Size(38, 39);
            this.btn14.TabIndex = 14;
            this.btn14.Text = "14";
            this.btn14.Text_Aux = "&";
            this.btn14.UseVisualStyleBackColor = false;
            this.btn14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn13
            // 
            this.btn13.ActivateMouseHover = true;
            this.btn13.BackColor = System.Drawing.Color.Transparent;
            this.btn13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn13.BackgroundImage")));
            this.btn13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn13.FlatAppearance.BorderSize = 0;
            this.btn13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn13.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn13.ForeColor = System.Drawing.Color.White;
            this.btn13.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn13.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn13.Location = new System.Drawing.Point(521, 2);
            this.btn13.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn13.Name = "btn13";
            this.btn13.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn13.Size = new System.Drawing.Size(38, 39);
            this.btn13.TabIndex = 13;
            this.btn13.Text = "13";
            this.btn13.Text_Aux = "$";
            this.btn13.UseVisualStyleBackColor = false;
            this.btn13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn12
            // 
            this.btn12.ActivateMouseHover = true;
            this.btn12.BackColor = System.Drawing.Color.Transparent;
            this.btn12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn12.BackgroundImage")));
            this.btn12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn12.FlatAppearance.BorderSize = 0;
            this.btn12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn12.Font = new System.Drawing.Font("Space Bd BT", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn12.ForeColor = System.Drawing.Color.White;
            this.btn12.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn12.Grupo = Mantenimientos.Controls.KeyButton.GRUPO.TECLA_PLU_QWERTY;
            this.btn12.Location = new System.Drawing.Point(481, 2);
            this.btn12.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.btn12.Name = "btn12";
            this.btn12.Pulsacion = Mantenimientos.Controls.KeyButton.PULSACION.CORTA;
            this.btn12.Size = new System.Drawing.Size(38, 39);
            this.btn12.TabIndex = 12;
            this.btn12.Text = "12";
            this.btn12.Text_Aux = "@";
            this.btn12.UseVisualStyleBackColor = false;
            this.btn12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boton_MouseDown);
            this.btn12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.boton_MouseUp);
            // 
            // btn11
            // 
            this.btn11.ActivateMouseHover = true;
            this.btn11.BackColor = System.Drawing.Color.Transparent;
            this.btn11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn11.BackgroundImage")));
            this.btn11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn11.FlatAppearance.BorderSize = 0;
            this.btn11.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn11.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        }
    }
}
