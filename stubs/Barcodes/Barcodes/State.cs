// Stand-in for Barcodes.State of the "Barcodes" library (not served): the text being encoded and
// the symbol values built from it so far (read by 014's AddChecksumEventArgs).
namespace Barcodes
{
    public class State
    {
        public string Text { get; set; }
        public CodedValueCollection Codes { get; set; } = new CodedValueCollection();

        public State(string text)
        {
            Text = text;
        }
    }
}
