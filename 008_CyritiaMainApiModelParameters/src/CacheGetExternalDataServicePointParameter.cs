/*
 * Carries two settable integer properties, OFF_Id and EDS_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalDataServicePointParameter
    {
        public int OFF_Id { get; set; }
        public int EDS_Id { get; set; }
    }
}
