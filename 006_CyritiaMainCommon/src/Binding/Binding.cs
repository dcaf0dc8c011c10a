/*
 * Holds one or more binding paths with an optional converter and format; a null paths array
 * becomes empty.
 */
namespace Cyritia.Main.Common.Binding
{
    public class Binding
    {
        public string[] Paths { get; set; } = [];

        public Binding(params string[] paths)
        {
            Paths = paths ?? [];
        }

        public Converters? Converter { get; set; }

        public string? StringFormat { get; set; }
    }
}
