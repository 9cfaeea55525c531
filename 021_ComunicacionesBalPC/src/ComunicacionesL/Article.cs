/*
 * Holds one product record for a scale and refuses out-of-range values at the moment they are
 * assigned. Each setter checks an upper limit and throws a plain Exception with a message, so the
 * old value stays in place. Numeric codes live in string fields as zero-padded text, and the
 * literal text "null" means never set. Their getters parse the text back, or return int.MinValue
 * when unset. Dates are cut to midnight by keeping only their date part. The six-argument
 * constructor assigns through the same setters, so its arguments face
 * the same checks.
 */
using System;
using FuncionesCom;
namespace ComunicacionesBalPC.ComunicacionesL
{
    public class Article
    {
        #region Variables

        /// <summary>
        /// Starts at 0, a value the IdArticle setter refuses, so 0 can only mean the identifier was
        /// never assigned.
        /// </summary>
        int iIdArticle = 0;
        /// <summary>
        /// The literal text "null" marks an unset code here and in the other string fields
        /// initialised to it. The matching getter compares against it before calling int.Parse, so
        /// an unset field reads as int.MinValue instead of failing to parse.
        /// </summary>
        string iDirectKey = "null";
        decimal iPrice = 0;
        string iName = string.Empty;
        string iName2 = string.Empty;
        /// <summary>
        /// TypePLU starts at 1 rather than 0; AlterPrice below also starts at 1.
        /// </summary>
        int iTypePLU = 1;
        int iSection = 0;
        string iLabelFormat = string.Empty;
        string iBarCode = "null";
        string iVAT = "null";
        string iSmileyCode = "null";
        decimal iOfferPrice = 0;
        decimal iCostPrice = 0;
        /// <summary>
        /// Taking the date part of DateTime.Now drops the time of day, so every date field starts
        /// at today's midnight.
        /// </summary>
        DateTime iExpirationDate = DateTime.Now.Date;
        string iExpirationDays = "null";
        string iExpirationHours = "null";
        string iExpirationMinutes = "null";
        DateTime iExtraDate = DateTime.Now.Date;
        string iExtraDays = "null";
        string iExtraHours = "null";
        string iExtraMinutes = "null";
        string iFixTare = "null";
        string iPercentageTare = "null";
        /// <summary>
        /// Fields exposed as strings start empty rather than at "null". Their getters return the
        /// field unchanged, so callers see an empty string until something is assigned.
        /// </summary>
        string iEANScanner = string.Empty;
        string iClass =  "null";
        string iIDN =  "null";
        int iAlterPrice = 1;
        string iText1 = string.Empty;
        string iText2 = string.Empty;
        string iText3 = string.Empty;
        string iText4 = string.Empty;
        string iText5 = string.Empty;
        string iText6 = string.Empty;
        string iText7 = string.Empty;
        string iText8 = string.Empty;
        string iText9 = string.Empty;
        string iText10 = string.Empty;
        string iText11 = string.Empty;
        string iText12 = string.Empty;
        string iText13 = string.Empty;
        string iText14 = string.Empty;
        string iText15 = string.Empty;
        string iText16 = string.Empty;
        string iText17 = string.Empty;
        string iText18 = string.Empty;
        string iText19 = string.Empty;
        string iText20 = string.Empty;
        string iTextG = string.Empty;
        string iLogo = "null";
        string iPLUNumber = "null";
        DateTime iStartingOfferDay = DateTime.Now.Date;
        DateTime iEndingOfferDay = DateTime.Now.Date;
        /// <summary>
        /// Offer times stay empty until set. The setters accept only text of exactly four
        /// characters whose two halves parse as numbers within range, such as "0930".
        /// </summary>
        string iStartingOfferTime = string.Empty;
        string iEndingOfferTime = string.Empty;
        int iPriceFactor = 0;


        #endregion

        #region Propiedades

