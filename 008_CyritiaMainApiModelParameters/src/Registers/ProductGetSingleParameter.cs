/*
 * Carries an OFF_Id together with a PRO_Id, each 0 when not assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ProductGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int PRO_Id { get; set; }
    }
}
