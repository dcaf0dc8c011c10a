using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Data.SqlClient;

namespace Cyritia.Main.Server.Tests;

/// <summary>
/// Stands in for SQL Server at IDatabaseAccess: records every call; NullIfZeroOrEmpty passes values
/// through, a procedure is answered from Procedures by name, else by the test's answer (Succeeding
/// unless the test gives its own); a returned exception is thrown, and an unanswered value type
/// comes back as its default.
/// </summary>
public class TestDatabase : DispatchProxy
{
    public List<(string Name, object?[] Args)> Calls { get; } = [];
    public Dictionary<string, Func<object[], object>> Procedures { get; } = [];
    Func<MethodInfo, object?[], object?> _answer = null!;

    public static (IDatabaseAccess access, TestDatabase db) Create(Func<MethodInfo, object?[], object?>? answer = null)
    {
        var access = Create<IDatabaseAccess, TestDatabase>();
        var db = (TestDatabase)(object)access;
        db._answer = answer ?? Succeeding;
        return (access, db);
    }

    /// <summary>
    /// Answers each procedure with the test's tables for it (none: no tables; a scalar is the first
    /// cell; a non-query succeeds); the other calls, such as LoadModels and GetIdDataTable, which
    /// need no database, run on the real DatabaseAccess.
    /// </summary>
    public static (IDatabaseAccess access, TestDatabase db) Create(Func<string, DataTable[]?> tables)
    {
        var real = new DatabaseAccess(null, null);
        return Create((method, args) =>
        {
            if (!IsProcedure(method.Name))
                return method.Invoke(real, args);
            var ds = new DataSet();
            foreach (var table in tables((string)args[^2]!) ?? [])
                ds.Tables.Add().Merge(table);
            return method.Name switch
            {
                "ExecuteScalar" => ds.Tables.Cast<DataTable>().FirstOrDefault()?.Rows[0][0],
                "ExecuteNonQuery" => true,
                "ExecuteModels" => typeof(IDatabaseAccess).GetMethod("LoadModels", [typeof(DataSet)])!.MakeGenericMethod(method.GetGenericArguments()).Invoke(real, [ds]),
                _ => ds,
            };
        });
    }

    /// <summary>Answers as if all goes well: a begun transaction, true, 0, or twelve empty tables.</summary>
    static object? Succeeding(MethodInfo method, object?[] args) => method.Name switch
    {
        "OpenNewConnectionAndBeginTransaction" => RuntimeHelpers.GetUninitializedObject(typeof(SqlTransaction)),
        "CommitTransactionAndCloseConnection" or "ExecuteNonQuery" => true,
        "ExecuteScalar" => 0,
        "ExecuteDataSet" => Set([.. Enumerable.Range(0, 12).Select(_ => new DataTable())]),
        _ => null,
    };

    static bool IsProcedure(string name) => name is "ExecuteDataSet" or "ExecuteScalar" or "ExecuteNonQuery" or "ExecuteModels";

    /// <summary>Each procedure call as its name followed by its key-value list.</summary>
    public IEnumerable<object[]> ProcedureCalls
    {
        get { lock (Calls) return Calls.Where(c => IsProcedure(c.Name)).Select(c => (object[])[c.Args[^2]!, .. (object[])c.Args[^1]!]).ToList(); }
    }

    /// <summary>The file storage and POD procedures called, in order (not the cache and order loads).</summary>
    public string FileAndPodCalls() => string.Join(" ", ProcedureCalls.Select(c => (string)c[0]).Where(p => p.StartsWith("k2_fs") || p.Contains("_pod")));

    /// <summary>The values passed under the name, one for each call of the procedure.</summary>
    public object?[] Values(string procedure, string name) =>
        ProcedureCalls.Where(c => (string)c[0] == procedure).Select(c => Value(c, name)).ToArray();

    public object? Arg(string procedure, string name) => Values(procedure, name).Single();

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
        lock (Calls) Calls.Add((method!.Name, args!));
        if (method.Name == "NullIfZeroOrEmpty")
            return args![0];
        var result = IsProcedure(method.Name) && Procedures.TryGetValue((string)args![^2]!, out var answer)
            ? answer((object[])args[^1]!)
            : _answer(method, args!);
        if (result is Exception e)
            throw e;
        return result ?? (method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null);
    }
}
