using System.ComponentModel;

namespace Cyritia.Main.Web.Interfaces
{
    /// <summary>
    /// Which part of an order a property change forwarded to a web client belongs to.
    /// </summary>
    public enum PropertyChangedTypeWeb
    {
        No_Type,
        Package,
        Product,
        Notification,
        PriceItem
    }

    /// <summary>
    /// Receives the property changes of an order that a web client has open, to send them to that
    /// client's connection.
    /// </summary>
    public interface IHandlePropertyChanged
    {
        void HandleOnPropertyChanged(string connection, PropertyChangedTypeWeb type, object sender, PropertyChangedEventArgs e);
    }
}
