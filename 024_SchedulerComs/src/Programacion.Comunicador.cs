/*
 * The piece of Programacion that ends a communications action: when the Comunicador raises the
 * end of the job it ran (start of day, end of day, initialisation, sales collection), the scales it
 * reached, missed, failed, must retry and cancelled are copied into the current action, and the
 * action is ended as a listing's is, so the next action runs (or the run ends and Finalizado
 * releases the lock).
 */
using System;
using System.Collections.Generic;
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;

namespace SchedulerComs
{
    public partial class Programacion
    {
        private void comunicador_Finalizado(object sender, EventArgs e)
        {
            if (accionActual == null)
                return;
            switch (accionActual.Action)
            {
                case Accion.ACCIONES.ENVIO_MODIFICACIONES:
                    Comunicador.ResultComienzoDia rc = oComunicador.ResultadosComienzoDia;
                    CopiarResultados(rc.ListaBalanzasCorrectos, rc.ListaBalanzasSinConexion, rc.ListaBalanzasErrones, rc.ListaBalanzasAReintentar, rc.ListaBalanzasCanceladas, rc.Estado);
                    break;
                case Accion.ACCIONES.FIN_DE_DIA:
                    Comunicador.ResultFinDia rf = oComunicador.ResultadosFinDia;
                    CopiarResultados(rf.ListaBalanzasCorrectos, rf.ListaBalanzasSinConexion, rf.ListaBalanzasErrones, rf.ListaBalanzasAReintentar, rf.ListaBalanzasCanceladas, rf.Estado);
                    break;
                case Accion.ACCIONES.INICIALIZACION:
                    Comunicador.ResultInicializacion ri = oComunicador.ResultadosInicializacion;
                    CopiarResultados(ri.ListaBalanzasCorrectos, ri.ListaBalanzasSinConexion, ri.ListaBalanzasErrones, ri.ListaBalanzasAReintentar, ri.ListaBalanzasCanceladas, ri.Estado);
                    break;
                case Accion.ACCIONES.RECOGIDA_VENTAS:
                    Comunicador.ResultRecogidaVentas rv = oComunicador.ResultadosRecogidaVentas;
                    CopiarResultados(rv.ListaBalanzasCorrectos, rv.ListaBalanzasSinConexion, rv.ListaBalanzasErrones, rv.ListaBalanzasAReintentar, rv.ListaBalanzasCanceladas, rv.Estado);
                    break;
            }
            listado_Finalizado();
        }

        private void CopiarResultados(List<Balanza> correctas, List<Balanza> sinConexion, List<Balanza> erroneas, List<Balanza> reintentar, List<Balanza> canceladas, Comunicador.Estado estado)
        {
            accionActual.LstCorrectas = new List<Balanza>(correctas ?? new List<Balanza>());
            accionActual.LstSinConexion = new List<Balanza>(sinConexion ?? new List<Balanza>());
            accionActual.LstErroneas = new List<Balanza>(erroneas ?? new List<Balanza>());
            accionActual.LstReintentar = new List<Balanza>(reintentar ?? new List<Balanza>());
            accionActual.LstCanceladas = new List<Balanza>(canceladas ?? new List<Balanza>());
            accionActual.Estado = estado;
            if (Estado == ESTADO.CANCELANDO || accionActual.LstCanceladas.Count > 0)
                accionActual.Cancelada = true;
        }
    }
}
