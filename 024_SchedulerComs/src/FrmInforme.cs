/*
 * Results of the last run of a schedule: for each action, the scales it reached correctly, those
 * without connection, with errors, to retry and cancelled.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComunicacionesBalPC.ComunicacionesL;
using GarbeLor;

namespace SchedulerComs
{
    /// <summary>
    /// Shows a schedule's last-run results as a tree. Each action is a top node. Under it sits one
    /// group per outcome list that has scales, and each scale in a group is its own node.
    /// </summary>
    public class FrmInforme : Form
    {
        private TreeView arbol;

        public FrmInforme()
        {
            arbol = new TreeView { Dock = DockStyle.Fill, Name = "arbol" };
            Controls.Add(arbol);
            ClientSize = new Size(420, 360);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmInforme";
        }

        /// <summary>
        /// The tree is cleared and rebuilt on every call, so showing it again for another run
        /// leaves no stale nodes. BeginUpdate and EndUpdate bracket the rebuild and the ExpandAll,
        /// so the control repaints once instead of once per added node.
        /// </summary>
        public void MostrarResultados(Programacion programacion)
        {
            Text = programacion.NombreProgramacion;
            arbol.BeginUpdate();
            arbol.Nodes.Clear();
            foreach (Accion accion in programacion.Acciones)
            {
                TreeNode nodo = arbol.Nodes.Add(accion.ToString());
                Agregar(nodo, "Correctas", accion.LstCorrectas);
                Agregar(nodo, "SinConexion", accion.LstSinConexion);
                Agregar(nodo, "Erroneas", accion.LstErroneas);
                Agregar(nodo, "Reintentar", accion.LstReintentar);
                Agregar(nodo, "Canceladas", accion.LstCanceladas);
            }
            arbol.ExpandAll();
            arbol.EndUpdate();
        }

        private static void Agregar(TreeNode nodo, string clave, List<Balanza> balanzas)
        {
            // A null or empty list adds nothing, so an action with no scale in an outcome shows no
            // empty group.
            if (balanzas == null || balanzas.Count == 0)
                return;
            // The group label is the translated key followed by its count, so three reached scales
            // give the translation of "Correctas" plus " (3)".
            TreeNode grupo = nodo.Nodes.Add(AccesoMensajes.ObtenerTraduccion(clave) + " (" + balanzas.Count + ")");
            foreach (Balanza b in balanzas)
                grupo.Nodes.Add(b.IdBalanzaMaestra + " " + b.NombreBalanzaMaestra + " " + b.DirIPBalanza);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A close by the user is cancelled and the window is only hidden, so this instance and
            // its tree can be shown again. Other close reasons, such as application exit, still
            // close it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
