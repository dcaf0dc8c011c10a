/*
 * Bundles OFF_Id, ACC_Id and an Up flag into one parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int ACC_Id { get; set; }
        public bool Up { get; set; }
    }
}
