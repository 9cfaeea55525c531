/*
 * Adds a border thickness and an inverse-video flag to a rectangle and keeps them tied together: a
 * thickness of zero switches inverse on, switching inverse on saves the thickness and sets it to
 * zero, and switching it off restores the saved value. Thickness is stored multiplied by
 * Elemento.Factor and read back divided by it, so the property shows whole units while the pen
 * width uses the scaled value.
 */
using System;
using LN.Designs;
using LN.Fonts;

namespace LN.Elementos
{
    /// <summary>
    /// Representa un rectángulo en el ticket
    /// </summary>
    public class RectanguloConInverso : Rectangulo
    {
        #region Propiedades
        [System.ComponentModel.DisplayName("Grosor")]
        [System.ComponentModel.Description("InfoGrosor")]
        [System.ComponentModel.Category("Otros")]
        public override Int32 Grosor
        {
            // Reads back in whole units. Example: with a Factor of 2, storing 3 keeps 6 internally
            // and reads back 3.
            get { return grosor / Elemento.Factor; }
            set
            {
                // Values outside 0 to 99 are ignored.
                if ((value >= 0) && (value < 100) && (value * Elemento.Factor != grosor))
                {
                    grosor = value*Elemento.Factor;
                    if (grosor == 0)
                    {
                        // A thickness of zero means inverse video; inside Inverso the nested
                        // Grosor = 0 is ignored because the value no longer changes.
                        if (Inverso == false)
                        {
                            Inverso = true;
                        }
                    }
                    else
                    {
                        // Setting a nonzero thickness while inverse is on records it and clears
                        // the inverse flag.
                        if (Inverso == true)
                        {
                            if (grosor > 0)
                                grosorNoInverso = value;
                            else
                            {
                                grosorNoInverso = Elemento.Factor;
                            }
                            Inverso = false;
                        }
                    }
                    // The pen always follows the stored, scaled thickness.
                    lapizTrazo.Width = (float)grosor;
                }
            }
        }
        [System.ComponentModel.DisplayName("VideoInverso")]
        [System.ComponentModel.Description("InfoVideoInverso")]
        [System.ComponentModel.Category("Otros")]
        public virtual Boolean Inverso
        {
            get
            {
                return inverso;
            }
            set
            {
                // Nothing happens unless the flag really changes, which stops the Grosor and
                // Inverso setters from calling each other endlessly.
                if (inverso != value)
                {
                    inverso = value;
                    if (inverso)
                    {
                        //Guardar el grosor no inverso
                        if (Grosor > 0)
                            grosorNoInverso = Grosor;
                        else
                        {
                            grosorNoInverso = Elemento.Factor;
                        }

                        Grosor = 0;
                    }
                    else
                    {
                        Grosor = grosorNoInverso;
                    }
                }
            }
        }
        #endregion
        #region Atributos
        /// <summary>
        /// The base's grosorLinea, which Pintar draws with and Scale scales.
        /// </summary>
        protected Int32 grosor { get { return grosorLinea; } set { grosorLinea = value; } }
        protected Boolean inverso;
        /// <summary>
        /// The thickness to restore when inverse video is switched off.
        /// </summary>
        protected Int32 grosorNoInverso = 1;
        protected Int32 numeroCampo;
        #endregion
        #region Constructor
        public RectanguloConInverso(Int32 idElemento)
            : base(idElemento)
        {
            // A new rectangle is 100 by 50 units with a one-unit border, all scaled by
            // Elemento.Factor.
            width = 100 * Elemento.Factor;
            height = 50 * Elemento.Factor;
            grosor = Elemento.Factor;
        }

        public RectanguloConInverso(Int32 idElemento_, Int32 x_, Int32 y_)
            : base(idElemento_, x_, y_)
        {
            width = 100 * Elemento.Factor;
            height = 50 * Elemento.Factor;
            grosor = Elemento.Factor;
        }
        #endregion
    }
}
