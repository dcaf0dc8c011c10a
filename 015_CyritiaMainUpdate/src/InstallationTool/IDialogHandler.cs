/*
 * Abstracts folder-selection and save-file dialogs, each returning the chosen path as a string.
 */
namespace Cyritia.Main.Update.InstallationTool
{
    public interface IDialogHandler
    {
        string SelectPath(string path);

        string SaveFileDialog(string path, string defaultExtensions); 

    }

}
