/*
 * Holds only OFF_Id, an integer that defaults to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Common
{
    public class StyleSheetGetStyleSheetParameter
    {
        public int OFF_Id { get; set; }
    }
}
