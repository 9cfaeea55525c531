/*
 * Checks and normalises single article field values before import. Each Validate method either
 * returns normally, returns a warning after trimming the ref string it was given, or throws an
 * Exception whose message comes from AccesoMensajes.ObtenerTraduccion. Text limits are counted in
 * bytes of the system ANSI encoding through StringToBytes, so double-byte characters use up a
 * limit twice as fast. Globales.CS_1000 switches most checks to wider limits and turns trimming
 * into an exception. The static settings below are shared process-wide, so callers must set them
 * before validating.
 */
using System;
using System.Data;
using System.Threading;
using System.Net.NetworkInformation;
using CommonClasses;

namespace GeneralIntegration
{
    /// <summary>
    /// Article without communication
    /// </summary>
    public class Article
    {
        /// <summary>
        /// True when the current thread culture's ANSI code page is 936 or 950, the double-byte
        /// Chinese code pages. ValidateName then raises its base limit from 20 to 36 bytes.
        /// </summary>
        private static bool PCChino
        {
            get
            {
                // Chino (Language?)
                if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage == 936 || System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage == 950)
                {
                    return true;
                }
                return false;
            }
        }

		public enum ARTICLE_TYPE : int
		{
			WEIGHT = 1,
			UNIT = 2,
			FIXED_WEIGHT = 3,
			DEVOLUTION = 4,
			PERCENTUAL_TARE = 5,


		}

		/// <summary>
		/// IdTipo values with their own import rules: fixed tare with 3 or 0 decimals, and packs.
		/// </summary>
		public enum ArticleTypeString : int
		{
			ArticleFixedTareDecimals3 = 7,
			ArticleFixedTareDecimals0 = 8,
			Pack = 9
		}



		/// <summary>
		/// Decimal places assumed for imported prices. ValidatePrice, ValidateDiscount and
		/// ValidateStock divide their integer ceilings by 10 to this power, so the default 2 turns
		/// 9999999 into 99999.99.
		/// </summary>
		private static int numDecimalesPrecioImportacion = 2;
        public static int NumDecimalesPrecioImportacion
        {
            set { numDecimalesPrecioImportacion = value;  }
            get { return numDecimalesPrecioImportacion; }
        }

        private static int numDecimalesPesoImportacion = 3;
        public static int NumDecimalesPesoImportacion
        {
            set { numDecimalesPesoImportacion = value;  }
            get { return numDecimalesPesoImportacion; }
        }
        
        /// <summary>
        /// Set of characters ValidateEAN13Characters accepts, compared one character at a time and
        /// case-sensitively.
        /// </summary>
        private static string caracteresValidosEAN13="0123456789ABCDEFGHIKMNPQRTXYnzy-p";

        /// <summary>
        /// When set to 1, ValidateName allows 30 bytes for description 0 and ValidateUnitedName
        /// allows 59 instead of 39; any other value keeps the shorter limits.
        /// </summary>
        private static int nombresArticulo30Caracteres = 0;
        public static int NombresArticulo30Caracteres
        {
            set { nombresArticulo30Caracteres = value; }
            get { return nombresArticulo30Caracteres; }
        }

        /// <summary>
        /// When set to 1, ValidateText allows 48 bytes instead of 24, but only if the caller passes
        /// comprobarMaxTam as true and CS_1000 is off.
        /// </summary>
        private static int textosArticulo48Caracteres = 0;
        public static int TextosArticulo48Caracteres
        {
            set { textosArticulo48Caracteres = value; }
            get { return textosArticulo48Caracteres; }
        }

        /// <summary>
        /// When set to 1, ValidateTextG allows 3002 bytes instead of 2048, under the same
        /// comprobarMaxTam and CS_1000 conditions as the 48-byte text flag.
        /// </summary>
        private static int textoLibre3000Caracteres = 0;
        public static int TextoLibre3000Caracteres
        {
            set { textoLibre3000Caracteres = value; }
            get { return textoLibre3000Caracteres; }
        }

