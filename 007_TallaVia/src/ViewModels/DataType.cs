/*
 * Kinds of input an Option can describe; Option writes the value to JSON by its name.
 */
namespace TallaVia.ViewModels
{
    public enum DataType
    {
        Boolean,
        Text,
        Combobox,
        Radiogroup,
        FolderPath,
        FilePath,
        Password
    }
}
