/*
 * Pairs the integer keys OFF_Id and FSF_Id, like the delete parameter.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class FileStorageFilesGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int FSF_Id { get; set; }
    }
}
