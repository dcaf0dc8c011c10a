using System.Data;
using System.Reflection;

namespace Cyritia.Main.Server.Tests;

/// <summary>
/// IDatabaseAccess without a database: NullIfZeroOrEmpty passes values through, and
/// ExecuteScalar records its call and answers with the rows of the table it was given.
/// </summary>
public class FakeDatabase : DispatchProxy
{
    public List<object[]> ScalarCalls { get; } = [];

    public static (IDatabaseAccess access, FakeDatabase fake) Create()
    {
        var access = DispatchProxy.Create<IDatabaseAccess, FakeDatabase>();
        return (access, (FakeDatabase)(object)access);
    }

    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        switch (method!.Name)
        {
            case "NullIfZeroOrEmpty":
                return args![0];
            case "ExecuteScalar":
                var keyValues = (object[])args![^1]!;
                ScalarCalls.Add([args[^2]!, .. keyValues]);
                return keyValues.OfType<DataTable>().Sum(t => t.Rows.Count);
            default:
                throw new NotSupportedException(method.Name);
        }
    }
}
