// Stand-in for Barcodes.CodedValueCollection of the "Barcodes" library (not served): the Code 128
// symbol values of a code, in order.
using System.Collections.Generic;

namespace Barcodes
{
    public class CodedValueCollection : List<int>
    {
    }
}
