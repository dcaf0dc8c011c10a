/*
 * Carries two settable integer properties, OFF_Id and OAG_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderAgreementsParameter
    {
        public int OFF_Id { get; set; }
        public int OAG_Id { get; set; }
    }
}
