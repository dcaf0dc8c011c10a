/*
 * Carries the same four ids as OrderGetPackageIdParameter, plus NumberOfPackageIds, an integer
 * count that defaults to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderGetPackageIdsParameter
    {
        public int OFF_Id { get; set; }

        public int CUS_Id { get; set; }

        public int PST_Id { get; set; }

        public int PCA_Id { get; set; }

        public int NumberOfPackageIds { get; set; }
    }
}
