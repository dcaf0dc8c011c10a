/*
 * Carries an int OFF_Id plus a TTY_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTimeTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? TTY_Ids { get; set; }
    }
}
