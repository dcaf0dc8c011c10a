/*
 * Holds an OFF_Id, an ICC_Id and an Up flag, defaulting to 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class InterCompanyCodeChangeOrderParameter
    {
        public int OFF_Id { get; set; }

        public int ICC_Id { get; set; }

        public bool Up { get; set; }
    }
}
