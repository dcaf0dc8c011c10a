/*
 * Plain request-parameter holders. Each class holds only public get/set auto-properties, with no
 * logic or validation, so values arrive exactly as the caller or a deserializer sets them. Most
 * carry integer ids. Two instead wrap a whole ExternalDataCustomer in mod.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings
{
    public class ExternalDataCustomerGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
    public class ExternalDataCustomerDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int EDC_Id { get; set; }
    }       
    public class ExternalDataCustomerGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int EDC_Id { get; set; }
    }
    public class ExternalDataCustomerSaveParameter
    {
        /// <summary>
        /// This reference property has no initializer, so it is null unless set. The same holds for
        /// mod in the update class below.
        /// </summary>
        public ExternalDataCustomer mod { get; set; }
    }
    public class ExternalDataCustomerGetAllForTransferParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
    }
    public class ExternalDataCustomerUpdateParameter
    {
        public ExternalDataCustomer mod { get; set; }
    }
}
