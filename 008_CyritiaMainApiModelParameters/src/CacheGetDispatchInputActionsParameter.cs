/*
 * Plain parameter holder with only a DIA_Id, which defaults to 0; it has no OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDispatchInputActionsParameter
    {
        public int DIA_Id { get; set; }
    }
}
