/*
 * Carries three int ids, OFF_Id, REG_Id and CUS_Id, each 0 unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgergetAdvancePerCustomerParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public int CUS_Id { get; set; }
    }
}
