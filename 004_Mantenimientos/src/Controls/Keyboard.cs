/*
 * Turns presses on the keys in the control's table layout panels into KeySelect events, and
 * animates a ring around a key while it is held. button_MouseDown starts timerPulsacionLarga and
 * hooks botonPresionado_Paint onto the pressed key. Each tick repaints that key, and each repaint
 * moves a small rectangle one step around the key's edge, adding an ellipse to the ring path. The
 * key's Pulsacion value is the shared state: the paint handler advances it as laps finish or the
 * pointer leaves, and button_MouseUp reads it to decide whether to raise KeySelect, then resets it
 * to CORTA. PararPulsacionLarga is the single teardown that stops the timer and clears every piece
 * of animation state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections;

namespace Mantenimientos.Controls
{
    public partial class Keyboard : UserControl
    {
        /// <summary>
        /// Signature for KeySelect; the sender passed is always the KeyButton that was pressed.
        /// </summary>
        public delegate void KeySelectEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised at most once per press: either on release (short press, or a LARGA press when the
        /// key allows it) or after a finished ring has flashed ten times. Handlers read the
        /// sender's Pulsacion to tell which action was chosen.
        /// </summary>
        public event KeySelectEventHandler KeySelect;

        #region Botones
        /// <summary>
        /// Collects keys two levels deep: direct children of each top-level TableLayoutPanel, plus
        /// every child of a TableLayoutPanel nested inside one. Controls outside any
        /// TableLayoutPanel are never included, and a new array is built on every read.
        /// </summary>
        public KeyButton[] Botones
        {
            get
            {
                ArrayList listaBotones = new ArrayList();

                foreach (Control c in Controls)
                {
                    if (c is TableLayoutPanel)
                    {
                        foreach (Control cHijo in c.Controls)
                        {
                            if (cHijo is TableLayoutPanel)
                            {
                                foreach (KeyButton k in cHijo.Controls)
                                {
                                    listaBotones.Add(k);
                                }
                            }
                            else
                            {
                                listaBotones.Add(cHijo);
                            }
                        }
                    }
                }

                // With no panels or no children, this yields a zero-length array rather than null.
                KeyButton[] botones = new KeyButton[listaBotones.Count];
                if (listaBotones.Count > 0)
                    listaBotones.CopyTo(botones, 0);

                return botones;
            }
        }
        #endregion

        /// <summary>
        /// Position of the small 4x4 square that travels around the pressed key's edge;
        /// Rectangle.Empty means the animation has not started for this press.
        /// </summary>
        Rectangle recPulsacionLarga = Rectangle.Empty;
        /// <summary>
        /// Trail of ellipses, one per step, that forms the ring drawn on the pressed key.
        /// </summary>
        GraphicsPath gp;
        /// <summary>
        /// Set once the ring's last lap is done; from then on repaints only flash the finished
        /// ring.
        /// </summary>
        bool terminado;
        /// <summary>
        /// Counts repaints after the ring finished; the tenth one commits the press.
        /// </summary>
        int flash;

        /// <summary>
        /// Key whose Paint event is currently hooked; null while no press is being animated.
        /// </summary>
        KeyButton botonPresionado;

        /// <summary>
        /// Designer-created members; the keys share the mouse handlers below, which find the key
        /// through sender.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel2;
        private KeyButton button209;
        private KeyButton button210;
        private KeyButton button211;
        private KeyButton button212;
        private KeyButton button213;
        private KeyButton button214;
        private KeyButton button215;
        private KeyButton button216;
        private KeyButton button217;
        private KeyButton button218;
        private KeyButton button219;
        private KeyButton button220;
        private KeyButton button221;
        private KeyButton button222;
        private KeyButton button223;
        private KeyButton button224;
        private KeyButton button225;
        private KeyButton button226;
        private KeyButton button227;
        private KeyButton button228;
        private KeyButton button229;
        private KeyButton button230;
        private KeyButton button231;
        private KeyButton button232;
        private KeyButton button233;
        private KeyButton button234;
        private KeyButton button235;
        private KeyButton button236;
        private KeyButton button237;
        private KeyButton button238;
        private KeyButton button239;
        private KeyButton button240;
        private KeyButton button241;
        private KeyButton button242;
        private KeyButton button243;
        private KeyButton button244;
        private KeyButton button245;
        private KeyButton button247;
        private KeyButton button248;
        private KeyButton button249;
        private KeyButton button250;
        private KeyButton button251;
        private KeyButton button252;
        private KeyButton button253;
        private KeyButton button254;
        private KeyButton button255;
        private KeyButton button256;
        private KeyButton button257;
        private KeyButton button258;
        private KeyButton button259;
        private KeyButton button260;
        private KeyButton button261;
        private KeyButton button262;
        private KeyButton button263;
        private KeyButton button264;
        private KeyButton button265;
        private KeyButton button266;
        private KeyButton button267;
        private KeyButton button268;
        private KeyButton button269;
        private KeyButton button270;
        private KeyButton button271;
        private KeyButton button272;
        private KeyButton button273;
        private KeyButton button274;
        private KeyButton button275;
        private KeyButton button276;
        private KeyButton button277;
        private KeyButton button278;
        private KeyButton button279;
        private KeyButton button280;
        private KeyButton button281;
        private KeyButton button282;
        private KeyButton button283;
        private KeyButton button284;
        private KeyButton button285;
        private KeyButton button286;
        private KeyButton button287;
        private KeyButton button288;
        private KeyButton button289;
        private KeyButton button290;
        private KeyButton button291;
        private KeyButton button292;
        private KeyButton button293;
        private KeyButton button294;
        private KeyButton button295;
        private KeyButton button296;
        private KeyButton button297;
        private KeyButton button298;
        private KeyButton button299;
        private KeyButton button300;
        private KeyButton button301;
        private KeyButton button302;
        private KeyButton button303;
        private KeyButton button304;
        private KeyButton button305;
        private KeyButton button306;
        private KeyButton button307;
        private KeyButton button308;
        private KeyButton button309;
        private KeyButton button310;
        private KeyButton button311;
        private KeyButton button312;
        private KeyButton button313;
        private KeyButton button314;
        private KeyButton button315;
        private KeyButton button316;
        private KeyButton button317;
        private KeyButton button318;
        private KeyButton button319;
        private KeyButton button320;
        private KeyButton button321;
        private KeyButton button322;
        private KeyButton button323;
        private KeyButton button324;
        private KeyButton button325;
        private KeyButton button326;
        private KeyButton button327;
        private KeyButton button328;
        private KeyButton button329;
        private KeyButton button330;
        private KeyButton button331;
        private KeyButton button332;
        private KeyButton button333;
        private KeyButton button334;
        private KeyButton button335;
        private KeyButton button336;
        private KeyButton button337;
        private KeyButton button338;
        private KeyButton button339;
        private KeyButton button340;
        private KeyButton button341;
        private KeyButton button342;
        private KeyButton button343;
        private KeyButton button344;
        private KeyButton button345;
        private KeyButton button346;
        private KeyButton button347;
        private KeyButton button348;
        private KeyButton button349;
        private KeyButton button350;
        private KeyButton button351;
        private KeyButton button352;
        private KeyButton button353;
        private KeyButton button354;
        private KeyButton button355;
        private KeyButton button356;
        private KeyButton button357;
        private KeyButton button358;
        private KeyButton button359;
        private KeyButton button360;
        private KeyButton button361;
        private KeyButton button362;
        private KeyButton button363;
        private KeyButton button364;
        private KeyButton button365;
        private KeyButton button366;
        private KeyButton button367;
        private KeyButton button368;
        private KeyButton button369;
        private KeyButton button370;
        private KeyButton button371;
        private KeyButton button372;
        private KeyButton button373;
        private KeyButton button374;
        private KeyButton button375;
        private KeyButton button376;
        private KeyButton button377;
        private KeyButton button378;
        private KeyButton button379;
        private KeyButton button380;
        private KeyButton button381;
        private KeyButton button382;
        private KeyButton button383;
        private KeyButton button384;
        private KeyButton button385;
        private KeyButton button386;
        private KeyButton button387;
        private KeyButton button388;
        private KeyButton button389;
        private KeyButton button390;
        private KeyButton button391;
        private KeyButton button392;
        private KeyButton button393;
        private KeyButton button394;
        private KeyButton button395;
        private KeyButton button396;
        private KeyButton button397;
        private KeyButton button398;
        private KeyButton button399;
        private KeyButton button400;
        private KeyButton button401;
        private KeyButton button402;
        private KeyButton button403;
        private KeyButton button404;
        private KeyButton button405;
        private KeyButton button406;
        private KeyButton button407;
        private KeyButton button408;
        private KeyButton button409;
        private KeyButton button410;
        private KeyButton button411;
        private KeyButton button412;
        private KeyButton button413;
        private KeyButton button414;
        private KeyButton button415;
        private KeyButton button416;
        private KeyButton button246;
        private KeyButton button25;
        private KeyButton button24;
        private KeyButton button23;
        private KeyButton button22;
        private KeyButton button21;
        private KeyButton button1;
        private KeyButton button2;
        private KeyButton button3;
        private KeyButton button4;
        private KeyButton button5;
        private KeyButton button6;
        private KeyButton button7;
        private KeyButton button8;
        private KeyButton button9;
        private KeyButton button10;
        private KeyButton button11;
        private KeyButton button12;
        private KeyButton button13;
        private KeyButton button14;
        private KeyButton button15;
        private KeyButton button16;
        private KeyButton button17;
        private KeyButton button18;
        private KeyButton button19;
        private KeyButton button20;
        private KeyButton button30;
        private KeyButton button29;
        private KeyButton button28;
        private KeyButton button27;
        private KeyButton button26;
        private Timer timerPulsacionLarga;
        private TableLayoutPanel pnlBotonesMacro;
        private TableLayoutPanel pnlBotonesVendedor;

        #region Constructores
        public Keyboard()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Resets all ring state for the next press. Unhooks the paint handler before invalidating,
        /// so the final repaint draws the key without the ring and the animation cannot restart on
        /// it.
        /// </summary>
        private void PararPulsacionLarga()
        {
            terminado = false;
            timerPulsacionLarga.Stop();
            recPulsacionLarga = Rectangle.Empty;
            flash = 0;
            if (botonPresionado != null)
            {
                botonPresionado.Paint -= botonPresionado_Paint;
                botonPresionado.Invalidate();
                botonPresionado = null;
            }
        }

        /// <summary>
        /// A press hooks the paint handler; the ring itself only appears once timer ticks start
        /// forcing repaints.
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            timerPulsacionLarga.Start();
            botonPresionado = sender as KeyButton;
            botonPresionado.Paint += botonPresionado_Paint;
        }

        /// <summary>
        /// Teardown comes first, so no further ring repaint can change Pulsacion after the release
        /// decision.
        /// </summary>
        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            PararPulsacionLarga();

            // DELAY, set when the pointer slid off or after a second full lap, never raises an
            // event here. A LARGA press raises one only if the key's PermisoDelay is true; without
            // it, the flash step has already raised the event.
            if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.CORTA ||
                (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.LARGA &&
                ((KeyButton)sender).PermisoDelay))
            {
                if (KeySelect != null)
                {
                    KeySelect(sender, new EventArgs());
                }
            }

            ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.CORTA;
        }

        /// <summary>
        /// Only forces a repaint; every animation step happens in botonPresionado_Paint.
        /// </summary>
        private void timerPulsacionLarga_Tick(object sender, EventArgs e)
        {
            botonPresionado.Invalidate();
        }

        /// <summary>
        /// Advances the ring one step per repaint. A first call only sets up the square, the next
        /// calls walk it clockwise around the edge, and once it is terminado the calls count ten
        /// flashes before raising KeySelect.
        /// </summary>
        private void botonPresionado_Paint(object sender, PaintEventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to the key's client
            // coordinates before testing the key bounds.
            Point pos = ((KeyButton)sender).PointToClient(MousePosition);
            Rectangle bounds = new Rectangle(0, 0, ((KeyButton)sender).Width, ((KeyButton)sender).Height);

            // Sliding off is noticed at the next repaint, not at the moment the pointer leaves the
            // key.
            if (!bounds.Contains(pos))
            {
                // Teardown happens before the state change, and DELAY makes the coming MouseUp
                // raise nothing, which cancels the press.
                PararPulsacionLarga();
                ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.DELAY;
                ((KeyButton)sender).Grupo = ((KeyButton)sender).Grupo; //Para que vuelva a aplicar el nuevo color
            }
            else if (recPulsacionLarga == Rectangle.Empty)
            {
                // Start square at the top-left corner; nothing is drawn on this repaint.
                recPulsacionLarga = new Rectangle(1, 1, 4, 4);
                if (gp != null) gp.Dispose();
                gp = new GraphicsPath();
                gp.AddEllipse(recPulsacionLarga);
            }
            else if (!terminado)
            {
                // Walk order is right along the top, down the right side, left along the bottom,
                // then up the left side. For a 20x20 key, X steps 1,3,...,15, then Y steps
                // 1,...,15, then X goes back to 1, and Y goes back to 3; at (1,3) no branch
                // matches, so the lap is over.
                if (recPulsacionLarga.Right < ((KeyButton)sender).Width - 2 && recPulsacionLarga.Top == 1)
                {
                    recPulsacionLarga.X += 2;
                }
                else if (recPulsacionLarga.Bottom < ((KeyButton)sender).Height - 2 && recPulsacionLarga.Left > 2)
                {
                    recPulsacionLarga.Y += 2;
                }
                else if (recPulsacionLarga.Left > 2 && recPulsacionLarga.Top > 2)
                {
                    recPulsacionLarga.X -= 2;
                }
                else if (recPulsacionLarga.Top > 3 && recPulsacionLarga.Left <= 2)
                {
                    recPulsacionLarga.Y -= 2;
                }
                else if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.CORTA)
                {
                    // A key with PermisoDelay goes into a second, purple lap as LARGA; otherwise
                    // one red lap ends the ring.
                    if (((KeyButton)sender).PermisoDelay == true)
                    {
                        ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.LARGA;
                        // Moves the square from Top 3 back to Top 1, so the first branch matches
                        // again and the second lap restarts along the top edge. The new path wipes
                        // the red ring.
                        recPulsacionLarga.Y -= 2;
                        if (gp != null) gp.Dispose();
                        gp = new GraphicsPath();
                    }
                    else
                    {
                        // Without PermisoDelay the single lap ends here, still as CORTA.
                        terminado = true;
                    }
                }
                else
                {
                    ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.DELAY;
                    // End of the second lap: the press becomes DELAY and only flashing remains.
                    terminado = true;
                }

                // The lap-ending step also adds an ellipse at the square's current spot, so every
                // repaint draws the full trail so far.
                gp.AddEllipse(recPulsacionLarga);
                Brush b = Brushes.Red;

                // Red marks the first lap (CORTA) and purple the second (LARGA).
                if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.LARGA)
                    b = Brushes.Purple;

                using (Pen p = new Pen(b, 3)) e.Graphics.DrawPath(p, gp);
            }
            else
            {
                // After ten flash repaints the press is committed without waiting for release.
                if (flash == 10)
                {
                    // A single-lap key moves from CORTA to LARGA, so the event carries the
                    // alternate action. A second-lap key is already DELAY and stays so, because
                    // the LARGA branch does not apply to it here.
                    if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.LARGA)
                        ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.DELAY;
                    else if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.CORTA)
                        ((KeyButton)sender).Pulsacion = KeyButton.PULSACION.LARGA;

                    // Teardown runs before the event, so handlers see the key with its ring
                    // cleared and the timer stopped.
                    PararPulsacionLarga();
                    if (KeySelect != null)
                    {
                        KeySelect(sender, new EventArgs());
                    }
                }

                // A finished ring shows green for DELAY and purple otherwise, redrawn on each
                // flash repaint.
                if (((KeyButton)sender).Pulsacion == KeyButton.PULSACION.DELAY)
                    using (Pen p = new Pen(Brushes.Green, 3)) e.Graphics.DrawPath(p, gp);
                else
                    using (Pen p = new Pen(Brushes.Purple, 3)) e.Graphics.DrawPath(p, gp);
                // Counts this flash repaint toward the ten that commit the press.
                flash++;
            }
        }

        /// <summary>
        /// Standard Windows Forms disposal: releases the designer components container, which
        /// includes timerPulsacionLarga, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
