// Stands in for Telerik.Windows.Data of Telerik UI for WPF: sort descriptors and the aggregate
// functions a grid column shows in its footer, as far as CustomControls calls them.
using System.Collections.ObjectModel;

namespace Telerik.Windows.Data
{
    public interface ISortDescriptor
    {
    }

    public class SortDescriptorCollection : ObservableCollection<ISortDescriptor>
    {
    }

    public abstract class AggregateFunction
    {
        public string SourceField { get; set; }
        public string ResultFormatString { get; set; }
    }

    public abstract class EnumerableSelectorAggregateFunction : AggregateFunction
    {
        public Type SourceFieldType { get; set; }
    }

    public class CountFunction : AggregateFunction { }
    public class AverageFunction : EnumerableSelectorAggregateFunction { }
    public class FirstFunction : AggregateFunction { }
    public class LastFunction : AggregateFunction { }
    public class MaxFunction : EnumerableSelectorAggregateFunction { }
    public class MinFunction : EnumerableSelectorAggregateFunction { }
    public class SumFunction : EnumerableSelectorAggregateFunction { }
}
