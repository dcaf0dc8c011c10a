/*
 * Request-parameter holders for order entry settings, one class per request. Most pair OFF_Id with
 * OSE_Id, and some add one bool. The save class instead wraps a whole OrderEntrySetting in mod.
 * The classes hold data only.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.OrderSettings;

namespace Cyritia.Main.Api.Model.Parameters.Settings.OrderSettings
{
    public class OrderEntrySettingGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
    public class OrderEntrySettingSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int OSE_Id { get; set; }
    }
    public class OrderEntrySettingSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int OSE_Id { get; set; }
        /// <summary>
        /// The desired state travels in the request. False is both a chosen value and the default
        /// when omitted.
        /// </summary>
        public bool OSE_Active { get; set; }
    }
    public class OrderEntrySettingChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int OSE_Id { get; set; }
        public bool Up { get; set; }
    }
    public class OrderEntrySettingChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Only a direction flag and OFF_Id; no item id is sent, unlike the single-item order
        /// change above.
        /// </summary>
        public bool falling { get; set; }
    }
    public class OrderEntrySettingCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int OSE_Id { get; set; }
    }
    public class OrderEntrySettingDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int OSE_Id { get; set; }
    }
    public class OrderEntrySettingSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
    public class OrderEntrySettingGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int OSE_Id { get; set; }
    }
    public class OrderEntrySettingSaveParameter
    {
        /// <summary>
        /// Null unless the caller sets it.
        /// </summary>
        public OrderEntrySetting mod { get; set; }
    }

}
