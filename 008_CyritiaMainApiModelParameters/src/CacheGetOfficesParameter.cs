/*
 * Carries two settable integers, OFF_Id and a lowercase-named id property.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOfficesParameter
    {
        public int OFF_Id { get; set; }
        public int id { get; set; }
    }
}
