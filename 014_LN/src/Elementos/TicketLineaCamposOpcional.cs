/*
 * Extends the receipt line with a mode chosen from MODO_OPCIONAL, which is mapped onto the
 * ordinary mode, and hides the ordinary Modo from the property grid. The mapped value goes through
 * the parent's Modo setter, so every field gets it too. NORMAL and SIN_SOMBRAS map to the same
 * ordinary mode and differ only in Pintar, which sets the shading flag on all fonts just before
 * the parent draws the line.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using		 BD;
using LN.Fonts;

namespace LN.Elementos
{
    /// <summary>
    /// Campos de entrada de texto del ticket
    /// </summary>
    /// 
    //UP -> son los campos que aparecen en las lineas, constituidos por otros campos
    //UP -> no incluye: 
    //UP -> la posición, es lo unico tipico de los campos SOLO, que la linea no tiene, la encargada de la posición es la clase contenedora
    //UP -> no incluye: ancho, es particular de las lineas campos, en los campos SOLO, esto se calcula, pero en las líneas campos no
    public class TicketLineaCamposOpcional : TicketLineaCampos
    {
        #region Propiedades
        [System.ComponentModel.DisplayName("Modo")]
        [System.ComponentModel.Description("InfoModo")]
        [System.ComponentModel.Category("Otros")]
        public MODO_OPCIONAL ModoOpcional
        {
            get
            {
                return modoOpcional;
            }
            // Each optional value maps to the matching ordinary mode; NORMAL and SIN_SOMBRAS both
            // become NORMAL.
            set
            {
                modoOpcional = value;
                if (modoOpcional == MODO_OPCIONAL.ENCUADRADO)
                {
                    base.Modo = MODO_OBLIGATORIO.ENCUADRADO;
                }
                else if (modoOpcional == MODO_OPCIONAL.INVERSO)
                {
                    base.Modo = MODO_OBLIGATORIO.INVERSO;
                }
                else if (modoOpcional == MODO_OPCIONAL.NO_IMPRIMIR || modoOpcional == MODO_OPCIONAL.NORMAL)
                {
                    base.Modo = MODO_OBLIGATORIO.NORMAL;
                }
                else if (modoOpcional == MODO_OPCIONAL.SOMBREADO_FUERTE)
                {
                    base.Modo = MODO_OBLIGATORIO.SOMBREADO_FUERTE;
                }
                else if (modoOpcional == MODO_OPCIONAL.SOMBREADO_SUAVE)
                {
                    base.Modo = MODO_OBLIGATORIO.SOMBREADO_SUAVE;
                }
                else if (modoOpcional == MODO_OPCIONAL.SUBRAYADO)
                {
                    base.Modo = MODO_OBLIGATORIO.SUBRAYADO;
                }

                // Every entry of listaCamposCambiar is cast to TicketLineaCamposOpcional, so only
                // lines of this type may be in it.
                foreach (TicketCampo eho in listaCamposCambiar)
                {
                    ((TicketLineaCamposOpcional)eho).ModoOpcional = value;
                }



            }

        }
        [System.ComponentModel.Browsable(false)]
        public override MODO_OBLIGATORIO Modo
        {
            // Kept for the code that still sets Modo, but hidden so the grid shows only
            // ModoOpcional.
            get
            {
                return base.Modo;
            }
            set
            {
                base.Modo = value;
            }
        }
        #endregion
        #region Atributos
        private MODO_OPCIONAL modoOpcional; 

        #endregion
        #region Constructor
        public TicketLineaCamposOpcional(string nombre_, List<string> textos, Int32 ancho_, bool seleccionable_) //UP -> textos debe ser los textos iniciales
            :base(nombre_, textos, ancho_, seleccionable_)
        {

            // A single-text line takes the measured width of its text instead of the width passed
            // in.
            if (textos.Count == 1)
            {
                width = fuente.MeasureString(textos[0]).Width;
            }
        }

        #endregion
        #region Pintar
        public override void Pintar(Graphics gr)
        {
            // The flag is set on every paint, on each field's font and on the line's font, so a
            // mode change is visible on the next redraw.
            if (modoOpcional == MODO_OPCIONAL.NO_IMPRIMIR)
            {
                foreach (Campo cam in lstCampos)
                {
                    cam.Fuente.Sombrear = true;
                }
                fuente.Sombrear = true;
            }
            else
            {
                foreach (Campo cam in lstCampos)
                {
                    cam.Fuente.Sombrear = false;
                }
                fuente.Sombrear = false;
            }
            base.Pintar(gr);

        }
        #endregion
    }
}
