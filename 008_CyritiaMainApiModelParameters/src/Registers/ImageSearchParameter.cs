/*
 * Holds an OFF_Id and an activeOnly flag, which read 0 and false by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ImageSearchParameter
    {
        public int OFF_Id { get; set; }
        
        public bool activeOnly { get; set; }
    }
}
