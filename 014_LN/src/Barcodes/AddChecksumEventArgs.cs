/*
 * Event data that carries a barcode's text and its current code collection to the step that adds a
 * checksum. It is built either from the two values directly or from an encode State. Both
 * properties have public setters, so a handler can replace the text or the collection it receives.
 */
using System;

namespace Barcodes

{
    public class AddChecksumEventArgs : EventArgs
    {
        /// <summary>
        /// The string that needs to have a checksum added.
        /// </summary>
        private string text;
        /// <summary>
        /// The codes which are to added.
        /// </summary>
        private CodedValueCollection codes;

        /// <summary>
        /// Gets and sets the text.
        /// </summary>
        public string Text { get { return text; } set { text = value; } }
        /// <summary>
        /// Gets and sets the collection of codes.
        /// </summary>
        public CodedValueCollection Codes { get { return codes; } set { codes = value; } }

        /// <summary>
        /// Instantiates a new instance of <see cref="AddChecksumEventArgs"/>.
        /// </summary>
        /// <param name="text">The text that requires a checksum added.</param>
        /// <param name="codes">A CodedValueCollection containing the current codes in the barcode.</param>
        public AddChecksumEventArgs(string text, CodedValueCollection codes)
        {
            this.Text = text;
            this.Codes = codes;
        }

        /// <summary>
        /// Instantiates a new instance of <see cref="AddChecksumEventArgs"/>.
        /// </summary>
        /// <param name="state">The state generated in the encode routine.</param>
        public AddChecksumEventArgs(State state)
        {
            // Takes the text and codes the encode routine has built so far. state must not be
            // null, because its members are read directly and a null state throws a
            // NullReferenceException.
            this.Text = state.Text;
            this.Codes = state.Codes;
        }
    }
}
