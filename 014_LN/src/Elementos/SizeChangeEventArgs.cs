/*
 * Carries the change in a ticket field's scaled height to SizeChange listeners.
 */
using System;

namespace LN.Elementos
{
    public class SizeChangeEventArgs : EventArgs
    {
        private int diferencia;

        public SizeChangeEventArgs(int diferencia_)
        {
            this.diferencia = diferencia_;
        }

        public int Diferencia
        {
            get { return diferencia; }
        }
    }
}
