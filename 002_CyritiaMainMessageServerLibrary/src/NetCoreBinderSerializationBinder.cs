using System.Text.RegularExpressions;
using Newtonsoft.Json.Serialization;
using System;

namespace Cyritia.Main.Message.Server.Library;

internal partial class NetCoreBinderSerializationBinder : DefaultSerializationBinder
{
    // https://github.com/dotnet/announcements/issues/84
    // There is no game changer bullet. You cannot have both changes. Probably the best you can do would be to add your own logic to remove the 
    // version from the assembly name when reading.
    public override Type BindToType(string assemblyName, string typeName)
    {
        // This cheap check runs first so the regex only runs on names that mention the new core
        // library.
        if (assemblyName != null && assemblyName.AsSpan().Contains("System.Private.CoreLib".AsSpan(), StringComparison.OrdinalIgnoreCase))
            assemblyName = regex.Replace(assemblyName, "mscorlib");
        // Generic type names embed assembly-qualified arguments, for example
        // List`1[[System.String, System.Private.CoreLib, ...]], so they need the same rewrite.
        if (typeName != null && typeName.AsSpan().Contains("System.Private.CoreLib".AsSpan(), StringComparison.OrdinalIgnoreCase))
            typeName = regex.Replace(typeName, "mscorlib");
        
        return base.BindToType(assemblyName, typeName);
    }
    
    [GeneratedRegex("System\\.Private\\.CoreLib(, Version=[\\d\\.]+)?(, Culture=[\\w-]+)?(, PublicKeyToken=[\\w\\d]+)?")]
    private static partial Regex CoreLibAssemblyNameRegex();

    static readonly Regex regex = CoreLibAssemblyNameRegex();
}
