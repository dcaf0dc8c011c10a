namespace Cyritia.Main.Common.CacheItems.Attributes
{
    /// <summary>
    /// Names the row column a cache item property is loaded from; DoNotInsert marks a column that
    /// is read but never written back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataColumnAttribute : Attribute
    {
        public string Name { get; }

        public bool DoNotInsert { get; set; }

        public DataColumnAttribute(string name)
        {
            Name = name;
        }
    }
}
