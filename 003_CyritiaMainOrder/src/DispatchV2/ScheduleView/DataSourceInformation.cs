/*
 * Holds a pairing of a DispatchViewModel.DataSource value with a display name, both set once
 * through the constructor.
 */
namespace Cyritia.Main.Order.DispatchV2.ScheduleView
{
    public class DataSourceInformation
    {
        public DispatchViewModel.DataSource Type { get; set; }
        public string Name { get; set; }

        public DataSourceInformation(DispatchViewModel.DataSource type, string name)
        {
            Type = type;
            Name = name;
        }
    }
}
