/*
 * One recorded difference: the property path with its old and new value. ToString prints null for
 * a missing side, for example MAS_Name Old:A New:null.
 */
namespace Cyritia.Main.Model;

public class ModelDataChange
{
    public string Name { get; set; }
    public object OldValue { get; set; }
    public object NewValue { get; set; }
    public ModelDataChange() {}
    
    public ModelDataChange(string name, object oldValue, object newValue)
    {
        Name = name;
        OldValue = oldValue;
        NewValue = newValue;
    }

    public override string ToString()
    {
        return $"{Name} Old:{OldValue?.ToString() ?? "null"} New:{NewValue?.ToString() ?? "null"}";
    }
}
