/*
 * Holds one field error recorded by the export formatting methods.
 */
namespace GeneralIntegration
{
    public class FileErrorExport
    {
        public string valueNumTicket;
        public string name;
        public string value;
        public string descriptionError;
    }
}
