/*
 * Holds a query's filters: username and password strings, EMT_Id and DEL_Id_WebService keys, an
 * optional order date window, an unhandled-only flag and optional cluster, test and EDT_Id values.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetWaitingSyncActionsParameter
    {
        public int OFF_Id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public int EMT_Id { get; set; }
        public int DEL_Id_WebService { get; set; }
        public DateTime? orderDateFrom { get; set; }
        public DateTime? orderDateTo { get; set; }
        public bool onlyUnhandled { get; set; }
        public int? exportClusterMember { get; set; }
        public int? DEL_Id_Test { get; set; }
        public int? EDT_Id { get; set; }
        /// <summary>
        /// Unlike EDT_Id above, EDT_Id_Excluded is a plain int, so it is 0 rather than null when
        /// unset.
        /// </summary>
        public int EDT_Id_Excluded { get; set; }
    }
}
