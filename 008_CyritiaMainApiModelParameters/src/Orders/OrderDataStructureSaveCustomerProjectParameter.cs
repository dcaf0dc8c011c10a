/*
 * Request object with OFF_Id and the CPR_ fields of one record: two integers (CPR_CUS_Id and
 * CPR_COU_Id) and thirteen nullable strings, each of which is null when not supplied.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveCustomerProjectParameter
    {
        public int OFF_Id { get; set; }
        public int CPR_CUS_Id { get; set; }
        public string? CPR_Name { get; set; }
        /// <summary>
        /// Although it sits between the name and company strings, this is an integer, and it
        /// defaults to 0 rather than null.
        /// </summary>
        public int CPR_COU_Id { get; set; }
        public string? CPR_Company { get; set; }
        /// <summary>
        /// The three address lines are independent properties, and this type does nothing to join,
        /// order or check them.
        /// </summary>
        public string? CPR_AddrLine1 { get; set; }
        public string? CPR_AddrLine2 { get; set; }
        public string? CPR_AddrLine3 { get; set; }
        public string? CPR_Street { get; set; }
        public string? CPR_StreetNo { get; set; }
        public string? CPR_ZipCode { get; set; }
        public string? CPR_City { get; set; }
        public string? CPR_State { get; set; }
        public string? CPR_EntreCode { get; set; }
        public string? CPR_Phone1 { get; set; }
        public string? CPR_FaxNo { get; set; }
    }
}
