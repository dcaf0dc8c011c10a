/*
 * Holds four integer ids (OFF_Id, CUS_Id, CRE_Id and PST_Id), and each defaults to 0 when unset.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetReportsParameter
    {
        public int OFF_Id { get; set; }

        public int CUS_Id { get; set; }

        public int CRE_Id { get; set; }

        public int PST_Id { get; set; }
    }
}
