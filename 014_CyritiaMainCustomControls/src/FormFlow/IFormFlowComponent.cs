/*
 * Members a form-flow control exposes: its flow data, mandatory and enabled flags, stop checks,
 * and focusing by destination.
 */
using System.Windows;

using Cyritia.Main.Common.FormFlow;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.FormFlow
{
    public interface IFormFlowComponent {
        FormFlowControlData FormFlowData { get; }

        bool Mandatory { get; set; }
        bool FormFlowEnabled { get; set; }
        bool IsValidStop { get; }
        bool HasMajorStopChildren { get; }

        void SetFocus(Destinations dest);
    }
}
