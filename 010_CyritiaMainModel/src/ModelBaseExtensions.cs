using System.Linq.Expressions;
using System.Transactions;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// Lets a ModelBase value be cloned without naming its type. The static type of the variable is
    /// used as T.
    /// </summary>
    public static class ModelBaseExtensions
    {
        /// <summary>
        /// The static type decides which properties are copied. A variable of a base type clones
        /// only the base type's properties.
        /// </summary>
        public static T Clone<T>(this T source) where T : ModelBase, new()
        {
            return source.Clone<T>();
        }

        /// <summary>
        /// Copies the list and its models through the project's JSON settings, so each model keeps
        /// its own type and its child lists, and no instance is shared with the source.
        /// </summary>
        public static List<ModelBase> Copy(this List<ModelBase> source)
        {
            var settings = NewtosoftJson.JsonSerializingSettings.GetSetting();
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<ModelBase>>(Newtonsoft.Json.JsonConvert.SerializeObject(source, settings), settings);
        }
    }
}
