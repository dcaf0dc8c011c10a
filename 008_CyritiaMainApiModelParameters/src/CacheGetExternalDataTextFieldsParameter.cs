/*
 * Carries two settable integer properties, OFF_Id and ETF_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetExternalDataTextFieldsParameter
    {
        public int OFF_Id { get; set; }
        public int ETF_Id { get; set; }
    }
}
