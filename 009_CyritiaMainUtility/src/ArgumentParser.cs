using System.Collections.Generic;

namespace Cyritia.Main.Utility
{
    /// <summary>
    /// Command-line switches of the form "/name" or "/name:value", e.g. "/timeoutputdebuglevel:999".
    /// Names are case-sensitive; a switch without a value has the empty string as value.
    /// </summary>
    public class ArgumentParser
    {
        private readonly Dictionary<string, string> _values = new();

        public ArgumentParser(string[] args)
        {
            foreach (var arg in args)
            {
                var i = arg.IndexOf(':');
                _values[i < 0 ? arg : arg[..i]] = i < 0 ? "" : arg[(i + 1)..];
            }
        }

        public bool Contains(string name) => _values.ContainsKey(name);

        /// <summary>
        /// Null when the switch is absent.
        /// </summary>
        public string? GetValue(string name) => _values.GetValueOrDefault(name);
    }
}
