/*
 * Holds OFF_Id, FOS_Id, FOS_FOR_Id and a FOS_Name string that is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class FormControlSaveParameter
    {
        public int OFF_Id { get; set; }
        public int FOS_Id { get; set; }
        public int FOS_FOR_Id { get; set; }
        public string FOS_Name { get; set; }
    }
}
