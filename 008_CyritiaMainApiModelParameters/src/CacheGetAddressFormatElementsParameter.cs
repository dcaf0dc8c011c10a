/*
 * Carries OFF_Id and ADS_Id integers, while ADF_Id is typed as ADF_AddressFormat rather than int.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAddressFormatElementsParameter
    {
        public int OFF_Id { get; set; }
        public ADF_AddressFormat ADF_Id { get; set; }
        public int ADS_Id { get; set; }
    }
}
