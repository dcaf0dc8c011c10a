/*
 * Holds an OFF_Id, a CUS_Id, a CUS_Guid string and a USR_Id; the ints default to 0 and the string
 * to null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class LinkSaveCustomerGuidParameter
    {
        public int OFF_Id { get; set; }

        public int CUS_Id { get; set; }

        public string CUS_Guid { get; set; }
        
        public int USR_Id { get; set; }
    }
}
