/*
 * Plain id-and-name pair used as an entry of the program list.
 */
namespace Cyritia.Main.Update.InstallationTool
{
    public class ComboBoxItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
