/*
 * Carries an OFF_Id and a guid string for fetching one document.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Customer;

public class DocumentsGetDocumentParameter
{
    public int OFF_Id { get; set; }
    public string guid { get; set; }
}
