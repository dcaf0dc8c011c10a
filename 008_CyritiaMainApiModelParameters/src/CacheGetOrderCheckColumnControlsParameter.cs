/*
 * Carries three ints, OFF_Id, OCY_Id and OCC_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderCheckColumnControlsParameter
    {
        public int OFF_Id { get; set; }
        public int OCY_Id { get; set; }
        public int OCC_Id { get; set; }
    }
}
