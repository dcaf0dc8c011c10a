/*
 * Event payload carrying a single DriverMessage to event handlers.
 */
using Cyritia.Main.Model.Dispatch;
using System;

namespace Cyritia.Main.Order.DispatchV2
{
    public class DriverMessageEventArgs : EventArgs
    {
        public DriverMessage DriverMessage { get; set; }
    }
}
