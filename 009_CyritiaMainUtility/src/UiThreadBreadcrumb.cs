using System;

namespace Cyritia.Main.Utility;

/// <summary>
/// Lightweight crash-breadcrumb state: shared, volatile strings that the
/// log sink reads on a watchdog thread to tell us WHICH window / command /
/// cloud-call the app was in right before a native crash or ANR — even
/// though the crashed thread itself can't run any more C#.
/// <para>
/// Platform layers only WRITE (fire-and-forget, nanosecond overhead); the
/// Utility log sink only READS, and only from a watchdog thread, so this
/// class needs no locking. Grab-bag of names rather than one concern — they
/// all serve the single goal of fingerprinting-by-location-at-crash.
/// </para>
/// </summary>
public static class UiThreadBreadcrumb
{
    /// <summary>
    /// Stays -1 until Initialize runs. Managed thread IDs are positive, so until then
    /// SetCurrentCloudCall ignores every thread.
    /// </summary>
    private static int _uiThreadId = -1;
    private static volatile string _lastCreatedWindow;
    private static volatile string _currentCloudCall;
    private static volatile string _executingCommand;
    private static volatile string _lastExecutedCommand;

    /// <summary>Record the CURRENT thread as the UI thread (call once on
    /// the UI thread at startup). SetCurrentCloudCall then no-ops on any
    /// other thread so a background cloud call can't clobber the UI one.</summary>
    public static void Initialize() => _uiThreadId = Environment.CurrentManagedThreadId;

    public static void SetLastCreatedWindow(string windowName) => _lastCreatedWindow = windowName;
    /// <summary>
    /// The getters return "" instead of null, so the watchdog reader can format them without null
    /// checks.
    /// </summary>
    public static string GetLastCreatedWindow() => _lastCreatedWindow ?? "";

    public static void SetCurrentCloudCall(string path)
    {
        if (Environment.CurrentManagedThreadId != _uiThreadId) return;
        _currentCloudCall = path;
    }

    public static string GetCurrentCloudCall() => _currentCloudCall ?? "";

    public static void SetExecutingCommand(string name) => _executingCommand = name;
    /// <summary>
    /// Null marks that no command is running. The getter reports it as "".
    /// </summary>
    public static void ClearExecutingCommand() => _executingCommand = null;
    public static string GetExecutingCommand() => _executingCommand ?? "";

    public static void SetLastExecutedCommand(string name) => _lastExecutedCommand = name;
    public static string GetLastExecutedCommand() => _lastExecutedCommand ?? "";

    /// <summary>
    /// Names a command delegate as "Class.CleanLambdaMethodName", for the
    /// command-started/completed debug lines and this class's breadcrumbs.
    /// Platform layers delegate here so the format lives in one place.
    /// </summary>
    public static string ExtractDelegateName(Delegate d)
    {
        // Lambda closure classes have names starting with "<>". Stepping to DeclaringType gives
        // the class that contains the lambda. A static method has no Target, so its declaring type
        // is used instead.
        var type = d.Target?.GetType();
        if (type != null && type.Name.StartsWith("<>"))
            type = type.DeclaringType;

        var declaringTypeName = type?.Name ?? d.Method.DeclaringType?.Name;
        var methodName = CleanMethodName(d.Method.Name);
        return declaringTypeName == null ? methodName : $"{declaringTypeName}.{methodName}";
    }

    /// <summary>
    /// A name like "&lt;OnLoad&gt;b__3_0" becomes "OnLoad[lambda]", and ".ctor" becomes "ctor". A
    /// name without a usable "&lt;...&gt;" pair is returned unchanged.
    /// </summary>
    private static string CleanMethodName(string name)
    {
        if (!name.Contains('<'))
            return name;

        var startIndex = name.IndexOf('<') + 1;
        var endIndex = name.IndexOf('>');
        if (endIndex <= startIndex)
            return name;

        var methodName = name.Substring(startIndex, endIndex - startIndex);
        if (methodName == ".ctor")
            methodName = "ctor";

        return methodName + "[lambda]";
    }
}
