using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Data.SqlClient;

namespace Cyritia.Main.Server.Tests;

/// <summary>
/// IDatabaseAccess without a database: every call is recorded; NullIfZeroOrEmpty passes values through,
/// a procedure is answered from Procedures by name, else by Answer (Succeeding unless the test gives its own);
/// a returned exception is thrown, and an unanswered value type comes back as its default.
/// </summary>
public class RecordingDatabase : DispatchProxy
{
    public List<(string Name, object?[] Args)> Calls { get; } = [];
    public Dictionary<string, Func<object[], object>> Procedures { get; } = [];
    public Func<string, object?[], object?> Answer { get; set; } = null!;

    public static (IDatabaseAccess access, RecordingDatabase fake) Create(Func<string, object?[], object?>? answer = null)
    {
        var access = DispatchProxy.Create<IDatabaseAccess, RecordingDatabase>();
        var fake = (RecordingDatabase)(object)access;
        fake.Answer = answer ?? Succeeding;
        return (access, fake);
    }

    /// <summary>Answers as if all goes well: a begun transaction, true, 0, or twelve empty tables.</summary>
    static object? Succeeding(string name, object?[] args) => name switch
    {
        "OpenNewConnectionAndBeginTransaction" => RuntimeHelpers.GetUninitializedObject(typeof(SqlTransaction)),
        "CommitTransactionAndCloseConnection" or "ExecuteNonQuery" => true,
        "ExecuteScalar" => 0,
        "ExecuteDataSet" => Set([.. Enumerable.Range(0, 12).Select(_ => new DataTable())]),
        _ => null,
    };

    static bool IsProcedure(string name) => name is "ExecuteDataSet" or "ExecuteScalar" or "ExecuteNonQuery";

    /// <summary>Each procedure call as its name followed by its key-value list.</summary>
    public IEnumerable<object[]> ProcedureCalls =>
        Calls.Where(c => IsProcedure(c.Name)).Select(c => (object[])[c.Args[^2]!, .. (object[])c.Args[^1]!]);

    /// <summary>The value sent under key in the last call of procedure.</summary>
    public object Sent(string procedure, string key) => Value(ProcedureCalls.Last(c => (string)c[0] == procedure), key);

    public static object Value(object[] keyValues, string key) => keyValues[Array.IndexOf(keyValues, key) + 1];

    /// <summary>A table whose columns are named and typed by its first row.</summary>
    public static DataTable Table(params (string Name, object Value)[][] rows)
    {
        var table = new DataTable();
        foreach (var (name, value) in rows[0])
            table.Columns.Add(name, value is DBNull ? typeof(object) : value.GetType());
        foreach (var row in rows)
            table.Rows.Add(row.Select(c => c.Value).ToArray());
        return table;
    }

    public static DataSet Set(params DataTable[] tables)
    {
        var ds = new DataSet();
        ds.Tables.AddRange(tables);
        return ds;
    }

    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        Calls.Add((method!.Name, args!));
        if (method.Name == "NullIfZeroOrEmpty")
            return args![0];
        var result = IsProcedure(method.Name) && Procedures.TryGetValue((string)args![^2]!, out var answer)
            ? answer((object[])args[^1]!)
            : Answer(method.Name, args!);
        if (result is Exception e)
            throw e;
        return result ?? (method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null);
    }
}
