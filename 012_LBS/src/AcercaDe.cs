/*
 * Builds a display version string from a file's FileVersion, in one of two formats chosen by
 * isCplusplus.
 */
using System;
using System.Diagnostics;

namespace LBS
{
	public class AcercaDe
	{
		#region FUNCIONES PROPIAS

		/// <summary>
		/// Función que devuelve la versión de la DLL que se le pasa
		/// </summary>
		/// <param name="sRutaDll"></param>
		/// <returns></returns>
		public static string ObtenerVersion(string sRutaDll, bool isCplusplus)
		{
			string Version = FileVersionInfo.GetVersionInfo(sRutaDll).FileVersion;
			string[] arrVersion;

			if (isCplusplus)
			{
				Version = Version.Replace(", ", ",");
				arrVersion = Version.Split(',');
			}
			else
			{
				arrVersion = Version.Split('.');
			}
			
			if (isCplusplus)
			{
				Version = "V. " + arrVersion[0] + "." + arrVersion[1] + "." + arrVersion[2] + "." + arrVersion[3];
			}
			else
			{
				char[] numLetras =
				{ 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
				int lenNumLetras = numLetras.Length;
				int numPat = System.Convert.ToInt32(arrVersion[3]);
				string pat = arrVersion[3];
				if (numPat <= lenNumLetras)
				{
					if (numPat == 0)
					{
						pat = "?";
					}
					else
					{
						pat = Convert.ToString(numLetras.GetValue(numPat - 1));
					}
				}
				Version = "V. " + arrVersion[0] + arrVersion[1] + arrVersion[2] + "-" + pat;
			}

			return Version;
		}

		#endregion
	}
}
