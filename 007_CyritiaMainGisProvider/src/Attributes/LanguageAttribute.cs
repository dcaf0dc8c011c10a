namespace Cyritia.Main.GisProvider.Attributes
{
    /// <summary>
    /// The short language code of an enum member, such as "fi" for Finnish.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LanguageAttribute : Attribute
    {
        public string Code { get; }

        public LanguageAttribute(string code)
        {
            Code = code;
        }
    }
}
