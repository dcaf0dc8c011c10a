/*
 * Holds an OFF_Id, a MAS_Id and a MAS_Active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class MaterialSiteSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int MAS_Id { get; set; }

        public bool MAS_Active { get; set; }
    }
}
