/*
 * Recipe-number field of the ticket. The grid shows only the recipe number and whether the field
 * is visible on the ticket; the inherited mode, font, magnification, size, position, lock and
 * rotation properties are hidden. Painting maps the visibility flag onto the Sombrear setting of
 * both the Fuente property and the fuente field, then lets the base class draw.
 */
using System.Drawing;
using System.ComponentModel;

using LN.Fonts;
using LN.Designs;

namespace LN.Elementos
{
	/// <summary>
	/// Clase para la impresión del Nº de Receta.
	/// </summary>
	public class TicketReceta : TicketCampo
    {
		#region Atributos
		
		
		/// <summary>
		/// Defaults to false, so a new recipe field is painted with Sombrear on until it is made
		/// visible.
		/// </summary>
		private bool visible;
		
		private int numeroReceta;
		
		#endregion
		#region Propiedades
		
		#region Específicas Nº de Receta

		[DisplayName("NumeroReceta")]
		[Description("InfoNumeroReceta")]
		[Category("Otros")]
		public int NumeroReceta
		{
			// Any integer is accepted; no range is checked.
			get { return this.numeroReceta; }
			set { this.numeroReceta = value; }
		}

		[DisplayName("VisibleTicket")]
		[Description("InfoVisibleTicket")]
		[Category("Otros")]
		public bool Visible
		{
			get
			{
				return this.visible;
			}
			set
			{
				this.visible = value;
			}
		}

		#endregion
		#region Browsable(false) Receta

        [Browsable(false)]
        public override TicketCampo.MODO_OBLIGATORIO Modo
        {
            get { return base.Modo; }
            set { base.Modo = value; }
        }

        [Browsable(false)]
        public override Fuente.MAGNIFICACION Magnificacion
        {
            get { return base.Magnificacion; }
            set { base.Magnificacion = value; }
        }

        [Browsable(false)]
        public override string NombreFuente
        {
            get { return base.NombreFuente; }
            set { base.NombreFuente = value; }
        }

		[Browsable(false)]
        public override int Height
        {
            get { return base.Height ; }
            set { base.Height = value; }
        }

		[Browsable(false)]
        public override bool Bloqueado
        {
            get { return base.Bloqueado; }
            set { base.Bloqueado = value; }
        }

		[Browsable(false)]
        public override int Left
        {
            get { return base.Left; }
            set { base.Left = value; }
        }

		[Browsable(false)]
        public override int Top
        {
            get { return base.Top; }
            set { base.Top = value; }
        }

        [Browsable(false)]
        public override LN.Elementos.Elemento.ROTACION Rotacion
        {
            get { return base.Rotacion; }
            set { base.Rotacion = value; }
        }

        #endregion (Receta)


		#endregion
		#region Contructores 

		/// <summary>
		/// Passes true as the fourth argument to TicketCampo; name, text and alignment are passed
		/// through unchanged.
		/// </summary>
		public TicketReceta(string nombre_, string representacion_, ALINEACION alineacion_) :
			base(nombre_, representacion_, alineacion_, true)
		{
		}
		#endregion
		#region Métodos 

		public override void Pintar(Graphics gr)
		{

			// Both settings must be written before base.Pintar, which draws with them. Visible
			// gives Sombrear false, and hidden gives Sombrear true.
			if (this.visible)
			{
				Fuente.Sombrear = false;
				this.fuente.Sombrear = false;
			}
			else
			{
				Fuente.Sombrear = true;
				this.fuente.Sombrear = true;
			}
			base.Pintar(gr);
		}

		#endregion
	}
}
