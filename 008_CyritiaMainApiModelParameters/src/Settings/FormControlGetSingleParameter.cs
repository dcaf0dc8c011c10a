/*
 * Holds OFF_Id and FOR_Id, both integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class FormControlGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int FOR_Id { get; set; }
    }
}
