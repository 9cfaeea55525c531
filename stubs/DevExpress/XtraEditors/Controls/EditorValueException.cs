// Stand-in for DevExpress.XtraEditors.Controls.EditorValueException (DevExpress is not served): an editor's value was rejected; SourceException is the cause.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorValueException : Exception
    {
        public EditorValueException(Exception sourceException, string message) : base(message, sourceException) { SourceException = sourceException; }
        public Exception SourceException { get; }
    }
}
