#region

using System.Windows;
using Telerik.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for RadDateTimePicker.ParseDateTimeValue: typed text is to be parsed; a listener may set the result.
    /// </summary>
    public class ParseDateTimeValueWeakEventManager : SourceEventWeakEventManager<ParseDateTimeValueWeakEventManager, RadDateTimePicker>
    {
        private ParseDateTimeValueWeakEventManager()
        {
        }

        protected override void Subscribe(RadDateTimePicker source) => source.ParseDateTimeValue += OnSomeEvent;

        protected override void Unsubscribe(RadDateTimePicker source) => source.ParseDateTimeValue -= OnSomeEvent;
    }
}
