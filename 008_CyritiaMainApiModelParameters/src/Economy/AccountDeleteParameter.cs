/*
 * Pairs OFF_Id with ACC_Id in a plain settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ACC_Id { get; set; }
    }
}
