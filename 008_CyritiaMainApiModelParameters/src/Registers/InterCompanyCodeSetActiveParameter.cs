/*
 * Holds an OFF_Id, an ICC_Id and an ICC_Active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class InterCompanyCodeSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int ICC_Id { get; set; }

        public bool ICC_Active { get; set; }
    }
}
