/*
 * Holds only DEL_Id, with no OFF_Id, unlike most of the request objects beside it.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetOfficeParameter
    {
        public int DEL_Id { get; set; }
    }
}
