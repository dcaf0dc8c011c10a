/*
 * Carries an OFF_Id together with an ICC_Id, each 0 when not assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class InterCompanyCodeGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int ICC_Id { get; set; }
    }
}
