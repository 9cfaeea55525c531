/*
 * Plain record of one file warning: line, field, value, description.
 */
namespace GeneralIntegration
{
    public class FileWarning
    {
        public int line;
        public string name;
        public string value;
        public string descriptionWarning;
    }
}
