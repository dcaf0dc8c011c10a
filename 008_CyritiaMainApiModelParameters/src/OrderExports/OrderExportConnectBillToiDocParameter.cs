/*
 * Links SBI_Id and OFF_Id with FSF_StoragePath and FST_ReaderClass, both plain strings that are
 * null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
    public class OrderExportConnectBillToiDocParameter
    {
        public int OFF_Id { get; set; }
        public int SBI_Id { get; set; }
        public string FSF_StoragePath { get; set; }
        public string FST_ReaderClass { get; set; }
    }
}
