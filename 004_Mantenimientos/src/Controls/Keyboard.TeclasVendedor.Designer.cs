using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mantenimientos.Controls
{
    public partial class Keyboard : UserControl
    {
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Keyboard));
            this.button14.BackColor = System.Drawing.Color.Transparent;
            this.button14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button14.BackgroundImage")));
            this.button14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button14.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button14.FlatAppearance.BorderSize = 0;
            this.button14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button14.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button14.ForeColor = System.Drawing.Color.White;
            this.button14.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button14.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button14.Location = new System.Drawing.Point(154, 5);
            this.button14.Margin = new Padding(4, 5, 4, 4);
            this.button14.Name = "button14";
            this.button14.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button14.Size = new System.Drawing.Size(42, 42);
            this.button14.TabIndex = 221;
            this.button14.Text = "V17";
            this.button14.UseVisualStyleBackColor = false;
            this.button14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button15
            // 
            this.button15.ActivateMouseHover = true;
            this.button15.AutoSize = true;
            this.button15.BackColor = System.Drawing.Color.Transparent;
            this.button15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button15.BackgroundImage")));
            this.button15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button15.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button15.FlatAppearance.BorderSize = 0;
            this.button15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button15.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button15.ForeColor = System.Drawing.Color.White;
            this.button15.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button15.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button15.Location = new System.Drawing.Point(204, 5);
            this.button15.Margin = new Padding(4, 5, 4, 4);
            this.button15.Name = "button15";
            this.button15.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button15.Size = new System.Drawing.Size(42, 42);
            this.button15.TabIndex = 222;
            this.button15.Text = "V16";
            this.button15.UseVisualStyleBackColor = false;
            this.button15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button16
            // 
            this.button16.ActivateMouseHover = true;
            this.button16.AutoSize = true;
            this.button16.BackColor = System.Drawing.Color.Transparent;
            this.button16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button16.BackgroundImage")));
            this.button16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button16.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button16.FlatAppearance.BorderSize = 0;
            this.button16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button16.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button16.ForeColor = System.Drawing.Color.White;
            this.button16.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button16.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button16.Location = new System.Drawing.Point(254, 5);
            this.button16.Margin = new Padding(4, 5, 4, 4);
            this.button16.Name = "button16";
            this.button16.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button16.Size = new System.Drawing.Size(42, 42);
            this.button16.TabIndex = 223;
            this.button16.Text = "V15";
            this.button16.UseVisualStyleBackColor = false;
            this.button16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button17
            // 
            this.button17.ActivateMouseHover = true;
            this.button17.AutoSize = true;
            this.button17.BackColor = System.Drawing.Color.Transparent;
            this.button17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button17.BackgroundImage")));
            this.button17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button17.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button17.FlatAppearance.BorderSize = 0;
            this.button17.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button17.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button17.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button17.ForeColor = System.Drawing.Color.White;
            this.button17.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button17.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button17.Location = new System.Drawing.Point(304, 5);
            this.button17.Margin = new Padding(4, 5, 4, 4);
            this.button17.Name = "button17";
            this.button17.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button17.Size = new System.Drawing.Size(42, 42);
            this.button17.TabIndex = 224;
            this.button17.Text = "V14";
            this.button17.UseVisualStyleBackColor = false;
            this.button17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button17.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button18
            // 
            this.button18.ActivateMouseHover = true;
            this.button18.AutoSize = true;
            this.button18.BackColor = System.Drawing.Color.Transparent;
            this.button18.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button18.BackgroundImage")));
            this.button18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button18.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button18.FlatAppearance.BorderSize = 0;
            this.button18.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button18.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button18.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button18.ForeColor = System.Drawing.Color.White;
            this.button18.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button18.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button18.Location = new System.Drawing.Point(354, 5);
            this.button18.Margin = new Padding(4, 5, 4, 4);
            this.button18.Name = "button18";
            this.button18.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button18.Size = new System.Drawing.Size(42, 42);
            this.button18.TabIndex = 225;
            this.button18.Text = "V13";
            this.button18.UseVisualStyleBackColor = false;
            this.button18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button18.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button19
            // 
            this.button19.ActivateMouseHover = true;
            this.button19.AutoSize = true;
            this.button19.BackColor = System.Drawing.Color.Transparent;
            this.button19.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button19.BackgroundImage")));
            this.button19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button19.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button19.FlatAppearance.BorderSize = 0;
            this.button19.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button19.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button19.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button19.ForeColor = System.Drawing.Color.White;
            this.button19.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button19.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button19.Location = new System.Drawing.Point(404, 5);
            this.button19.Margin = new Padding(4, 5, 4, 4);
            this.button19.Name = "button19";
            this.button19.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button19.Size = new System.Drawing.Size(42, 42);
            this.button19.TabIndex = 226;
            this.button19.Text = "V12";
            this.button19.UseVisualStyleBackColor = false;
            this.button19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button19.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button20
            // 
            this.button20.ActivateMouseHover = true;
            this.button20.AutoSize = true;
            this.button20.BackColor = System.Drawing.Color.Transparent;
            this.button20.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button20.BackgroundImage")));
            this.button20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button20.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button20.FlatAppearance.BorderSize = 0;
            this.button20.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button20.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button20.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button20.ForeColor = System.Drawing.Color.White;
            this.button20.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button20.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button20.Location = new System.Drawing.Point(454, 5);
            this.button20.Margin = new Padding(4, 5, 4, 4);
            this.button20.Name = "button20";
            this.button20.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button20.Size = new System.Drawing.Size(43, 42);
            this.button20.TabIndex = 227;
            this.button20.Text = "V11";
            this.button20.UseVisualStyleBackColor = false;
            this.button20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button20.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button27
            // 
            this.button27.ActivateMouseHover = true;
            this.button27.AutoSize = true;
            this.button27.BackColor = System.Drawing.Color.Transparent;
            this.button27.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button27.BackgroundImage")));
            this.button27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button27.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button27.FlatAppearance.BorderSize = 0;
            this.button27.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button27.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button27.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button27.ForeColor = System.Drawing.Color.White;
            this.button27.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button27.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button27.Location = new System.Drawing.Point(505, 5);
            this.button27.Margin = new Padding(4, 5, 4, 4);
            this.button27.Name = "button27";
            this.button27.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button27.Size = new System.Drawing.Size(43, 42);
            this.button27.TabIndex = 234;
            this.button27.Text = "V10";
            this.button27.UseVisualStyleBackColor = false;
            this.button27.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button27.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button26
            // 
            this.button26.ActivateMouseHover = true;
            this.button26.AutoSize = true;
            this.button26.BackColor = System.Drawing.Color.Transparent;
            this.button26.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button26.BackgroundImage")));
            this.button26.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button26.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button26.FlatAppearance.BorderSize = 0;
            this.button26.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button26.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button26.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button26.ForeColor = System.Drawing.Color.White;
            this.button26.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button26.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button26.Location = new System.Drawing.Point(556, 5);
            this.button26.Margin = new Padding(4, 5, 4, 4);
            this.button26.Name = "button26";
            this.button26.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button26.Size = new System.Drawing.Size(43, 42);
            this.button26.TabIndex = 233;
            this.button26.Text = "V9";
            this.button26.UseVisualStyleBackColor = false;
            this.button26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button26.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button28
            // 
            this.button28.ActivateMouseHover = true;
            this.button28.AutoSize = true;
            this.button28.BackColor = System.Drawing.Color.Transparent;
            this.button28.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button28.BackgroundImage")));
            this.button28.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button28.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button28.FlatAppearance.BorderSize = 0;
            this.button28.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button28.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button28.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button28.ForeColor = System.Drawing.Color.White;
            this.button28.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button28.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button28.Location = new System.Drawing.Point(607, 5);
            this.button28.Margin = new Padding(4, 5, 4, 4);
            this.button28.Name = "button28";
            this.button28.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button28.Size = new System.Drawing.Size(43, 42);
            this.button28.TabIndex = 235;
            this.button28.Text = "V8";
            this.button28.UseVisualStyleBackColor = false;
            this.button28.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button28.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button30
            // 
            this.button30.ActivateMouseHover = true;
            this.button30.AutoSize = true;
            this.button30.BackColor = System.Drawing.Color.Transparent;
            this.button30.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button30.BackgroundImage")));
            this.button30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button30.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button30.FlatAppearance.BorderSize = 0;
            this.button30.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button30.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button30.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button30.ForeColor = System.Drawing.Color.White;
            this.button30.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button30.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button30.Location = new System.Drawing.Point(658, 5);
            this.button30.Margin = new Padding(4, 5, 4, 4);
            this.button30.Name = "button30";
            this.button30.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button30.Size = new System.Drawing.Size(43, 42);
            this.button30.TabIndex = 237;
            this.button30.Text = "V7";
            this.button30.UseVisualStyleBackColor = false;
            this.button30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button30.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button29
            // 
            this.button29.ActivateMouseHover = true;
            this.button29.AutoSize = true;
            this.button29.BackColor = System.Drawing.Color.Transparent;
            this.button29.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button29.BackgroundImage")));
            this.button29.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button29.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button29.FlatAppearance.BorderSize = 0;
            this.button29.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button29.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button29.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button29.ForeColor = System.Drawing.Color.White;
            this.button29.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button29.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button29.Location = new System.Drawing.Point(709, 5);
            this.button29.Margin = new Padding(4, 5, 4, 4);
            this.button29.Name = "button29";
            this.button29.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button29.Size = new System.Drawing.Size(43, 42);
            this.button29.TabIndex = 236;
            this.button29.Text = "V6";
            this.button29.UseVisualStyleBackColor = false;
            this.button29.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button29.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button22
            // 
            this.button22.ActivateMouseHover = true;
            this.button22.AutoSize = true;
            this.button22.BackColor = System.Drawing.Color.Transparent;
            this.button22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button22.BackgroundImage")));
            this.button22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button22.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button22.FlatAppearance.BorderSize = 0;
            this.button22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button22.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button22.ForeColor = System.Drawing.Color.White;
            this.button22.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button22.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button22.Location = new System.Drawing.Point(760, 5);
            this.button22.Margin = new Padding(4, 5, 4, 4);
            this.button22.Name = "button22";
            this.button22.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button22.Size = new System.Drawing.Size(43, 42);
            this.button22.TabIndex = 229;
            this.button22.Text = "V5";
            this.button22.UseVisualStyleBackColor = false;
            this.button22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button22.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button21
            // 
            this.button21.ActivateMouseHover = true;
            this.button21.AutoSize = true;
            this.button21.BackColor = System.Drawing.Color.Transparent;
            this.button21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button21.BackgroundImage")));
            this.button21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button21.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button21.FlatAppearance.BorderSize = 0;
            this.button21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button21.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button21.ForeColor = System.Drawing.Color.White;
            this.button21.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button21.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button21.Location = new System.Drawing.Point(811, 5);
            this.button21.Margin = new Padding(4, 5, 4, 4);
            this.button21.Name = "button21";
            this.button21.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button21.Size = new System.Drawing.Size(43, 42);
            this.button21.TabIndex = 228;
            this.button21.Text = "V4";
            this.button21.UseVisualStyleBackColor = false;
            this.button21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button21.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button23
            // 
            this.button23.ActivateMouseHover = true;
            this.button23.AutoSize = true;
            this.button23.BackColor = System.Drawing.Color.Transparent;
            this.button23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button23.BackgroundImage")));
            this.button23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button23.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button23.FlatAppearance.BorderSize = 0;
            this.button23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button23.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button23.ForeColor = System.Drawing.Color.White;
            this.button23.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button23.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button23.Location = new System.Drawing.Point(862, 5);
            this.button23.Margin = new Padding(4, 5, 4, 4);
            this.button23.Name = "button23";
            this.button23.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button23.Size = new System.Drawing.Size(43, 42);
            this.button23.TabIndex = 230;
            this.button23.Text = "V3";
            this.button23.UseVisualStyleBackColor = false;
            this.button23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button23.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button25
            // 
            this.button25.ActivateMouseHover = true;
            this.button25.AutoSize = true;
            this.button25.BackColor = System.Drawing.Color.Transparent;
            this.button25.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button25.BackgroundImage")));
            this.button25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button25.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button25.FlatAppearance.BorderSize = 0;
            this.button25.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button25.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button25.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button25.ForeColor = System.Drawing.Color.White;
            this.button25.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button25.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button25.Location = new System.Drawing.Point(913, 5);
            this.button25.Margin = new Padding(4, 5, 4, 4);
            this.button25.Name = "button25";
            this.button25.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button25.Size = new System.Drawing.Size(43, 42);
            this.button25.TabIndex = 232;
            this.button25.Text = "V2";
            this.button25.UseVisualStyleBackColor = false;
            this.button25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button25.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button24
            // 
            this.button24.ActivateMouseHover = true;
            this.button24.AutoSize = true;
            this.button24.BackColor = System.Drawing.Color.Transparent;
            this.button24.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button24.BackgroundImage")));
            this.button24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button24.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button24.FlatAppearance.BorderSize = 0;
            this.button24.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button24.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button24.Font = new System.Drawing.Font("Space Bd BT", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button24.ForeColor = System.Drawing.Color.White;
            this.button24.FuenteTextoAux = new System.Drawing.Font("Space Bd BT", 10F, System.Drawing.FontStyle.Bold);
            this.button24.Grupo = KeyButton.GRUPO.VENDEDOR;
            this.button24.Location = new System.Drawing.Point(965, 5);
            this.button24.Margin = new Padding(5, 5, 5, 4);
            this.button24.Name = "button24";
            this.button24.Pulsacion = KeyButton.PULSACION.CORTA;
            this.button24.Size = new System.Drawing.Size(45, 42);
            this.button24.TabIndex = 231;
            this.button24.Text = "V1";
            this.button24.UseVisualStyleBackColor = false;
            this.button24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button24.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // timerPulsacionLarga
            // 
            this.timerPulsacionLarga.Interval = 1;
            this.timerPulsacionLarga.Tick += new System.EventHandler(this.timerPulsacionLarga_Tick);
            // 
            // Keyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "Keyboard";
            this.Size = new System.Drawing.Size(1015, 492);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.pnlBotonesMacro.ResumeLayout(false);
            this.pnlBotonesMacro.PerformLayout();
            this.pnlBotonesVendedor.ResumeLayout(false);
            this.pnlBotonesVendedor.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
