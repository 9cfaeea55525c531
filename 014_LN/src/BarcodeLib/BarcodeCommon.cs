/*
 * Gives barcode encoders a common base that holds the raw input text and a running list of error
 * messages. Error both records a message and aborts, and IsNumeric offers a digit check over input
 * text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BarcodeLib
{
    /// <summary>
    /// This class serves as a parent to the Barcode class.  It contains some common 
    /// functionality shared by our Barcode class.
    /// </summary>
    internal abstract class BarcodeCommon
    {      
        /// <summary>
        /// Contains a list of errors that occured when generating the Barcode
        /// </summary>
        protected List<string> _Errors = new List<string>();
        /// <summary>
        /// This value represents the raw text that was used to generate the barcode.
        /// This value is returned by the public property with the same name.
        /// </summary>
        protected string Raw_Data = "";

        #region common functions
        protected BarcodeCommon(){}
        #endregion

        #region public functions
        /// <summary>
        /// Throws an exception with the specified error message.  Error message is added to internal list
        /// </summary>
        public void Error(string ErrorMessage)
        {
            // The message is stored before the throw, so Errors still holds it after the exception
            // leaves, and the method never returns normally.
            this._Errors.Add(ErrorMessage);
            throw (new Exception(ErrorMessage));
        }

        /// <summary>
        /// Checks the string to see if it has all numeric values
        /// </summary>
        /// <param name="input">String to be checked</param>
        /// <returns>True if string is all numeric values, false otherwise</returns>
        public bool IsNumeric(string input)
        {
            try
            {
                // try the fast way
                int i = 0;
                // NumberStyles.None rejects a sign or surrounding whitespace, so "-42" or " 7 "
                // do not return true here.
                if (int.TryParse(input, NumberStyles.None, CultureInfo.InvariantCulture, out i))
                    return (true);

                // if the fast way failed, then do it the slower way
                foreach (char c in input)
                    if (!char.IsDigit(c))
                        return (false);

                // An empty string reaches this point and returns true; a null input makes the loop
                // throw, which the catch turns into false.
                return (true);
            }
            catch { return (false); }
        }
        #endregion

        #region public properties
        /// <summary>
        /// Errors collection as a list
        /// </summary>
        public List<string> Errors
        {
            get
            {
                return this._Errors;
            }
        }

        public string RawData
        {
            get
            {
                return this.Raw_Data;
            }
        }
        #endregion
    }
}
