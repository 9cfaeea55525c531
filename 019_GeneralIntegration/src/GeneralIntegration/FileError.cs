/*
 * Plain record of one file error: line, field, value, description, key.
 */
namespace GeneralIntegration
{
    public class FileError
    {
        public int line;
        public string name;
        public string value;
        public string descriptionError;
        public string registerKey;
    }
}
