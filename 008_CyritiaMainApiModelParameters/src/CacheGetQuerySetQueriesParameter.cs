/*
 * Carries three settable integer properties: OFF_Id, QUS_Id and QSQ_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetQuerySetQueriesParameter
    {
        public int OFF_Id { get; set; }
        public int QUS_Id { get; set; }
        public int QSQ_Id { get; set; }
    }
}
