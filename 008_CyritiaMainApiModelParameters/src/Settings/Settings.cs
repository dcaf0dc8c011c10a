/*
 * Four data-only classes for zone direction codes. Three are keyed by OFF_Id with a flag or a
 * ZDC_Id, and one wraps a ZoneDirectionCode in mod.
 */
using NodaTime;
using Cyritia.Main.Model;
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ZoneDirectionCodeChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
    public class ZoneDirectionCodeSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
    public class ZoneDirectionCodeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int ZDC_Id { get; set; }
    }
    public class ZoneDirectionCodeSaveParameter
    {
        /// <summary>
        /// Null when omitted. No other field accompanies it.
        /// </summary>
        public ZoneDirectionCode mod { get; set; }
    }
}
