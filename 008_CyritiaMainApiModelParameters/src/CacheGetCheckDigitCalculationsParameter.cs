/*
 * Carries two settable integer properties, OFF_Id and CDC_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCheckDigitCalculationsParameter
    {
        public int OFF_Id { get; set; }
        public int CDC_Id { get; set; }
    }
}
