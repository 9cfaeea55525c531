/*
 * Drop-down converter for display types whose choices depend on the scale model in the static
 * ModeloBalanza and on two global flags. CargarValores rebuilds the parallel arrays idValores and
 * nombreValores, which hold TDisplay numbers and their labels. It runs on construction, before
 * every list request and before each name-to-id lookup, so a change to ModeloBalanza takes effect
 * on the next call. DevolverObjetoNombre turns a label into its TDisplay number, and
 * DevolverStringNombre goes back.
 */
using System;
using System.ComponentModel;
using GarbeLor;
using static Mantenimientos.Saco;

namespace Mantenimientos.PropertiesFiles.Types
{
    class ModeloDisplay : StringConverter
    {
        /// <summary>
        /// Parallel arrays rebuilt by CargarValores: nombreValores[i] is the label for
        /// idValores[i].
        /// </summary>
        public string[] nombreValores;
        public int[] idValores;

        /// <summary>
        /// Static, so one model value drives every instance. It starts at 20 and must be set before
        /// the grid asks for the list.
        /// </summary>
        private static int modeloBalanza = 20;
        public static int ModeloBalanza
        {
            get { return ModeloDisplay.modeloBalanza; }
            set { ModeloDisplay.modeloBalanza = value; }
        }

        public ModeloDisplay()
        {
            CargarValores();
        }

        public void CargarValores()
        {
            // Model checks come first. The global flags only choose the list when the model is
            // neither L_8xx nor D_9xx.
            if (ModeloBalanza == Convert.ToInt16(ModeloBalanzaTradicional.L_8xx))
            {
                idValores = new int[2];
                nombreValores = new string[2];

				idValores[0] = Convert.ToInt16(TDisplay.Alfanumerico);
        		nombreValores[0] = AccesoMensajes.ObtenerTraduccion("alfanumerico");
            	idValores[1] = Convert.ToInt16(TDisplay.Grafico);
            	nombreValores[1] = AccesoMensajes.ObtenerTraduccion("grafico");
            }
            else if (ModeloBalanza == Convert.ToInt16(ModeloBalanzaTradicional.D_9xx))
            {
                // D_9xx offers only the three TFT sizes.
                idValores = new int[3];
                nombreValores = new string[3];

				idValores[0] = Convert.ToInt16(TDisplay.TFT7);
				nombreValores[0] = AccesoMensajes.ObtenerTraduccion("tft7");
            	idValores[1] = Convert.ToInt16(TDisplay.TFT12);
            	nombreValores[1] = AccesoMensajes.ObtenerTraduccion("tft12");
            	idValores[2] = Convert.ToInt16(TDisplay.TFT15);
            	nombreValores[2] = AccesoMensajes.ObtenerTraduccion("tft15");
			}
            else if (GarbeLor.Globales.EsEvlanix)
            {
                // Same two TDisplay values as the L_8xx list, but with fixed labels that are not
                // translated.
                idValores = new int[2];
                nombreValores = new string[2];

				idValores[0] = Convert.ToInt16(TDisplay.Alfanumerico);
                nombreValores[0] = "Órion 1";
            	idValores[1] = Convert.ToInt16(TDisplay.Grafico);
            	nombreValores[1] = "Órion 2 e 5";
            }
            else if (GarbeLor.Globales.EsValrorex)
            {
                // A single choice: the graphic display.
                idValores = new int[1];
                nombreValores = new string[1];                
            	idValores[0] = Convert.ToInt16(TDisplay.Grafico);
            	nombreValores[0] = AccesoMensajes.ObtenerTraduccion("grafico");
			}
			else
            {
                // Default list for every other case: alphanumeric, graphic and TFT7.
                idValores = new int[3];
                nombreValores = new string[3];
                
				idValores[0] = Convert.ToInt16(TDisplay.Alfanumerico);
                nombreValores[0] = AccesoMensajes.ObtenerTraduccion("alfanumerico");
                idValores[1] = Convert.ToInt16(TDisplay.Grafico);
                nombreValores[1] = AccesoMensajes.ObtenerTraduccion("grafico");
                idValores[2] = Convert.ToInt16(TDisplay.TFT7);
                nombreValores[2] = AccesoMensajes.ObtenerTraduccion("tft7");
            }
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Reloading here keeps the offered list in step with the current ModeloBalanza.
            CargarValores();
            return new StandardValuesCollection(nombreValores);
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        public object DevolverObjetoNombre(string nombre)
        {
            // Reloads first, so a label is only found if it belongs to the current model's list;
            // otherwise null is returned. A found int is returned boxed as object.
            CargarValores();
            object id = null;
            for (int i = 0; i < nombreValores.Length; i++)
            {
                if (nombre == nombreValores[i])
                {
                    id = idValores[i];
                    break;
                }
            }
            return id;
        }
        /// <summary>
        /// Does not reload, so it searches the arrays from the last CargarValores on this instance.
        /// An id not in that list yields an empty string.
        /// </summary>
        public string DevolverStringNombre(int id)
        {
            string nombre = string.Empty;
            for (int i = 0; i < idValores.Length; i++)
            {
                if (id == idValores[i])
                {
                    nombre = nombreValores[i];
                    break;
                }
            }

            return nombre;
        }
    }
}
