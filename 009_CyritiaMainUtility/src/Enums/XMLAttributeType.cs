/*
 * Wraps a name string in a type whose equality and hash code depend only on that name, so two
 * instances built from equal strings act as the same key.
 */
namespace Cyritia.Main.Utility.Enums;

public class XMLAttributeType : IEquatable<XMLAttributeType>
{
    private readonly string _name;

    internal XMLAttributeType(string name)
    {
        this._name = name;
    }

    internal string Name
    {
        get { return this._name; }
    }

    public bool Equals(XMLAttributeType other)
    {
        return this._name.Equals(other?._name);
    }

    public override bool Equals(object obj)
    {
        return this.Equals(obj as XMLAttributeType);
    }

    public override int GetHashCode()
    {
        return this._name.GetHashCode();
    }
}
