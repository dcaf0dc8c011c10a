// Stands in for Telerik.Windows.DragDrop of Telerik UI for WPF (drag payloads), as far as
// CustomControls calls it. A payload hands on to a WPF DataObject; WPF's own drag and drop
// carries it.
using System.Windows;

namespace Telerik.Windows.DragDrop
{
    public interface IDragPayload : IDataObject
    {
    }

    public static class DragDropPayloadManager
    {
        public static IDragPayload GeneratePayload(Behaviors.DataConverter converter) => new DragPayload();

        /// <summary>The data stored under format, or null when the object holds none.</summary>
        public static object GetDataFromObject(object draggedObject, string format)
        {
            var data = draggedObject as IDataObject;
            return data != null && data.GetDataPresent(format) ? data.GetData(format) : null;
        }

        /// <summary>Hands every call on to a WPF DataObject.</summary>
        private sealed class DragPayload : IDragPayload
        {
            private readonly DataObject _data = new();

            public object GetData(string format) => _data.GetData(format);
            public object GetData(Type format) => _data.GetData(format);
            public object GetData(string format, bool autoConvert) => _data.GetData(format, autoConvert);
            public bool GetDataPresent(string format) => _data.GetDataPresent(format);
            public bool GetDataPresent(Type format) => _data.GetDataPresent(format);
            public bool GetDataPresent(string format, bool autoConvert) => _data.GetDataPresent(format, autoConvert);
            public string[] GetFormats() => _data.GetFormats();
            public string[] GetFormats(bool autoConvert) => _data.GetFormats(autoConvert);
            public void SetData(object data) => _data.SetData(data);
            public void SetData(string format, object data) => _data.SetData(format, data);
            public void SetData(Type format, object data) => _data.SetData(format, data);
            public void SetData(string format, object data, bool autoConvert) => _data.SetData(format, data, autoConvert);
        }
    }
}

namespace Telerik.Windows.DragDrop.Behaviors
{
    public abstract class DataConverter
    {
    }
}
