/*
 * Carries an OFF_Id and a PRO_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ProductDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int PRO_Id { get; set; }
    }
}
