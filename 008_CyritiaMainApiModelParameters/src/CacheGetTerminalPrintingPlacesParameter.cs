/*
 * Carries three ints, OFF_Id, HUB_Id and TPP_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTerminalPrintingPlacesParameter
    {
        public int OFF_Id { get; set; }
        public int HUB_Id { get; set; }
        public int TPP_Id { get; set; }
    }
}
