/*
 * Carries three ints, OFF_Id, OCT_Id and OCA_Id, and each one stays zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderCheckAutoConsolidationColumnControlSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int OCT_Id { get; set; }
        public int OCA_Id { get; set; }
    }
}
