/*
 * Declares two enums nested in FrmExportacion: LetraSustitutiva, numbered 0 to 7 without gaps, and
 * enuFicheroSalida, with Configurable as 0 and Rx as 1.
 */
using System.Windows.Forms;
using GeneralIntegration;
using CommonClasses;
namespace DORROREL
{
	public partial class FrmExportacion : FrmBase
	{
		private enum LetraSustitutiva
		{
			Fichero = 0,
			Cabecera = 1,
			Linea = 2,
			FormaPago = 3,
			FinDia = 4,
			FinDiaArticulo = 5,
			FicheroTrazabilidad = 6,
			Trazabilidad = 7
		}
		// Tipos de fichero de salida.
		internal enum enuFicheroSalida
		{
			Configurable = 0,
			Rx = 1,
		}
	}
}
