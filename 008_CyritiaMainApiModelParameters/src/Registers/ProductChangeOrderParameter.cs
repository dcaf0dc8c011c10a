/*
 * Holds an OFF_Id, a PRO_Id and an Up flag, defaulting to 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ProductChangeOrderParameter
    {
        public int OFF_Id { get; set; }

        public int PRO_Id { get; set; }

        public bool Up { get; set; }
    }
}
