/*
 * Carries two settable integer properties, OFF_Id and ADT_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAddressTypesParameter
    {
        public int OFF_Id { get; set; }
        public int ADT_Id { get; set; }
    }
}
