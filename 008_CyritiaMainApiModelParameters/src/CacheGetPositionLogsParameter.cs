/*
 * Holds OFF_Id and an optional POL_Id that defaults to null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPositionLogsParameter
    {
        public int OFF_Id { get; set; }
        public int? POL_Id { get; set; }

    }
}
