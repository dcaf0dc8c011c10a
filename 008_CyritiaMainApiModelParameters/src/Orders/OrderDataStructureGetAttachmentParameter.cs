/*
 * Carries OFF_Id and DEA_Id as two plain integers that start at 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetAttachmentParameter
    {
        public int OFF_Id { get; set; }

        public int DEA_Id { get; set; }
    }
}
