/*
 * Carries three ints, OFF_Id, OCS_Id and OCO_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderCheckColumnControlSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int OCS_Id { get; set; }
        public int OCO_Id { get; set; }
    }
}
