/*
 * Holds one receipt section: a visibility flag, a height, a flag that lets the height grow, and an
 * ordered list of positioned elements. The list is filled through AddItem or replaced whole
 * through the elementos setter, and Detalle reuses all of this unchanged for the detail section.
 */
using System.Collections;

namespace CreateTicket
{
	/// <summary>
	/// Summary description for Cabecera.
	/// </summary>
	public class Cabecera
	{
		protected bool _visible;													// ¿Visible?
		protected int _height;														// Altura en milimetros de la cabecera
		protected bool _autoExtensible;												// ¿Se puede aumentar la altura de la cabecera?

		protected ArrayList _elemento;												// Lista de elementos
		/// <summary>
		/// Casts on read, so an object that is not an Elemento, placed in the list through the
		/// elementos setter, throws InvalidCastException here. An index outside the list throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public Elemento this[int index]												// Indexador
		{
			get
			{
				return (Elemento)_elemento[index];
			}
		}

		public ArrayList elementos													// Lista de elementos
		{
			get
			{
				return _elemento;
			}
			set
			{
				_elemento = value;
			}
		}

		public bool visible															// ¿Visible?
		{
			get
			{
				return _visible;
			}
			set
			{
				_visible = value;
			}
		}

		public int height															// Altura en milimetros de la cabecera
		{
			get
			{
				return _height;
			}
			set
			{
				_height = value;
			}
		}

		public bool autoExtensible													// ¿Se puede aumentar la altura de la cabecera?
		{
			get
			{
				return _autoExtensible;
			}
			set
			{
				_autoExtensible = value;
			}
		}

		//********************************************************************************/
		// Constructor
		//********************************************************************************/
		public Cabecera()
		{
			// New sections start visible, 170 high, allowed to grow and with an empty element
			// list, so AddItem works without further setup.
			visible = true;
			height = 170;
			autoExtensible = true;
			_elemento = new ArrayList();
		}

		//********************************************************************************/
		// Añade un elemento
		//********************************************************************************/
		public void AddItem(Elemento el)
		{
			_elemento.Add(el);
		}
	}
}
