/*
 * Detail section, identical in state and behaviour to Cabecera.
 */
namespace CreateTicket
{
	/// <summary>
	/// Summary description for Detalle.
	/// </summary>
	public class Detalle : Cabecera
	{
		public Detalle()
		{
		}
	}
}
