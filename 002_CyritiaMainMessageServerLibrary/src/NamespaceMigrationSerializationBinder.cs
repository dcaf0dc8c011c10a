/*
 * Lets Json.NET map type names written under an old assembly and type name to a replacement Type,
 * and falls back to default binding when no migration matches.
 */
namespace Cyritia.Main.Message.Server.Library
{
    using System;
    using System.Linq;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;
    public class NamespaceMigration
    {
        public string FromAssembly { get; set; }
        public Type ToType { get; set; }
        public string FromType { get; set; }
    }

    /// <summary>
    /// Maps a serialized type from an old assembly and type name to a new type
    /// </summary>
    public class NamespaceMigrationSerializationBinder : DefaultSerializationBinder
    {
        readonly NamespaceMigration[] _migrations;
        public NamespaceMigrationSerializationBinder(params NamespaceMigration[] migrations)
        {
            _migrations = migrations;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            // The assembly matches by prefix, so "Old.Lib, Culture=neutral" matches FromAssembly
            // "Old.Lib", but the type name must match exactly. SingleOrDefault throws if two
            // migrations match.
            var migration = _migrations.SingleOrDefault(p => assemblyName != null && assemblyName.StartsWith(p.FromAssembly) && p.FromType == typeName);
            if (migration != null) return migration.ToType;
            return base.BindToType(assemblyName, typeName);
        }
    }
}
