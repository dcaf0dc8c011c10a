/*
 * Request-parameter holders for external data formats and their text fields, plus one for a fixed
 * format. Each class is a set of public auto-properties with no behavior. Omitted values keep
 * their defaults: 0 for ints, false for bools, null for strings and models. Three classes wrap a
 * full model in mod instead of passing only ids.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings
{
    public class ExternalDataFormatGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
    public class ExternalDataFormatSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int EDF_Id { get; set; }
        public bool EDF_Active { get; set; }
    }
    public class ExternalDataFormatCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int EDF_Id { get; set; }
    }
    public class ExternalDataFormatDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int EDF_Id { get; set; }
    }
    public class ExternalDataFormatChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int EDF_Id { get; set; }
        /// <summary>
        /// A plain bool, so an explicit false looks the same as a field that was never sent.
        /// </summary>
        public bool Up { get; set; }
    }
    public class ExternalDataFormatChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
    public class ExternalDataFormatSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
    public class ExternalDataFormatGetEDV_DataParameter
    {
        public int OFF_Id { get; set; }
        public int EDV_Id { get; set; }
    }
    public class ExternalDataFormatGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int EDF_Id { get; set; }
    }
    public class ExternalDataFormatSaveFixedFormatParameter
    {
        public int OFF_Id { get; set; }
        public int EFI_Id { get; set; }
        public int EFI_EIT_Id { get; set; }
        public string EFI_Name { get; set; }

        /// <summary>
        /// Free-text strings. Nothing here limits their length or content, and an unset one is null
        /// rather than empty.
        /// </summary>
        public string EFI_TransformTemplate { get; set; }
        public string EFI_ExampleFile { get; set; }
    }
    public class ExternalDataFormatSaveParameter
    {
        public ExternalDataFormat mod { get; set; }
        /// <summary>
        /// The explicit initializer only restates the bool default, so a request that omits this
        /// field still reads false.
        /// </summary>
        public bool storePreviousVersion { get; set; } = false;
        /// <summary>
        /// Sent next to mod rather than inside it, so the caller fills it separately from the
        /// model.
        /// </summary>
        public int USR_Id { get; set; }
    }
    public class ExternalDataFormatTextFieldDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int EFF_Id { get; set; }
    }
    public class ExternalDataFormatTextFieldSaveParameter
    {
        public ExternalDataFormatTextField mod { get; set; }
    }
    public class ExternalDataFormatTextFieldUpdateParameter
    {
        public ExternalDataFormatTextField mod { get; set; }
    }
}