        /// <summary>
        /// Limits value to length bytes. Without CS_1000 it trims and returns a warning with the
        /// new byte count; with CS_1000 it throws instead. A string already within the limit comes
        /// back unchanged with an empty warning.
        /// </summary>
        public static string ValidateLengthVarchar(ref string value,int length)
        {
            string warning=string.Empty;
            int tamBytes = StringToBytes(value);
            if (tamBytes > length)
            {
                if (!Globales.CS_1000)
                {
                    int i = length;
                    // Removing whole characters and recounting never splits a double-byte
                    // character. For example, limit 5 on three 2-byte characters (6 bytes) removes
                    // one character and ends at 4 bytes.
                    while (length < tamBytes)
                    {
                        value = value.Substring(0, value.Length - 1);
                        tamBytes = StringToBytes(value);
                        i++;
                    }
                    warning = AccesoMensajes.ObtenerTraduccion("RecortaTexto") + " " + tamBytes;
                }
                else
                {
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " " + length);
                }
            }
            return warning;
        }

        /// <summary>
        /// Accepts only 0 or 1; every other value, negatives included, throws.
        /// </summary>
        public static void Validate1MaximoPositivo(int value)
        {
            if (value != 0 && value != 1)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("EnteroNoValido"));
            }
        }

        /// <summary>
        /// Only values above 1 are rejected; 0 and negative values pass.
        /// </summary>
        public static void ValidateFlagUpLoad(int value)
        {
            if (value > 1)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximoValor") + " 1");
            }
        }


		/// <summary>
		/// Upper bound only and inclusive: a value equal to maximo passes.
		/// </summary>
		public static void ValidateNumeroMaximo(int value, int maximo)
		{
			if (value > maximo)
			{
				throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximoValor") + " " + System.Convert.ToString(maximo));
			}
		}


        /// <summary>
        /// Rejects values with more than maximaLongitud decimal digits; for example, 1234 with 3
        /// exceeds 999 and throws. For maximaLongitud outside 1 to 9 no case matches, correcto
        /// stays true and nothing is checked. Negative values always pass.
        /// </summary>
        public static void ValidateDigitosMaximo(int value, int maximaLongitud)
        {
            bool correcto = true;
            switch (maximaLongitud)
            {
                case 1:
                    if (value > 9)
                        correcto = false;
                    break;
                case 2:
                    if (value > 99)
                        correcto = false;
                    break;
                case 3:
                    if (value > 999)
                        correcto = false;
                    break;
                case 4:
                    if (value > 9999)
                        correcto = false;
                    break;
                case 5:
                    if (value > 99999)
                        correcto = false;
                    break;
                case 6:
                    if (value > 999999)
                        correcto = false;
                    break;
                case 7:
                    if (value > 9999999)
                        correcto = false;
                    break;
                case 8:
                    if (value > 99999999)
                        correcto = false;
                    break;
                case 9:
                    if (value > 999999999)
                        correcto = false;
                    break;
            }
            if (!correcto)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " " + System.Convert.ToString(maximaLongitud));
            }
        }

        /// <summary>
        /// Without CS_1000 the value must be nonzero and at most 999999; with CS_1000 both checks
        /// are skipped. Negative values are not rejected.
        /// </summary>
        public static void Validate6DigitosMaximoPositivo(int value)
        {
            if (value > 999999 && !Globales.CS_1000)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " 6");
            }
            if (value == 0 && !Globales.CS_1000)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("NoValorCero"));
            }
        }


        /// <summary>
        /// Valida si un decimal cumple los requisitos de tama?o
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maxTamanioCampo"></param>
        public static void ValidateDecimal(decimal value, int maxTamanioCampo, int numDecimales)
        {
            // The ceiling is the largest integer of maxTamanioCampo digits shifted by numDecimales
            // places: size 7 with 2 decimals gives 9999999 / 100 = 99999.99. A size outside 1 to 9
            // yields a ceiling of 0, so every positive value throws.
            int tamanioCampo = maxTamanioCampo;

            decimal valorMaximo = ObtenerValorMaximo(maxTamanioCampo);

            decimal divisor = (decimal)Math.Pow(10, numDecimales);

            if (divisor > 0)
            {
                valorMaximo = valorMaximo / divisor;
            }

            if (value > valorMaximo)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " " + tamanioCampo);
            }
        }

        /// <summary>
        /// Obtiene el valor m?ximo del campo en funci?n del tama?o del campo
        /// </summary>
        /// <param name="maxTamanioCampo"></param>
        /// <returns></returns>
        private static decimal ObtenerValorMaximo(int maxTamanioCampo)
        {
            // Starts at 0 and stays 0 for any size the switch does not list.
            decimal valorMaximo = new decimal();

            switch (maxTamanioCampo)
            {
                case 1:
                    valorMaximo = new decimal(9);
                    break;
                case 2:
                    valorMaximo = new decimal(99);
                    break;
                case 3:
                    valorMaximo = new decimal(999);
                    break;
                case 4:
                    valorMaximo = new decimal(9999);
                    break;
                case 5:
                    valorMaximo = new decimal(99999);
                    break;
                case 6:
                    valorMaximo = new decimal(999999);
                    break;
                case 7:
                    valorMaximo = new decimal(9999999);
                    break;
                case 8:
                    valorMaximo = new decimal(99999999);
                    break;
                case 9:
                    valorMaximo = new decimal(999999999);
                    break;
            }

            return valorMaximo;
        }

        /// <summary>
        /// The price ceiling is 7 digits, or 13 under CS_1000, scaled by
        /// NumDecimalesPrecioImportacion. With 2 decimals that is 99999.99, or 99999999999.99 under
        /// CS_1000. Only the upper bound is checked.
        /// </summary>
        public static void ValidatePrice(decimal value)
        {
            int maxTamanioCampo = 7;
            decimal valorMaximo = new decimal(9999999);

            if (Globales.CS_1000)
            {
                valorMaximo = new decimal(9999999999999);
                maxTamanioCampo = 13;
            }

            decimal divisor = (decimal) Math.Pow(10, Article.numDecimalesPrecioImportacion);
            if (divisor > 0)
            {
                valorMaximo = valorMaximo / divisor;
            }
            if (value > valorMaximo)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " " + maxTamanioCampo);
            }
        }

        /// <summary>
        /// The discount ceiling is 6 digits scaled by the price decimal setting: 9999.99 with the
        /// default 2.
        /// </summary>
        public static void ValidateDiscount(decimal value)
        {
            decimal valorMaximo = new decimal(999999);
            decimal divisor = (decimal)Math.Pow(10, Article.numDecimalesPrecioImportacion);
            if (divisor > 0)
            {
                valorMaximo = valorMaximo / divisor;
            }

            if (value > valorMaximo)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " 9");
            }
        }

        /// <summary>
        /// The stock ceiling is 14 digits scaled by the price decimal setting, so with the default
        /// 2 the largest stock is 999999999999.99.
        /// </summary>
        public static void ValidateStock(decimal value)
        {
            decimal valorMaximo = new decimal(99999999999999);
            decimal divisor = (decimal)Math.Pow(10, Article.numDecimalesPrecioImportacion);
            if (divisor > 0)
            {
                valorMaximo = valorMaximo / divisor;
            }

            if (value > valorMaximo)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " 14");
            }
        }

        /// <summary>
        /// Picks the byte limit in this order: 20, then 36 on the Chinese code pages, then 100
        /// under CS_1000, otherwise 30 when numeroDescripcion is 0 and NombresArticulo30Caracteres
        /// is 1, which overrides 36. For example, a code page 936 machine with the flag on gets 30
        /// for description 0 and 36 for the others.
        /// </summary>
        public static string ValidateName(ref string value,int numeroDescripcion)
        {
            string warning = string.Empty;
            int tamMaximo = 20;
            if (PCChino)
            {
                tamMaximo = 36;
            }


			if (Globales.CS_1000)
			{
				tamMaximo = 100;
			}
			else
			{
			if (numeroDescripcion == 0 && Article.NombresArticulo30Caracteres == 1)
            {
                tamMaximo = 30;
            }
			}
            
            int tamBytes = StringToBytes(value);
            if (tamBytes > tamMaximo)
            {
                if (!Globales.CS_1000)
                {
                    int i = tamMaximo;
                    while (tamMaximo < tamBytes)
                    {
                        value = value.Substring(0, value.Length - 1);
                        tamBytes = StringToBytes(value);
                        i++;
                    }
                    warning = AccesoMensajes.ObtenerTraduccion("RecortaTexto") + " " + tamBytes;
                }
                else
                {
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitudBytes") + " " + tamMaximo);
                }
            }
            return warning;

        }

        /// <summary>
        /// With CS_1000 the type must exist in dat_tipo with an Operacion other than 'B'. Otherwise
        /// it must be nonzero and not above the row count of sys_tipo. If that count cannot be
        /// parsed, TryParse leaves 0 and every positive value throws.
        /// </summary>
        public static void ValidateType(int value)
        {
            if (Globales.CS_1000)
            {
                int tiposBD = 0;
                Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM dat_tipo WHERE IdTipo=" + value + " AND Operacion!='B'")), out tiposBD);

                if (tiposBD == 0)
                {
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("TipoArticuloNoEncontrado"));
                }
            }
            else
            {
                int maximo = 0;
                Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM sys_tipo")), out maximo);
                if (value > maximo)
                {
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximoValor") + " " + maximo.ToString());
                }
                if (value == 0)
                {
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("NoValorCero"));
                }
            }
        }

        /// <summary>
        /// value must parse as an integer or Convert.ToInt32 throws; numbers up to 60 and the
        /// single value 99 are accepted.
        /// </summary>
        public static void ValidateLabelFormat(string value)
        {
            int labelNumber = Convert.ToInt32(value);
            if (labelNumber > 60 && labelNumber != 99)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximoValor") + " 60");
            }
        }

        /// <summary>
        /// Without CS_1000 the value is read as HHMM and capped at 2460; with CS_1000 the cap is
        /// 99999.
        /// </summary>
        public static void ValidateHourMinutes(int value)
        {
            if (Globales.CS_1000)
            {
                if (value > 99999)
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " 3");
            }
            else
            {
                if (value > 2460)
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximoValor") + " 2460");
            }
        }

        /// <summary>
        /// Day counts are capped at 999, or 99999 under CS_1000; negative values pass.
        /// </summary>
        public static void ValidateDays(int value)
        {
            if (Globales.CS_1000)
            {
                if (value > 99999)
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " 5");
            }
            else
            {
                if(value > 999)
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " 3");
            }
        }

        /// <summary>
        /// The byte limit is 24, 64000 under CS_1000, or 48 when comprobarMaxTam is true and
        /// TextosArticulo48Caracteres is 1. Overlong text is trimmed with a warning, or throws
        /// under CS_1000.
        /// </summary>
        public static string ValidateText(ref string value, bool comprobarMaxTam)
        {
            string warning = string.Empty;
            int tamMaximo = 24;
            if (Globales.CS_1000)
            {
                tamMaximo = 64000;
            }
            else if (comprobarMaxTam && Article.TextosArticulo48Caracteres == 1)
            {
                tamMaximo = 48;
            }

            int tamBytes = StringToBytes(value);
            if (tamBytes > tamMaximo)
            {
                if (!Globales.CS_1000)
                {
                    int i = tamMaximo;
                    while (tamMaximo < tamBytes)
                    {
                        value = value.Substring(0, value.Length - 1);
                        tamBytes = StringToBytes(value);
                        i++;
                    }
                    warning = AccesoMensajes.ObtenerTraduccion("RecortaTexto") + " " + tamBytes;
                }
                else
                {
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitudBytes") + " " + tamMaximo);
                }
            }
            return warning;
        }


		/// <summary>
		/// Valida en funci?n del texto y su posici?n
		/// para informaci?n Nutricional
		/// </summary>
		/// <param name="value"></param>
		/// <param name="idTexto"></param>
		/// <returns></returns>
		public static string ValidateTextNutritional(ref string value, int idTexto, int nRespuesta)
		{
			string warning = string.Empty;

			int tamMaximo = 30;

			// idTexto 1 and 2 allow 30 bytes and all others 15; nRespuesta equal to 1 takes one
			// byte off either limit, giving 29 or 14.
			if (idTexto == 1 || idTexto == 2)
				// Los dos primeros son de 30 caracteres
			{
				tamMaximo = 30;
				if (nRespuesta == 1)
				{
					tamMaximo = tamMaximo - 1;
				}
			}
			else
			{
				// El resto de 15
				tamMaximo = 15;
				if (nRespuesta == 1)
				{
					tamMaximo = tamMaximo - 1;
				}

			}


			int tamBytes = StringToBytes(value);
			if (tamBytes > tamMaximo)
			{
				if (!Globales.CS_1000)
				{
					int i = tamMaximo;
					while (tamMaximo < tamBytes)
					{
						value = value.Substring(0, value.Length - 1);
						tamBytes = StringToBytes(value);
						i++;
					}
					warning = AccesoMensajes.ObtenerTraduccion("RecortaTexto") + " " + tamBytes;
				}
				else
				{
					throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitudBytes") + " " + tamMaximo);
				}
			}
			return warning;
		}



		/// <summary>
		/// The byte limit is 2048, 64000 under CS_1000, or 3002 with comprobarMaxTam and
		/// TextoLibre3000Caracteres set to 1. The trim-or-throw step is shared with
		/// ValidateTextoExtendido through ValidarTexto.
		/// </summary>
		public static string ValidateTextG(ref string value, bool comprobarMaxTam)
        {
            string warning = string.Empty;

            int MAXTAMTEXTOG = 2048;
            if (Globales.CS_1000)
            {
                MAXTAMTEXTOG = 64000;
            }
            else if (comprobarMaxTam && Article.TextoLibre3000Caracteres == 1)
            {
                MAXTAMTEXTOG = 3002;
            }
            return ValidarTexto(ref value, comprobarMaxTam, MAXTAMTEXTOG);
        }



		/// <summary>
		/// Valida textos extendidos de hasta 5000 caracteres
		/// </summary>
		/// <param name="value"></param>
		/// <param name="comprobarMaxTam"></param>
		/// <returns></returns>
		public static string ValidateTextoExtendido(ref string value, bool comprobarMaxTam)
		{
			string warning = string.Empty;

			// A fixed 5000-byte limit, independent of the article flags; CS_1000 still turns
			// trimming into an exception inside ValidarTexto.
			int MAXTAMTEXTOG = 5000;		

			return ValidarTexto(ref value, comprobarMaxTam, MAXTAMTEXTOG);
		}



        /// <summary>
        /// Hyphens are removed from value before counting, so the caller always gets the code back
        /// without them, even when nothing is trimmed. The limit is 12 bytes, or the length of
        /// formato without hyphens when a format is given: formato "22-12345-6789" allows 11. A
        /// trimmed code gets a warning that also names the format.
        /// </summary>
        public static string ValidateEAN13(ref string value, string formato)
        {
            string warning = string.Empty;
            value = value.Replace("-", "");
            int tamMax = 12;
            if (!string.IsNullOrEmpty(formato))
            {
                formato = formato.Replace("-", "");
                tamMax = formato.Length;
            }
            
            int tamBytes = StringToBytes(value);
            if (tamBytes > tamMax)
            {
                if (!Globales.CS_1000)
                {
                    int i = tamMax;
                    while (tamMax < tamBytes)
                    {
                        value = value.Substring(0, value.Length - 1);
                        tamBytes = StringToBytes(value);
                        i++;
                    }
                    warning = AccesoMensajes.ObtenerTraduccion("RecortaEAN") + " " + tamBytes;

                    if (!string.IsNullOrEmpty(formato))
                    {
                        warning = warning + " " + AccesoMensajes.ObtenerTraduccion("Formato") + " " + formato;
                    }
                }
                else
                {
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitudBytes") + " " + tamMax);
                }
            }
            return warning;
        }

        /// <summary>
        /// Throws on the first character not found in caracteresValidosEAN13 and names it in the
        /// message; an empty value passes.
        /// </summary>
        public static void ValidateEAN13Characters(string value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                string test = value.Substring(i, 1);
                if (!caracteresValidosEAN13.Contains(test))
                {
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("ValorNoPosible") + " " + test);
                }
            }
        }

        /// <summary>
        /// Accepts an empty string, or A, M or B in either case.
        /// </summary>
        public static void ValidateOperacion(string value)
        {
            if(value != "" && !value.Equals("A", StringComparison.OrdinalIgnoreCase) && !value.Equals("M", StringComparison.OrdinalIgnoreCase) && !value.Equals("B", StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("ValoresPosibles") + " A, M, B");
            }
        }

        /// <summary>
        /// The value is padded on the right with zeros to four characters and read as HHMM: "9"
        /// becomes "9000" and fails because 90 exceeds 24, while "123" becomes "1230" and passes.
        /// Up to 24 hours and 60 minutes are allowed. Longer strings throw before parsing, and
        /// non-digits make Convert.ToInt32 throw.
        /// </summary>
        public static void ValidateCheckTime(string value)
        {
            value = value.PadRight(4, '0');
            if (value.Length > 4 || Convert.ToInt32(value.Substring(0, 2)) > 24 || Convert.ToInt32(value.Substring(2, 2)) > 60)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximoValor") + " 2460");
            }
        }

        /// <summary>
        /// Same HHMM padding and limits as ValidateCheckTime.
        /// </summary>
        public static void StartingOfferTime(string value)
        {
            value = value.PadRight(4, '0');
            if (value.Length > 4 || Convert.ToInt32(value.Substring(0, 2)) > 24 || Convert.ToInt32(value.Substring(2, 2)) > 60)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximoValor") + " 2460");
            }
        }

        /// <summary>
        /// Same HHMM padding and limits as ValidateCheckTime.
        /// </summary>
        public static void ValidateEndingOfferTime(string value)
        {
            value = value.PadRight(4, '0');
            if (value.Length > 4 || Convert.ToInt32(value.Substring(0, 2)) > 24 || Convert.ToInt32(value.Substring(2, 2)) > 60)
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximoValor") + " 2460");
            }
        }

        /// <summary>
        /// Splits a text into two parts by inserting char code 8 after the first 23 characters,
        /// counting characters rather than bytes. Over 48 characters only the next 24 are kept, so
        /// 60 characters become 23 + 1 + 24 = 48 with a warning. Texts of 25 to 48 characters are
        /// split without a warning, and 24 or fewer are left untouched.
        /// </summary>
        public static string ValidateUnitedTexts(ref string value)
        {
            string warning = string.Empty;
            if (value.Length > 48)
            {
                value = value.Substring(0, 23) + Convert.ToChar(8).ToString() + value.Substring(23, 24);
                warning = AccesoMensajes.ObtenerTraduccion("RecortaTexto") + " " + value.Length;
            }
            else if (value.Length > 24)
            {
                value = value.Substring(0, 23) + Convert.ToChar(8).ToString() + value.Substring(23, value.Length - 23);
            }
            return warning;
        }

        /// <summary>
        /// Valida el nombre unido en dos l?neas
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ValidateUnitedName(ref string value)
        {
            string warning = string.Empty;
            // The limit is 39 bytes, or 59 when NombresArticulo30Caracteres is 1. An overlong name
            // is trimmed to fit that many bytes and a warning is returned.
            int tamMax = 39;
            if (Article.NombresArticulo30Caracteres == 1)
            {
                tamMax = 59;
            }
            int tamBytes = StringToBytes(value);
            if (tamBytes > tamMax)
            {
                while (tamMax < tamBytes)
                {
                    value = value.Substring(0, value.Length - 1);
                    tamBytes = StringToBytes(value);
                }
                tamBytes = StringToBytes(value);
                warning = AccesoMensajes.ObtenerTraduccion("RecortaTexto") + " " + tamBytes;
            }
            // A name longer than half the limit gets char code 8 inserted as a split. With 39 the
            // threshold is 20 bytes and the mark goes after at most 19 bytes of characters; with 59
            // it is 30 bytes and the mark goes after at most 29 bytes of characters.
            if (tamBytes > (tamMax+1) / 2)
            {
                int corte = Math.Min((tamMax + 1) / 2 - 1, value.Length);
                while (corte > 0 && StringToBytes(value.Substring(0, corte)) > (tamMax + 1) / 2 - 1)
                {
                    corte--;
                }
                value = value.Substring(0, corte) + Convert.ToChar(8).ToString() + value.Substring(corte);
            }
            return warning;

        }

        /// <summary>
        /// Byte length in Encoding.Default, the system ANSI code page; every length limit in this
        /// class is measured with it.
        /// </summary>
        private static int StringToBytes(string cadena)
        {
            int tamBytes = System.Text.Encoding.Default.GetByteCount(cadena);
            System.Text.Encoding.Default.GetBytes(cadena);
            return tamBytes;
        }

        /// <summary>
        /// Instance helper that throws an Exception carrying the translated text for
        /// claveTraduccion.
        /// </summary>
        public void LanzaExcepcion(string claveTraduccion)
        {
            throw new Exception(AccesoMensajes.ObtenerTraduccion(claveTraduccion));
        }

        /// <summary>
        /// Shared trim-or-throw step for the long text validators: it trims trailing characters
        /// until the byte count fits MAXTAMTEXTOG and returns a warning, or throws under CS_1000.
        /// </summary>
        private static string ValidarTexto(ref string value, bool comprobarMaxTam, int MAXTAMTEXTOG)
        {
            string warning = string.Empty;
            int tamBytes = StringToBytes(value);
            if (tamBytes > MAXTAMTEXTOG)
            {
                if (!Globales.CS_1000)
                {
                    int i = MAXTAMTEXTOG;
                    while (MAXTAMTEXTOG < tamBytes)
                    {
                        value = value.Substring(0, value.Length - 1);
                        tamBytes = StringToBytes(value);
                        i++;
                    }
                    warning = AccesoMensajes.ObtenerTraduccion("RecortaTexto") + " " + tamBytes;
                }
                else
                {
                    throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitudBytes") + " " + MAXTAMTEXTOG);
                }
            }
            return warning;
        }

    }
}
