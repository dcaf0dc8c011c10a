/*
 * Holds an OFF_Id and a Connection_Guid kept as a string, which is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class LinkRemoveExportAndDisconnectSubcontractorAndCustomerParameter
    {
        public int OFF_Id { get; set; }

        public string Connection_Guid { get; set; }
    }
}
