/*
 * Holds the OFF_Id and CUS_Id pair; either stays 0 if unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerReferenceGetSingleForExcelExportParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
    }
}
