/*
 * Holds four integer ids (OFF_Id, CUS_Id, PST_Id and PCA_Id), and each is 0 unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderGetPackageIdParameter
    {
        public int OFF_Id { get; set; }

        public int CUS_Id { get; set; }

        public int PST_Id { get; set; }

        public int PCA_Id { get; set; }
    }
}
