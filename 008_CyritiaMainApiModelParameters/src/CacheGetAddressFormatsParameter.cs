/*
 * Carries two settable integer properties, OFF_Id and ADF_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAddressFormatsParameter
    {
        public int OFF_Id { get; set; }
        public int ADF_Id { get; set; }
    }
}
