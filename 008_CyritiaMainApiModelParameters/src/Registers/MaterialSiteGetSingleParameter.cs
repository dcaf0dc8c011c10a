/*
 * Carries an OFF_Id together with a MAS_Id, each 0 when not assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class MaterialSiteGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int MAS_Id { get; set; }
    }
}
