/*
 * Nutrition field of the ticket, either the question field 243 or the answer field 244, that
 * records which of fourteen question-answer pairs it shows. The grid edits the enum through
 * NumeroNutricional. The hidden NumeroPreguntaRespuesta gives the same value as an integer for
 * storage.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LN.Fonts;
using LN.Designs;

namespace LN.Elementos
{
	/// <summary>
	/// Campo que cuelga del Campo 243 o 244 del ticket.
	/// </summary>
	public class Nutricionales : Campo
	{
		#region Atributos

		/// <summary>
		/// Numbered from 1, so P_R_01 is 1 and P_R_14 is 14; the enum has no member for 0.
		/// </summary>
		public enum PREGUNTA_RESPUESTA
        {
			P_R_01 = 1,
			P_R_02,
			P_R_03,
			P_R_04,
			P_R_05,
			P_R_06,
			P_R_07,
			P_R_08,
			P_R_09,
			P_R_10,
			P_R_11,
			P_R_12,
			P_R_13,
			P_R_14
		}

		/// <summary>
		/// Until a value is assigned, the field holds the default 0, which is not a named member,
		/// so NumeroPreguntaRespuesta returns 0 for a new field.
		/// </summary>
		private PREGUNTA_RESPUESTA numeroNutricional;

		public static int CampoPreguntaNutricional = 243;
        public static int CampoRespuestaNutricional = 244;
        #endregion
        #region Propiedades

        [DisplayName("Numero")]
		[Description("InfoNumero")]
		[Category("Otros")]
		public PREGUNTA_RESPUESTA NumeroNutricional
		{
			get{ return this.numeroNutricional; }
			set{ this.numeroNutricional = value; }
		}

		[Browsable(false)]
		public int NumeroPreguntaRespuesta
		{
			get
			{ 
				return Convert.ToInt16(this.numeroNutricional); 
			}
			set
			{ 
				PREGUNTA_RESPUESTA enumNum;
				// Values 1 to 14 select the matching pair. Anything else, such as 0 or 15, becomes
				// P_R_01, so setting 15 and reading it back gives 1.
				if (value == 1)
					enumNum = PREGUNTA_RESPUESTA.P_R_01;
				else if (value == 2)
					enumNum = PREGUNTA_RESPUESTA.P_R_02;
				else if (value == 3)
					enumNum = PREGUNTA_RESPUESTA.P_R_03;
				else if (value == 4)
					enumNum = PREGUNTA_RESPUESTA.P_R_04;
				else if (value == 5)
					enumNum = PREGUNTA_RESPUESTA.P_R_05;
				else if (value == 6)
					enumNum = PREGUNTA_RESPUESTA.P_R_06;
				else if (value == 7)
					enumNum = PREGUNTA_RESPUESTA.P_R_07;
				else if (value == 8)
					enumNum = PREGUNTA_RESPUESTA.P_R_08;
				else if (value == 9)
					enumNum = PREGUNTA_RESPUESTA.P_R_09;
				else if (value == 10)
					enumNum = PREGUNTA_RESPUESTA.P_R_10;
				else if (value == 11)
					enumNum = PREGUNTA_RESPUESTA.P_R_11;
				else if (value == 12)
					enumNum = PREGUNTA_RESPUESTA.P_R_12;
				else if (value == 13)
					enumNum = PREGUNTA_RESPUESTA.P_R_13;
				else if (value == 14)
					enumNum = PREGUNTA_RESPUESTA.P_R_14;
				else
					enumNum = PREGUNTA_RESPUESTA.P_R_01;
			
				this.numeroNutricional = enumNum;
			}
		}


		#endregion
		#region Contructores 

		public Nutricionales(int idCampo_, string nombreCampo_, string nombreEnBaseDatos_, string agrupacion_) :
			base(idCampo_, nombreCampo_, nombreEnBaseDatos_, agrupacion_)
        {
		}

		#endregion
	}
}
