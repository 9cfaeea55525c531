/*
 * Moves and resizes framed controls with the mouse on the surface that holds them: Catch takes the
 * topmost active object whose frame is under the point, Move drags it by the mouse's travel since
 * the last point, Release lets it go. DrawCovers draws every frame. The first object in the list
 * is the topmost one.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MoveGraphLibrary
{
    public class Mover
    {
        readonly List<MovableObject> objetos = new List<MovableObject>();
        MovableObject cogido;
        FramedControl.Zona zona = FramedControl.Zona.Ninguna;
        Point ultimo;

        /// <param name="form">Formulario sobre el que se mueven los objetos</param>
        public Mover(Form form)
        {
            Color = Color.Red;
        }

        /// <summary>Color de los marcos de los objetos activos</summary>
        public Color Color { get; set; }

        public int Count
        {
            get { return objetos.Count; }
        }

        public MovableObject this[int i]
        {
            get { return objetos[i]; }
        }

        /// <summary>Objeto que se está arrastrando, o null</summary>
        public MovableObject CaughtSource
        {
            get { return cogido; }
        }

        /// <summary>Añade el objeto al final de la lista, o el primero (encima de todos) si bInsertFirst</summary>
        public void Add(FramedControl fc, bool bInsertFirst)
        {
            MovableObject mo = new MovableObject(fc);
            if (bInsertFirst) objetos.Insert(0, mo); else objetos.Add(mo);
        }

        public void RemoveAt(int i)
        {
            if (cogido == objetos[i]) Release();
            objetos.RemoveAt(i);
        }

        public void Clear()
        {
            Release();
            objetos.Clear();
        }

        /// <summary>Entrada de la lista que mueve el control enmarcado dado, o null</summary>
        public MovableObject ObtenerMovable(FramedControl fc)
        {
            foreach (MovableObject mo in objetos)
            {
                if (mo.Source == fc) return mo;
            }
            return null;
        }

        /// <summary>Coge el primer objeto activo cuyo marco está bajo el punto; true si lo hay</summary>
        public bool Catch(Point pt)
        {
            Release();
            foreach (MovableObject mo in objetos)
            {
                if (!mo.Activated) continue;
                FramedControl.Zona z = mo.Source.ZonaEn(pt);
                if (z == FramedControl.Zona.Ninguna) continue;
                cogido = mo;
                zona = z;
                ultimo = pt;
                return true;
            }
            return false;
        }

        /// <summary>Arrastra el objeto cogido hasta el punto; false si no hay ninguno cogido</summary>
        public bool Move(Point pt)
        {
            if (cogido == null) return false;
            cogido.Source.Arrastrar(zona, pt.X - ultimo.X, pt.Y - ultimo.Y);
            ultimo = pt;
            return true;
        }

        /// <summary>Suelta el objeto cogido; true si había uno</summary>
        public bool Release()
        {
            bool habia = cogido != null;
            cogido = null;
            zona = FramedControl.Zona.Ninguna;
            return habia;
        }

        /// <summary>Dibuja los marcos, de abajo arriba</summary>
        public void DrawCovers(Graphics grfx)
        {
            for (int i = objetos.Count - 1; i >= 0; i--)
            {
                objetos[i].Source.Draw(grfx, objetos[i].Activated ? Color : Color.Gray);
            }
        }
    }
}
