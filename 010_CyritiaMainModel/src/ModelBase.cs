/*
 * Base for the data models. It gives each instance a process-wide running IdentityId, keeps a
 * snapshot of loaded values, and compares models by reflection. A caller takes the snapshot with
 * SetOriginalValues or CheckIfOriginalLoaded after loading; GetChanges and AddChanges then list
 * each public property whose value differs from that snapshot. GetDifferences compares two
 * separate models instead. It descends into nested models and list properties and pairs list items
 * by their id property or IdentityId. All findings come back as ModelDataChange entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cyritia.Main.Model.NewtosoftJson.Converters;
using Cyritia.Main.Utility;
using JsonIgnoreAttribute = System.Text.Json.Serialization.JsonIgnoreAttribute;

namespace Cyritia.Main.Model;

[Serializable]
public abstract class ModelBase : IModelBase
{
    /// <summary>
    /// Tells a caller what to do with the model; a new model starts at Nothing, the enum's zero
    /// value.
    /// </summary>
    public enum SaveActions
    {
        Nothing,
        Save,
        Delete
    }

    /// <summary>
    /// All model types share this counter. The constructor pre-increments it, so the first instance
    /// in a process gets IdentityId 1 and the next gets 2.
    /// </summary>
    private static int _identityIdValue;

    /// <summary>
    /// The Never condition keeps OFF_Id, IsActive and IsDefault in System.Text.Json output even
    /// when the options drop default values, so a zero id or a false flag is still written.
    /// </summary>
    [TransferReturnValue]
    [property: JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int OFF_Id { get; set; }

    /// <summary>
    /// Clone copies this value, so a clone carries its source's IdentityId. That lets
    /// GetListContentDifferences pair the two when their id is zero.
    /// </summary>
    public int IdentityId { get; set; }
    [property: JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public virtual bool IsActive { get; set; }
    [property: JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public virtual bool IsDefault { get; set; }
    public virtual SaveActions SaveAction { get; set; }

    /// <summary>
    /// The snapshot is private, so the public property reflection below never sees it. It is also
    /// ignored for Newtonsoft JSON and marked IgnoreChanges.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    [IgnoreChanges]
    private object Original { get; set; }

    public object GetOriginal()
    {
        return Original;
    }
    public ModelBase()
    {
        IdentityId = ++_identityIdValue;
    }

    /// <summary>
    /// Stores the given model as the snapshot, or a Clone of this instance when none is given. A
    /// later call replaces any earlier snapshot.
    /// </summary>
    public void SetOriginalValues<T>(T original = null) where T : ModelBase, new()
    {
        var newOriginal = original;
        if (original == null)
            newOriginal = Clone<T>();
        Original = newOriginal;
    }

    public void CheckIfOriginalLoaded<T>(int id) where T : ModelBase, new()
    {
        // Takes a snapshot only for a nonzero id and only when none exists yet, so repeated calls
        // keep the first snapshot.
        if (id != 0 && Original == null)
        {
            SetOriginalValues<T>();
        }
    }

    /// <summary>
    /// Builds a new T and copies each public writable property of T from this instance by
    /// reflection, so this instance must be a T for GetValue to work.
    /// </summary>
    public T Clone<T>() where T : new()
    {
        Type type = typeof(T);
        T obj = new();
        foreach (PropertyInfo property in type.GetProperties())
        {
            if ((property.Name != "Original") && property.CanWrite)
            {
                // A list property gets a fresh empty instance of its own type instead of the
                // source list, so the clone holds no items. Other values, nested models included,
                // are copied by reference.
                if (typeof(IList).IsAssignableFrom(property.PropertyType))
                    property.SetValue(obj, Activator.CreateInstance(property.PropertyType), null);
                else
                    property.SetValue(obj, property.GetValue(this, null), null);
            }
        }
        return obj;
    }

    private static bool CompareObjects(object o1, object o2)
    {
        // Two nulls count as equal and a single null as a difference. Otherwise Equals decides,
        // which for lists and for models without an override means the same instance.
        if (o1 == null && o2 == null)
            return true;
        return o1 != null && o2 != null && o1.Equals(o2);
    }

    public List<ModelDataChange> GetChanges<T>()
    {
        return GetChanges<T>(Original);
    }

    /// <summary>
    /// Appends to the caller's list instead of returning a new one, so the changes of several
    /// models can be gathered in one list.
    /// </summary>
    public void AddChanges<T>(List<ModelDataChange> changes)
    {
        changes.AddRange(GetChanges<T>(Original));
    }

    protected List<ModelDataChange> GetChanges<T>(object compareWith)
    {
        Type type = typeof(T);
        // With no snapshot the result is an empty list, not every property.
        if (compareWith == null)
            return [];

        T compareWithObj;
        // A JObject is first turned back into T with the local time and date converters, so its
        // properties can be read through T's PropertyInfo objects.
        if (compareWith.GetType() == typeof(JObject))
        {
            compareWithObj = JsonConvert.DeserializeObject<T>(compareWith.ToString(), new LocalTimeConverter(), new LocalDateConverter());
        }
        else
            compareWithObj = (T)compareWith;
        var changes = new List<ModelDataChange>();

        foreach (var propertyInfo in type.GetProperties())
        {
            // Properties marked IgnoreChanges are skipped. All others, lists and nested models
            // included, go through CompareObjects and are therefore compared by instance.
            object[] attributes = propertyInfo.GetCustomAttributes(typeof(IgnoreChanges), true);
            if (attributes.Length == 0)
            {
                var originalValue = propertyInfo.GetValue(compareWithObj, null);
                var newValue = propertyInfo.GetValue(this, null);
                if (!CompareObjects(originalValue, newValue))
                {
                    // Each entry names the property, with the snapshot value as old and the
                    // current value as new.
                    changes.Add(new ModelDataChange(propertyInfo.Name, originalValue, newValue));
                }
            }
        }
        return changes;
    }

    /// <summary>
    /// Compares two models property by property and returns one entry per difference. Nested names
    /// are joined by dots after the prefix, so a changed X inside property P comes back as P.X. The
    /// ignore list holds bare property names and applies at every depth.
    /// </summary>
    public static List<ModelDataChange> GetDifferences(ModelBase item1, ModelBase item2, List<string> ignore, string prefix = "",
         HashSet<object> visited=null)
    {
        // One visited set is created on the outer call and passed through the whole recursion.
        if(visited==null)
        {
            visited = new HashSet<object>();
        }
        //Detect circulars
        if(item1!=null && !visited.Add(item1)) { return []; }
        // A model already met on this walk ends the branch with no entries, so each model is
        // compared at most once, even when it is reached twice without a cycle.
        if(item2!=null && !visited.Add(item2)) { return []; }
        List<ModelDataChange> differences = [];
        var type = item1.GetType();
        // The same instance gives no differences; this check runs after the visited adds, so the
        // instance is still marked as seen.
        if (ReferenceEquals(item1,item2)) return differences;
        // Different runtime types give a single Type entry with both type names and no property
        // comparison.
        if(!type.Equals(item2.GetType()))
        {
            differences.Add(new ModelDataChange("Type", type.ToString(), item2.GetType().ToString()));
            return differences;
        }
        if(type.IsValueType && !item1.Equals(item2))
        {
            differences.Add(new ModelDataChange(prefix??"", item1, item2));
            return differences;
        }
        foreach (var propertyInfo in type.GetProperties())
        {
            if (propertyInfo.Name == "Original") continue;
            if (ignore.Contains(propertyInfo.Name)) continue;

            object value1, value2;
            value1 = propertyInfo.GetValue(item1);
            value2 = propertyInfo.GetValue(item2);
            // When exactly one side is null, the entry holds the text null for that side and the
            // ToString of the other.
            if ((value1 == null && value2 != null) || (value2 == null && value1 != null))
            {
                differences.Add(new ModelDataChange(prefix + propertyInfo.Name, value1?.ToString() ?? "null",
                    value2?.ToString() ?? "null"));
            }
            else if (value1 != value2)
            {
                // The != above compares object references, so boxed numbers and strings with equal
                // content still reach these checks. Nested models recurse with the property name
                // and a dot added to the prefix.
                if (value1.GetType().IsSubclassOf(typeof(ModelBase)))
                {
                    differences.AddRange(GetDifferences((ModelBase)value1, (ModelBase)value2, ignore, prefix + propertyInfo.Name + ".", visited));
                }
                else if (propertyInfo.PropertyType.GetInterfaces().Any(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IList<>)))
                {
                    // A property whose declared type implements IList<> is compared item by item,
                    // with its name added to the prefix.
                    differences.AddRange(GetListContentDifferences(propertyInfo, (IList)value1, (IList)value2, ignore,
                        prefix + propertyInfo.Name + ".", visited));
                }
                else if (!value1.Equals(value2))
                {
                    // Any other value is compared with Equals and recorded with both raw values.
                    differences.Add(new ModelDataChange(prefix + propertyInfo.Name, value1, value2));
                }
            }
        }
        return differences;
    }

    /// <summary>
    /// Compares the two lists behind one property. Different counts give a single Count entry and
    /// nothing else. Lists of models pair their items by id and then by IdentityId; other lists are
    /// compared position by position.
    /// </summary>
    private static List<ModelDataChange> GetListContentDifferences(PropertyInfo listPropertyInfo, IList list1,IList list2,  List<string> ignore, string prefix,
        HashSet<object> visited=null)
    {
        List<ModelDataChange> differences = [];
        if (list1.Count != list2.Count)
        {
            differences.Add(new ModelDataChange(prefix + "Count", list1.Count, list2.Count));
            return differences;
        }
        // The element type comes from the property's IEnumerable<T> interface. For
        // MaterialSitePriceCollectionCalculations, for example, it is
        // MaterialSitePriceCollectionCalculation.
        Type iEnumerableType = listPropertyInfo.PropertyType.GetInterfaces().FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
        Type listType = iEnumerableType.GenericTypeArguments[0];
        if (listType.IsSubclassOf(typeof(ModelBase)))
        {
            // The id is the first public int property other than OFF_Id whose name has six
            // characters with _Id at index 3, such as MAP_Id. MAP_MAS_Id is too long to match.
            PropertyInfo idPropertyInfo = listType.GetProperties().FirstOrDefault(px =>
                px.PropertyType == typeof(int)
                && px.Name != "OFF_Id"
                && px.Name.Length == 6
                && px.Name.Substring(3, 3) == "_Id");
            // Holds the list2 items already paired, so no list2 item is matched twice. Contains
            // uses Equals, which for models without an override means instance identity.
            List<object> idProcessed = [];

            {
                IEnumerator list1Enum = list1.GetEnumerator();
                var list2Enum = list2.GetEnumerator();

                int position1 = -1;
                while (list1Enum.MoveNext())
                {
                    var idValue = idPropertyInfo.GetValue(list1Enum.Current);
                    bool idMatched = false;
                    position1++;
                    // An id of 0 is never used to pair items; such items go straight to the
                    // IdentityId search.
                    if (!idValue.Equals(0))
                    {
                        list2Enum.Reset();
                        while (list2Enum.MoveNext())
                        {
                            if (!idProcessed.Contains(list2Enum.Current))
                            {
                                if (idPropertyInfo.GetValue(list2Enum.Current).Equals(idValue))
                                {
                                    idMatched = true;
                                    idProcessed.Add(list2Enum.Current);
                                    // Paired items are compared recursively under a prefix that
                                    // names the id. Since prefix already ends with the property
                                    // name, id 5 in MaterialSitePriceCollectionCalculations gives
                                    // MaterialSitePriceCollectionCalculations.MaterialSitePriceCollectionCalculations'Id5.
                                    // as the prefix.
                                    differences.AddRange(GetDifferences((ModelBase)list1Enum.Current,
                                        (ModelBase)list2Enum.Current,
                                        ignore,
                                        $"{prefix}{listPropertyInfo.Name}'Id{idValue}.",
                                        visited));
                                    break;
                                }
                            }
                        }
                    }
                    var identityVal = ((ModelBase)list1Enum.Current).IdentityId;
                    if (!idMatched)
                    {
                        // Second pass: an unmatched item pairs with an unprocessed list2 item that
                        // has the same IdentityId, such as one made from it by Clone.
                        list2Enum.Reset();
                        while (list2Enum.MoveNext())
                        {
                            if (!idProcessed.Contains(list2Enum.Current))
                            {
                                if (((ModelBase)list2Enum.Current).IdentityId.Equals(identityVal))
                                {
                                    idProcessed.Add(list2Enum.Current);
                                    differences.AddRange(GetDifferences((ModelBase)list1Enum.Current,
                                        (ModelBase)list2Enum.Current,
                                        ignore,
                                        $"{prefix}{listPropertyInfo.Name}'Identity{identityVal}.",
                                        visited));
                                    idMatched = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (!idMatched)
                    {
                        // An item with no partner in list2 is recorded as missing on the new side,
                        // with its id shown under the fixed label XXX_Id.
                        differences.Add(new ModelDataChange(
                            $"{prefix}{listPropertyInfo.Name}'Identity{identityVal}",
                            $"XXX_Id={idValue}",
                            "[missing]"));
                    }
                }

                // Any list2 items still unpaired exist only in the second list and are recorded as
                // missing on the old side.
                list2Enum.Reset();
                while (list2Enum.MoveNext())
                {
                    if (!idProcessed.Contains(list2Enum.Current))
                    {
                        var vx = idPropertyInfo.GetValue(list2Enum.Current);
                        var identityVal = ((ModelBase)list2Enum.Current).IdentityId;
                        differences.Add(new ModelDataChange(
                            $"{prefix}{listPropertyInfo.Name}'Identity{identityVal}",
                            "[missing]",
                            $"XXX_Id={vx}"));
                    }
                }
            }
        }
        else
        {
            // Lists of plain values are compared by position. The counts are equal here, so each
            // pair is checked, and a difference is named by the property and the index after an
            // apostrophe, such as Prop'2.
            IEnumerator list1Enum = list1.GetEnumerator();
            var list2Enum = list2.GetEnumerator();
            int seqNo = 0;
            while (list1Enum.MoveNext() && list2Enum.MoveNext())
            {
                if (!list1Enum.Current.Equals(list2Enum.Current))
                {
                    differences.Add(new ModelDataChange($"{prefix}{listPropertyInfo.Name}'{seqNo}", list1Enum.Current, list2Enum.Current));
                }
                seqNo++;
            }
        }
        return differences;
    }
}
