/*
 * Request object with three integers (OFF_Id, EDT_Id and EDT_DuplicateUpdateDays) that default to
 * 0, plus three nullable strings that are null when omitted.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureCheckExternalIdExistsParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
        public string? DEL_ExternalId { get; set; }
        public string? DEL_ExternalSubId { get; set; }
        public string? CUS_Guid { get; set; }
        public int EDT_DuplicateUpdateDays { get; set; }
    }
}
