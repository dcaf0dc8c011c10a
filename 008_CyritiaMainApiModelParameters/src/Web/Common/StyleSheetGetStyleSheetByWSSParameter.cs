/*
 * Holds OFF_Id and WSS_Id, both integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Common
{
    public class StyleSheetGetStyleSheetByWSSParameter
    {
        public int OFF_Id { get; set; }
        public int WSS_Id { get; set; }
    }
}
