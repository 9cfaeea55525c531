/*
 * Formats and queries an ordered list of Accion items. Both ToString overloads build one line per
 * action in list order: "- ", then the action's text, then " \n". They drop the final " \n", and
 * the second overload marks the current action with "->". Contains and Inicializar look only at
 * each item's Action code and run flags. They work on the same items the status panel later shows.
 */
using System;
using System.Collections.Generic;

namespace SchedulerComs
{
    /// <summary>
    /// Clase publica que nos permitira almacenar un listado de acciones.
    /// </summary>
    public class ListActions : List<Accion>
    {
        /// <summary>
        /// Metodo que sirve para mostrar el contenido de la coleccion de acciones.
        /// </summary>
        /// <returns>Devuelve un string con la información del contenido de la lista de acciones</returns>
        public override string ToString()
        {
            string columns = string.Empty;
            System.Collections.IEnumerator myEnumerator = this.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                columns = columns + "- " + ((Accion)myEnumerator.Current).ToString() + " \n";
            }
            // Every entry ends with " \n", so cutting two characters removes only the last line
            // break. An empty list gives an empty string and skips the cut.
            if (columns.Length > 2)
            {
                columns = columns.Remove(columns.Length - 2, 2);
            }
            return columns;
        }

        public string ToString(Accion accionActual)
        {
            string columns = string.Empty;
            System.Collections.IEnumerator myEnumerator = this.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                // Matching uses Action alone, so every entry that shares the current action's
                // Action value gets the arrow. A null current action marks none.
                if (accionActual != null && ((Accion)myEnumerator.Current).Action == accionActual.Action)
                {
                    columns +=  "->" +((Accion)myEnumerator.Current).ToString() + " \n";
                }
                else
                {
                    columns = columns + "- " + ((Accion)myEnumerator.Current).ToString() + " \n";
                }
            }
            if (columns.Length > 2)
            {
                columns = columns.Remove(columns.Length - 2, 2);
            }
            return columns;

        }
        
        /// <summary>
        /// Sobrecarga de contains que indica si existe en la ListActions la Acciones_programacion que se le pasa en el parametro accion.
        /// </summary>
        /// <param name="accion">Acciones_programacion a buscar.</param>
        /// <returns>True si existe. En caso contrario False.</returns>
        public bool Contains(Accion.ACCIONES accion)
        {
            bool contiene = false;
            System.Collections.IEnumerator myEnumerator = this.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                // Only Action is compared, and the first match ends the loop.
                if (((Accion)myEnumerator.Current).Action == accion)
                {
                    contiene = true;
                    break;
                }
            }
            return contiene;
        }

        /// <summary>
        /// Clears the three run flags on every action so all of them read as not started. The
        /// per-scale result lists keep their contents.
        /// </summary>
        public void Inicializar()
        {
            System.Collections.IEnumerator myEnumerator = this.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                ((Accion)myEnumerator.Current).Ejecutada = false;
                ((Accion)myEnumerator.Current).Finalizada = false;
                ((Accion)myEnumerator.Current).Cancelada = false;
            }
        }
    }

}
