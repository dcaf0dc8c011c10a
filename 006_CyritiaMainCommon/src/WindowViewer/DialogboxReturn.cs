/*
 * Mutable property bag with no logic. It holds a DialogResult plus file, path, id and name values,
 * all starting at their type defaults.
 */
namespace Cyritia.Main.Common.WindowViewer
{
    public class DialogboxReturn
    {
        public DialogResult DialogResult { get; set; }
        public string FileName { get; set; }
        public string SelectedPath { get; set; }
        public string CUS_CustomerCode { get; set; }
        public int CUS_Id { get; set; }
        public string CUS_Name { get; set; }
        public int CON_Id { get; set; }
        public int SubFormId { get; set; }
        public int StartingId { get; set; }
        public int USR_Id { get; set; }
    }
}