        public int IdArticle
        {
            get { return iIdArticle; }
            set
            {
                // Only two cases are rejected: values above 999999 and exactly 0. Values from 1 to
                // 999999 pass, and so do negatives, since no lower bound is checked.
                if (value > 999999)
                    throw new Exception("Max length of IdArticle is 6");
                else if (value == 0)
                    throw new Exception("The IdArticle can not be 0");
                else
                    iIdArticle = value;
            }
        }
        public int DirectKey
        {
            get
            {
                // An assigned key is stored as three-digit text, so int.Parse recovers the number;
                // an unset key returns int.MinValue.
                if (!"null".Equals(iDirectKey))
                    return int.Parse(iDirectKey);
                else
                    return int.MinValue;
            }
            set
            {
                // The custom format "000" pads to three digits, so 7 is stored as "007" and 999 as
                // "999". 1000 throws before anything is stored.
                if (value > 999)
                    throw new Exception("Max length of DirectKey is 3");
                else
                    iDirectKey = value.ToString(new string('0', 3));
            }
        }
        public decimal Price
        {
            get { return iPrice; }
            set
            {
                // The ceiling compares the whole decimal, so 9999.99 is accepted and 10000 throws.
                // The value is kept with its fractional digits as given, unlike the tare, which is
                // stored as text with no decimals.
                if (value > (Decimal)9999)
                    throw new Exception("Max length of Price is 6");
                else
                    iPrice = value;
            }
        }
        public string Name
        {
            get { return iName; }
            set
            {
                // The limit is 20 characters, raised to 36 when DatosComunes.PC_CHINO is true. A
                // null value throws NullReferenceException at value.Length before either message
                // is built.
                int max = 20;
                if (DatosComunes.PC_CHINO)
                    max = 36;
                if (value.Length > max)
                    throw new Exception("Max length of Name is " + max);
                else
                    iName = value;
            }
        }
        public string Name2
        {
            get { return iName2; }
            set
            {
                int max = 20;
                // When DatosComunes.PC_CHINO is true the limit falls to 0, so only an empty string
                // can be assigned and any text throws.
                if (DatosComunes.PC_CHINO)
                    max = 0;
                if (value.Length > max)
                    throw new Exception("Max length of Name2 is " + max);
                else
                    iName2 = value;
            }
        }
        public int TypePLU
        {
            get { return iTypePLU; }
            set
            {
                // Only the upper limit is checked, so 0 and negative values are accepted alongside
                // 1 to 5.
                if (value > 5)
                    throw new Exception("Max value of TypePlU is 5");
                else
                    iTypePLU = value;
            }
        }
        public int Section
        {
            get { return iSection; }
            set
            {
                // Accepts up to 99 and keeps the int as given; no padding is applied, unlike the
                // string-backed codes.
                if (value > 99)
                    throw new Exception("Max length of Section is 2");
                else
                    iSection = value;
            }
        }
        public string LabelFormat
        {
            get { return iLabelFormat; }
            set
            {
                // The text must convert to an unsigned number no larger than 60. Convert.ToUInt32
                // throws FormatException for non-numeric text and OverflowException for negative
                // text, and it returns 0 for null, which then passes. The original text is stored,
                // so "05" stays "05" rather than becoming "5".
                if (Convert.ToUInt32(value) > 60)
                    throw new Exception("Max value of LabelFormat is 60");
                else
                    iLabelFormat = value;
            }
        }
        public int BarCode
        {
            get
            {
                if (!"null".Equals(iBarCode))
                    return int.Parse(iBarCode);
                else
                    return int.MinValue;
            }
            set
            {
                // Accepts up to 10 and pads to two digits: 3 becomes "03", and 10 stays "10".
                if (value > 10)
                    throw new Exception("Max value of BarCode is 10");
                else
                    iBarCode = value.ToString(new string('0', 2));
            }
        }
        public int VAT
        {
            get
            {
                if (!"null".Equals(iVAT))
                    return int.Parse(iVAT);
                else
                    return int.MinValue;
            }
            set
            {
                // The format "0" gives at least one digit, so 3 is stored as "3". The cap of 5
                // keeps it a single digit.
                if (value > 5)
                    throw new Exception("Max value of VAT is 5");
                else
                    iVAT = value.ToString(new string('0', 1));
            }
        }
        public int SmileyCode
        {
            get
            {
                if (!"null".Equals(iSmileyCode))
                    return int.Parse(iSmileyCode);
                else
                    return int.MinValue;
            }
            set
            {
                // Single-digit code: 0 to 9 are each stored as one character, for example 4 as
                // "4".
                if (value > 9)
                    throw new Exception("Max value of SmileyCode is 9");
                else
                    iSmileyCode = value.ToString(new string('0', 1));
            }
        }
        public decimal OfferPrice
        {
            get { return iOfferPrice; }
            set
            {
                // Shares the 9999 ceiling with Price and CostPrice; nothing here compares the
                // offer price with the regular price.
                if (value > (Decimal)9999)
                    throw new Exception("Max length of OfferPrice is 6");
                else
                    iOfferPrice = value;
            }
        }
        public decimal CostPrice
        {
            get { return iCostPrice; }
            set
            {
                if (value > (Decimal)9999)
                    throw new Exception("Max length of CostPrice is 6");
                else
                    iCostPrice = value;
            }
        }
        public DateTime ExpirationDate
        {
            get { return iExpirationDate; }
            set
            {
                // The assigned date loses its time of day in the same way as the initial value,
                // so 15:30 on a given day is stored as that day at 00:00.
                iExpirationDate = value.Date;
            }
        }
        public int ExpirationDays
        {
            get
            {
                if (!"null".Equals(iExpirationDays))
                    return int.Parse(iExpirationDays);
                else
                    return int.MinValue;
            }
            set
            {
                // Up to 999 days, padded to three digits: 30 becomes "030".
                if (value > 999)
                    throw new Exception("Max length of ExpirationDays is 3");
                else
                    iExpirationDays = value.ToString(new string('0', 3));
            }
        }
        public int ExpirationHours
        {
            get
            {
                if (!"null".Equals(iExpirationHours))
                    return int.Parse(iExpirationHours);
                else
                    return int.MinValue;
            }
            set
            {
                // The upper bound is inclusive, so 24 is accepted. Values are stored as two
                // digits, so 5 becomes "05".
                if (value > 24)
                    throw new Exception("Max value of ExpirationHours is 24");
                else
                    iExpirationHours = value.ToString(new string('0', 2));
            }
        }
        public int ExpirationMinutes
        {
            get
            {
                if (!"null".Equals(iExpirationMinutes))
                    return int.Parse(iExpirationMinutes);
                else
                    return int.MinValue;
            }
            set
            {
                // Accepts 60 as well, since only values above 60 throw; 7 is stored as "07".
                if (value > 60)
                    throw new Exception("Max value of ExpirationMinutes is 60");
                else
                    iExpirationMinutes = value.ToString(new string('0', 2));
            }
        }
        public DateTime ExtraDate
        {
            get { return iExtraDate; }
            set
            {
                // Same midnight truncation as ExpirationDate.
                iExtraDate = value.Date;
            }
        }
        public int ExtraDays
        {
            get
            {
                if (!"null".Equals(iExtraDays))
                    return int.Parse(iExtraDays);
                else
                    return int.MinValue;
            }
            set
            {
                // Mirrors ExpirationDays: at most 999, stored as three digits.
                if (value > 999)
                    throw new Exception("Max length of ExtraDays is 3");
                else
                    iExtraDays = value.ToString(new string('0', 3));
            }
        }
        public int ExtraHours
        {
            get
            {
                if (!"null".Equals(iExtraHours))
                    return int.Parse(iExtraHours);
                else
                    return int.MinValue;
            }
            set
            {
                // Mirrors ExpirationHours, with 24 accepted.
                if (value > 24)
                    throw new Exception("Max value of ExtraHours is 24");
                else
                    iExtraHours = value.ToString(new string('0', 2));
            }
        }
        public int ExtraMinutes
        {
            get
            {
                if (!"null".Equals(iExtraMinutes))
                    return int.Parse(iExtraMinutes);
                else
                    return int.MinValue;
            }
            set
            {
                // Mirrors ExpirationMinutes, with 60 accepted.
                if (value > 60)
                    throw new Exception("Max value of ExtraMinutes is 60");
                else
                    iExtraMinutes = value.ToString(new string('0', 2));
            }
        }
        public decimal FixTare
        {
            get
            {
                // The stored text is a whole number, so the decimal returned never has a
                // fractional part. An unset tare reads as int.MinValue converted to decimal, which
                // is -2147483648.
                if (!"null".Equals(iFixTare))
                    return (decimal)int.Parse(iFixTare);
                else
                    return (decimal)int.MinValue;
            }
            set
            {
                // The format "00" has no decimal places, so the text holds a whole number of at
                // least two digits; for example, 7m becomes "07". A fraction does not survive, and
                // the getter reads back an integer.
                if (value > (decimal)99)
                    throw new Exception("Max length of FixTare is 5");
                else
                    iFixTare = value.ToString(new string('0', 2));
            }
        }
        public int PercentageTare
        {
            get
            {
                if (!"null".Equals(iPercentageTare))
                    return int.Parse(iPercentageTare);
                else
                    return int.MinValue;
            }
            set
            {
                // Up to 99, stored as two digits: 5 becomes "05".
                if (value > 99)
                    throw new Exception("Max length of PercentageTare is 2");
                else
                    iPercentageTare = value.ToString(new string('0', 2));
            }
        }
        public string EANScanner
        {
            get { return iEANScanner; }
            set
            {
                // Only the length is checked, up to 13 characters. The text is not required to be
                // digits, and null throws NullReferenceException.
                if (value.Length > 13)
                    throw new Exception("Max length of EANScanner is 13");
                else
                    iEANScanner = value;
            }
        }
        public int Class
        {
            get
            {
                if (!"null".Equals(iClass))
                    return int.Parse(iClass);
                else
                    return int.MinValue;
            }
            set
            {
                // The int is widened to decimal for the comparison, which gives the same result as
                // comparing with 99. The value is stored as two digits, so 8 becomes "08".
                if (value > (Decimal)99)
                    throw new Exception("Max length of Class is 2");
                else
                    iClass = value.ToString(new string('0', 2));
            }
        }
        public int IDN
        {
            get
            {
                if (!"null".Equals(iIDN))
                    return int.Parse(iIDN);
                else
                    return int.MinValue;
            }
            set
            {
                // Up to 999, stored as three digits: 12 becomes "012".
                if (value > (Decimal)999)
                    throw new Exception("Max length of IDN is 3");
                else
                    iIDN = value.ToString(new string('0', 3));
            }
        }
        public int AlterPrice
        {
            get { return iAlterPrice; }
            set
            {
                // Values above 1 throw, which leaves 0 and 1 (and, with no lower bound,
                // negatives). The field starts at 1.
                if (value > 1)
                    throw new Exception("Max value of AlterPrice is 1");
                else
                    iAlterPrice = value;
            }
        }
        public string Text1
        {
            get { return iText1; }
            set
            {
                // Text1 to Text20 all apply the same 24-character limit; a null value throws
                // NullReferenceException at value.Length.
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text1 is " + max);
                else
                    iText1 = value;
            }
        }
        public string Text2
        {
            get { return iText2; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text2 is " + max);
                else
                    iText2 = value;
            }
        }
        public string Text3
        {
            get { return iText3; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text3 is " + max);
                else
                    iText3 = value;
            }
        }
        public string Text4
        {
            get { return iText4; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text4 is " + max);
                else
                    iText4 = value;
            }
        }
        public string Text5
        {
            get { return iText5; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text5 is " + max);
                else
                    iText5 = value;
            }
        }
        public string Text6
        {
            get { return iText6; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text6 is " + max);
                else
                    iText6 = value;
            }
        }
        public string Text7
        {
            get { return iText7; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text7 is " + max);
                else
                    iText7 = value;
            }
        }
        public string Text8
        {
            get { return iText8; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text8 is " + max);
                else
                    iText8 = value;
            }
        }
        public string Text9
        {
            get { return iText9; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text9 is " + max);
                else
                    iText9 = value;
            }
        }
        public string Text10
        {
            get { return iText10; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text10 is " + max);
                else
                    iText10 = value;
            }
        }
        public string Text11
        {
            get { return iText11; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text11 is " + max);
                else
                    iText11 = value;
            }
        }
        public string Text12
        {
            get { return iText12; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text12 is " + max);
                else
                    iText12 = value;
            }
        }
        public string Text13
        {
            get { return iText13; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text13 is " + max);
                else
                    iText13 = value;
            }
        }
        public string Text14
        {
            get { return iText14; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text14 is " + max);
                else
                    iText14 = value;
            }
        }
        public string Text15
        {
            get { return iText15; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text15 is " + max);
                else
                    iText15 = value;
            }
        }
        public string Text16
        {
            get { return iText16; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text16 is " + max);
                else
                    iText16 = value;
            }
        }
        public string Text17
        {
            get { return iText17; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text17 is " + max);
                else
                    iText17 = value;
            }
        }
        public string Text18
        {
            get { return iText18; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text18 is " + max);
                else
                    iText18 = value;
            }
        }
        public string Text19
        {
            get { return iText19; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text19 is " + max);
                else
                    iText19 = value;
            }
        }
        public string Text20
        {
            get { return iText20; }
            set
            {
                int max = 24;
                if (value.Length > max)
                    throw new Exception("Max length of Text20 is " + max);
                else
                    iText20 = value;
            }
        }
        public string TextG
        {
            get { return iTextG; }
            set
            {
                // The free text block allows up to 1024 characters, far more than the numbered
                // texts.
                int max = 1024;
                if (value.Length > max)
                    throw new Exception("Max length of TextG is " + max);
                else
                    iTextG = value;
            }
        }
        public int Logo
        {
            get
            {
                if (!"null".Equals(iLogo))
                    return int.Parse(iLogo);
                else
                    return int.MinValue;
            }
            set
            {
                // The ceiling is 200 although the three-digit format could hold up to 999; 45 is
                // stored as "045".
                if (value > 200)
                    throw new Exception("Max value of Logo is 200");
                else
                    iLogo = value.ToString(new string('0', 3));
            }
        }
        public int PLUNumber
        {
            get
            {
                if (!"null".Equals(iPLUNumber))
                    return int.Parse(iPLUNumber);
                else
                    return int.MinValue;
            }
            set
            {
                // Nine-digit format: 1234 is stored as "000001234" and read back as 1234 by
                // int.Parse. 999999999 is the largest value accepted.
                if (value > 999999999)
                    throw new Exception("Max length of PLUNumber is 9");
                else
                    iPLUNumber = value.ToString(new string('0', 9));
            }
        }
        public DateTime StartingOfferDay
        {
            get { return iStartingOfferDay; }
            set
            {
                // Truncated to midnight like the other dates; nothing checks that the ending offer
                // day falls on or after this one.
                iStartingOfferDay = value.Date;
            }
        }
        public DateTime EndingOfferDay
        {
            get { return iEndingOfferDay; }
            set
            {
                iEndingOfferDay = value.Date;
            }
        }
        public string StartingOfferTime
        {
            get { return iStartingOfferTime; }
            set
            {
                // The length test runs first and || short-circuits, so text longer than four
                // characters never reaches Substring. Text shorter than four characters makes
                // Substring throw ArgumentOutOfRangeException, and non-numeric halves make
                // Convert.ToInt32 throw FormatException. For "0930" the halves are 9 and 30, so it
                // is accepted, while "2561" fails on the minutes. Null throws
                // NullReferenceException at value.Length.
                if (value.Length > 4 || Convert.ToInt32(value.Substring(0, 2)) > 24 || Convert.ToInt32(value.Substring(2, 2)) > 60)
                    throw new Exception("Max value of StartingOfferTime is 2460");
                else
                    iStartingOfferTime = value;
            }
        }
        public string EndingOfferTime
        {
            get { return iEndingOfferTime; }
            set
            {
                // Same checks as StartingOfferTime; the start and end times are not compared with
                // each other.
                if (value.Length > 4 || Convert.ToInt32(value.Substring(0, 2)) > 24 || Convert.ToInt32(value.Substring(2, 2)) > 60)
                    throw new Exception("Max value of EndingOfferTime is 2460");
                else
                    iEndingOfferTime = value;
            }
        }
        public int PriceFactor
        {
            get { return iPriceFactor; }
            set
            {
                // Values above 2 throw; 0, 1 and 2 are accepted, and the field starts at 0.
                if (value > 2)
                    throw new Exception("Max value of PriceFactor is 2");
                else
                    iPriceFactor = value;
            }
        }
        #endregion

        #region Metodos

        public bool SavePLU(Article articulo)
        {
            return true;

        }

        #endregion

        #region Constructores

        public Article()
        {
        }

        /// <summary>
        /// Assigns through the properties rather than the fields, so each argument is checked and
        /// padded exactly as a later assignment would be. The first failing check throws, and the
        /// constructor does not complete.
        /// </summary>
        public Article(int iIdArticle_, int iDirectKey_, decimal iPrice_, string iName_, int iType_, int iSection_)
        {
            // The order decides which error surfaces: an invalid IdArticle throws before DirectKey
            // or any later argument is examined.
            this.IdArticle = iIdArticle_;
            this.DirectKey = iDirectKey_;
            this.Price = iPrice_;
            this.Name = iName_;
            this.TypePLU = iType_;
            this.Section = iSection_;
        }

        #endregion
    }
}
