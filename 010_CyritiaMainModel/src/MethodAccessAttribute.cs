/*
 * Attribute that records an access object and an access level as a requirement on a method.
 * AllowMultiple lets one method carry several such requirements. The object stays null when only a
 * level is given or when the parameterless constructor is used.
 */
using System;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
public class MethodAccessAttribute : Attribute
{
    private readonly Tables.AOB_AccessObject? _AOB_Id;
    private readonly Tables.ACL_AccessLevel _ACL_Id;

    public MethodAccessAttribute() {}

    public MethodAccessAttribute(Tables.AOB_AccessObject AOB_Id, Tables.ACL_AccessLevel ACL_Id)
    {
        _AOB_Id = AOB_Id;
        _ACL_Id = ACL_Id;
    }
    /// <summary>
    /// The level stays at None, so the requirement names only an access object.
    /// </summary>
    public MethodAccessAttribute(Tables.AOB_AccessObject AOB_Id)
    {
        _AOB_Id = AOB_Id;
    }

    /// <summary>
    /// Casts the integer to the level enum without a range check, so a number outside the defined
    /// levels is stored as it is.
    /// </summary>
    public MethodAccessAttribute(Tables.AOB_AccessObject AOB_Id, int ACL_Id) : this(AOB_Id, (Tables.ACL_AccessLevel)ACL_Id)
    {
    }
    public MethodAccessAttribute(Tables.ACL_AccessLevel ACL_Id)
    {
        _AOB_Id = null;
        _ACL_Id = ACL_Id;
    }
}
