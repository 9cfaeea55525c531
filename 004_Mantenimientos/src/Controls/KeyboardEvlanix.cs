/*
 * Shows the scale's keypad as a grid of KeyButton controls and turns presses on them into
 * KeySelect events, telling a short press from a long one while the key is held. A mouse-down
 * starts a timer and hooks the key's Paint event. Each timer tick repaints the key, and each paint
 * moves a small ellipse one step around the key's border, adding the ellipses to a ring path. The
 * fields botonPresionado, recPulsacionLarga, gp, terminado and flash carry one press across ticks,
 * and PararPulsacionLarga clears them and unhooks Paint before the next press. KeySelect is raised
 * either on mouse-up or after the finished ring has been shown for ten paints.
 */
#pragma warning disable 1591

namespace Mantenimientos.Controls
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Descripción breve de KeyboardEvlanix.   
    /// </summary>
    /// <example> 
    /// KeyboardEvlanix kb = new KeyboardEvlanix();
    /// KeyButton[] botones = kb.Botones;
    /// </example>
    public partial class KeyboardEvlanix : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Key held down right now. It is set on mouse-down and cleared to null by
        /// PararPulsacionLarga, so only one key is tracked at a time.
        /// </summary>
        private KeyButton botonPresionado;
        /// <summary>
        /// Bounds of the ellipse for the current step. Rectangle.Empty marks that no ring has been
        /// started yet for this press.
        /// </summary>
        private Rectangle recPulsacionLarga = Rectangle.Empty;
        /// <summary>
        /// Path holding every ellipse added so far, so drawing it shows the ring built up to now.
        /// It is replaced when the long-press lap begins, so the second lap starts from an empty
        /// ring.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath gp;
        /// <summary>
        /// True once the ring is complete. The paint handler then stops growing the ring and counts
        /// flash paints instead.
        /// </summary>
        private bool terminado;
        /// <summary>
        /// Counts paints after the ring is complete; at 10 the press is reported.
        /// </summary>
        private int flash;

        public KeyboardEvlanix()
        {
            // Llamada necesaria para el Diseñador de Windows.Forms
            InitializeComponent();
        }

        #region Componentes de Windows Forms
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel PanelTeclado;
        private System.Windows.Forms.Timer timerPulsacionLarga;
        private KeyButton btn2;
        private KeyButton btnBORRAR;
        private KeyButton btnN0;
        private KeyButton btnTOTALES;
        private KeyButton btnMENU;
        private KeyButton btnTARA;
        private KeyButton btnIMPRIMIR;
        private KeyButton btnSHIFT;
        private KeyButton btnV1;
        private KeyButton btnV2;
        private KeyButton btnV3;
        private KeyButton btnV4;
        private KeyButton btnV5;
        private KeyButton btnV6;
        private KeyButton btnV7;
        private KeyButton btnV8;
        private KeyButton btnV9;
        private KeyButton btnV10;
        private KeyButton btnMENOS;
        private KeyButton btnN3;
        private KeyButton btnN2;
        private KeyButton btnN1;
        private KeyButton btnVALIDADE;
        private KeyButton btnDERECHA;
        private KeyButton btnIZQUIERDA;
        private KeyButton btnABAJO;
        private KeyButton btnARRIBA;
        private KeyButton btn48;
        private KeyButton btn47;
        private KeyButton btn45;
        private KeyButton btn44;
        private KeyButton btn43;
        private KeyButton btn42;
        private KeyButton btn41;
        private KeyButton btn40;
        private KeyButton btn39;
        private KeyButton btnMAS;
        private KeyButton btnN6;
        private KeyButton btnN5;
        private KeyButton btnN4;
        private KeyButton btn33;
        private KeyButton btn32;
        private KeyButton btn31;
        private KeyButton btn30;
        private KeyButton btn29;
        private KeyButton btn28;
        private KeyButton btn27;
        private KeyButton btn26;
        private KeyButton btn25;
        private KeyButton btn24;
        private KeyButton btn23;
        private KeyButton btn22;
        private KeyButton btn21;
        private KeyButton btn20;
        private KeyButton btnPOR;
        private KeyButton btnN9;
        private KeyButton btnN8;
        private KeyButton btnN7;
        private KeyButton btn14;
        private KeyButton btn13;
        private KeyButton btn12;
        private KeyButton btn11;
        private KeyButton btn10;
        private KeyButton btn9;
        private KeyButton btn8;
        private KeyButton btn7;
        private KeyButton btn6;
        private KeyButton btn5;
        private KeyButton btn4;
        private KeyButton btn3;
        private KeyButton btn1;
        private KeyButton btn0;
        private KeyButton btnENTRADA;
        private KeyButton btn19;
        private KeyButton btn17;
        private KeyButton btn15;
        private KeyButton btn18;
        private KeyButton btn16;
        private KeyButton btn38;
        private KeyButton btn36;
        private KeyButton btn34;
        private KeyButton btn37;
        private KeyButton btn35;
        private KeyButton btn46;
        private KeyButton btn58;
        private KeyButton btn56;
        private KeyButton btn54;
        private KeyButton btn57;
        private KeyButton btn55;
        private KeyButton btn53;
        private KeyButton btn52;
        private KeyButton btn51;
        private KeyButton btn50;
        private KeyButton btn49;
        private KeyButton btn68;
        private KeyButton btn66;
        private KeyButton btn64;
        private KeyButton btn67;
        private KeyButton btn65;
        private KeyButton btn63;
        private KeyButton btn62;
        private KeyButton btn61;
        private KeyButton btn60;
        private KeyButton btn59;
        private KeyButton btn78;
        private KeyButton btn76;
        private KeyButton btn74;
        private KeyButton btn77;
        private KeyButton btn75;
        private KeyButton btn73;
        private KeyButton btn72;
        private KeyButton btn71;
        private KeyButton btn70;
        private KeyButton btn69;
        private KeyButton btn98;
        private KeyButton btn96;
        private KeyButton btn94;
        private KeyButton btn97;
        private KeyButton btn95;
        private KeyButton btn93;
        private KeyButton btn92;
        private KeyButton btn91;
        private KeyButton btn90;
        private KeyButton btn89;
        private KeyButton btn88;
        private KeyButton btn86;
        private KeyButton btn84;
        private KeyButton btn87;
        private KeyButton btn85;
        private KeyButton btn83;
        private KeyButton btn82;
        private KeyButton btn81;
        private KeyButton btn80;
        private KeyButton btn79;
        private KeyButton btn99;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose(), not from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Evento que se produce cueando se toca un boton del teclado
        /// </summary>
        public event KeySelectEventHandler KeySelect;

        /// <summary>
        /// Propiedad que devuelve los botones del teclado
        /// </summary>
        public KeyButton[] Botones
        {
            // Builds a new array on every get and reads two levels of layout: controls placed
            // directly in a top-level TableLayoutPanel, and controls inside TableLayoutPanels
            // nested in it. Keys deeper than that, or outside any TableLayoutPanel, are not
            // listed. The order follows the Controls collections.
            get
            {
                ArrayList aux = new ArrayList();
                foreach (Control control in Controls)
                {
                    if (control is TableLayoutPanel)
                    {
                        foreach (Control Grupo in control.Controls)
                        {
                            if (Grupo != null)
                            {
                                if (Grupo is TableLayoutPanel)
                                {
                                    foreach (KeyButton kb in Grupo.Controls)
                                    {
                                        if (kb != null) // KeyButton
                                        {
                                            aux.Add(kb);
                                        }
                                    }
                                }
                                else
                                {
                                    aux.Add(Grupo);
                                }
                            }
                        }
                    }
                }
                // When no keys are found, the result is a zero-length array rather than null.
                KeyButton[] teclas = new KeyButton[aux.Count];
                if (aux.Count > 0)
                {
                    aux.CopyTo(teclas, 0);
                }
                return teclas;
            }
        }

        /// <summary>
        /// Starts a press. The timer drives the animation by repainting the key, and hooking Paint
        /// here makes botonPresionado_Paint draw on this key only while it is held.
        /// PararPulsacionLarga removes the handler again, so each press adds it once.
        /// </summary>
        private void boton_MouseDown(object sender, MouseEventArgs e)
        {
            timerPulsacionLarga.Start();
            botonPresionado = sender as KeyButton;
            botonPresionado.Paint += new PaintEventHandler(botonPresionado_Paint);
        }

        private void boton_MouseUp(object sender, MouseEventArgs e)
        {
            // Stopping first unhooks Paint and resets the ring, so a later paint of the finished
            // ring cannot raise KeySelect after this point.
            PararPulsacionLarga();
            // Because && binds tighter than ||, the test reads CORTA or (LARGA and PermisoDelay).
            // A release during the first lap (CORTA) or the second lap (LARGA) reports the press.
            // DELAY, set when the cursor left the key or after a completed second lap, reports
            // nothing.
            if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.CORTA || ((KeyButton)sender).Pulsacion == KeyButton.PULSACION.LARGA && ((KeyButton)sender).PermisoDelay)
            {
                if (KeySelect != null)
                {
                    KeySelect?.Invoke(sender, new EventArgs());
                }
            }
            ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.CORTA;
        }

        /// <summary>
        /// Invalidating the held key makes its Paint handler run once per tick. The ring therefore
        /// moves one step per timer interval, and the flash phase lasts ten intervals.
        /// </summary>
        private void timerPulsacionLarga_Tick(object sender, EventArgs e)
        {
            // forzar que se produzca el evento Paint del boton presionado
            botonPresionado.Invalidate();
        }

        /// <summary>
        /// Runs on every repaint of the held key and performs one animation step: it checks that
        /// the cursor is still over the key, advances or restarts the ring, or counts toward
        /// reporting the press.
        /// </summary>
        private void botonPresionado_Paint(object sender, PaintEventArgs e)
        {
            // Rectangle.Contains excludes the right and bottom edges, so the key is tested as
            // 0..Width-1 by 0..Height-1. Moving the cursor off the key ends the animation and
            // marks the press DELAY, so the later mouse-up raises no KeySelect.
            if (!(new Rectangle(0, 0, ((Control)sender).Width, ((Control)sender).Height)).Contains(((Control)sender).PointToClient(Control.MousePosition)))
            {
                PararPulsacionLarga();
                ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.DELAY;
                ((KeyButton)sender).Grupo = ((KeyButton)sender).Grupo;
            }
            else
            {
                // The first paint of a press only places a 4x4 ellipse at (1,1) and draws nothing;
                // drawing starts on the next tick.
                if (recPulsacionLarga == Rectangle.Empty)
                {
                    // Inicializar el primer anillo
                    recPulsacionLarga = new Rectangle(1, 1, 4, 4);
                    gp?.Dispose();
                    gp = new GraphicsPath();
                    gp.AddEllipse(recPulsacionLarga);
                }
                else
                {
                    // Walks the ellipse clockwise in 2-pixel steps: right along the top, down the
                    // right side, left along the bottom, then up the left side. On a 50x30 key, X
                    // runs 1,3,...,45 until Right 49 reaches Width-2=48, and Y runs 1,...,25 until
                    // Bottom 29 reaches 28. X then returns to 1, and Y falls to 3. There no branch
                    // matches, so the lap ends one step short of its start.
                    if (!terminado)
                    {
                        // Formar los anillos
                        // Bucle de pulsacion larga: derecha -> abajo -> izquierda -> arriba
                        if (recPulsacionLarga.Right < ((KeyButton)sender).Width - 2 && recPulsacionLarga.Top == 1) // Primero estamos a la izquierda del boton (hacia la derecha)
                        {
                            // Incrementar distancia x
                            recPulsacionLarga.X += 2;
                        }
                        else if (recPulsacionLarga.Bottom < ((KeyButton)sender).Height - 2 && recPulsacionLarga.Left > 2) // Esquina derecha del boton (hacia abajo)
                        {
                            // Incrementar distancia y
                            recPulsacionLarga.Y += 2;
                        }
                        else if (recPulsacionLarga.Left > 2 && recPulsacionLarga.Top > 2) // esquina inferior derecha del boton (hacia la izquierda)
                        {
                            // disminuir distancia x
                            recPulsacionLarga.X -= 2;
                        }
                        else if (recPulsacionLarga.Top > 3 && recPulsacionLarga.Left <= 2) // esquina inferior izquierda del boton (hacia arriba)
                        {
                            // disminuir distancia y
                            recPulsacionLarga.Y -= 2;
                        }
                        else
                        {
                            // At the end of a lap, a CORTA press on a key with PermisoDelay
                            // becomes LARGA and starts a second, purple lap. Y goes back from 3 to
                            // 1 so the top-edge branch matches again, and gp is emptied. Without
                            // PermisoDelay the ring is finished as it stands, and the end of the
                            // second lap sets DELAY.
                            if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.CORTA)
                            {
                                if (((KeyButton)sender).PermisoDelay)                           // Solo si permite pulsacion larga y caso lo contrario btn no seleccionado
                                {
                                    ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.LARGA;  // Caso contrario pulsacion delay o no seleccionado
                                    recPulsacionLarga.Y -= 2;
                                    gp?.Dispose();
                                    gp = new GraphicsPath();
                                }
                                else
                                {
                                    terminado = true;
                                }
                            }
                            else
                            {
                                ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.DELAY;
                                terminado = true;
                            }
                        }
                        // The ellipse is added even on the step that ends a lap, so the closing
                        // step is drawn before the flash phase takes over.
                        gp.AddEllipse(recPulsacionLarga);
                        Brush brush = Brushes.Red;
                        // Red marks the short-press lap and purple the long-press lap.
                        if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.LARGA)
                        {
                            brush = Brushes.Purple;
                        }
                        using (Pen pen = new Pen(brush, 3)) e.Graphics.DrawPath(pen, gp);
                    }
                    else
                    {
                        // flash del anillo en el color del mouse up de la pulsacion larga
                        if (flash == 10)
                        {
                            // After ten flash paints the press is reported while the key is still
                            // held. A CORTA key, which has no PermisoDelay, is reported as LARGA,
                            // and a key that finished its second lap keeps DELAY. The following
                            // mouse-up then finds LARGA without PermisoDelay, or DELAY, and raises
                            // nothing further.
                            if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.LARGA)
                            {
                                ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.DELAY;
                            }
                            else if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.CORTA)
                            {
                                ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.LARGA;
                            }
                            // Stopping before the event unhooks Paint and clears the shared state,
                            // so a KeySelect listener sees the key with no animation running.
                            PararPulsacionLarga();
                            if (KeySelect != null)
                            {
                                KeySelect?.Invoke(sender, new EventArgs());
                            }
                        }

                        // Green shows a press that finished its long-press lap (DELAY), and purple
                        // shows a held key that has no long press.
                        if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.DELAY)
                        {
                            using (Pen pen = new Pen(Brushes.Green, 3)) e.Graphics.DrawPath(pen, gp);
                        }
                        else
                        {
                            using (Pen pen = new Pen(Brushes.Purple, 3)) e.Graphics.DrawPath(pen, gp);
                        }
                        // This still runs after the stop at 10, leaving flash at 1; the
                        // PararPulsacionLarga call in boton_MouseUp sets it back to 0 before the
                        // next press.
                        flash++;
                    }
                }
            }
        }

        /// <summary>
        /// Ends the animation for the current press and returns every shared field to its start
        /// state. It can run several times in one press (cursor leaving the key, end of the flash,
        /// mouse-up); once botonPresionado is null, later calls only reset the fields and stop the
        /// timer.
        /// </summary>
        private void PararPulsacionLarga()
        {
            terminado = false;
            timerPulsacionLarga.Stop();
            recPulsacionLarga = Rectangle.Empty;
            flash = 0;
            if (botonPresionado != null)
            {
                // Removing the handler stops the ring from being drawn, and the Invalidate that
                // follows repaints the key without it, which erases the ring.
                botonPresionado.Paint -= new PaintEventHandler(botonPresionado_Paint);
                botonPresionado.Invalidate();
                botonPresionado = null;
            }
        }
    }
}


#pragma warning restore 1591
