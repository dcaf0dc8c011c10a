/*
 * Wraps an OFF_Id and a QueryReply object in mod, which is null until assigned.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveQueryReplyParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public QueryReply mod { get; set; }
}
