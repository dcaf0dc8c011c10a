using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace Cyritia.Main.CustomControls.Utils
{
    /// <summary>
    /// WPF helpers of the client: running work on the UI thread, letting the UI repaint while the
    /// UI thread is busy, and brushes from stored colours.
    /// </summary>
    public static partial class ClientUtil
    {
        /// <summary>
        /// Runs the action at once when there is no Application or the caller is on the UI thread;
        /// else on the UI thread through a blocking Invoke at the given priority.
        /// </summary>
        public static void InvokeIfNeeded(Action action, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action, priority);
            }
        }

        /// <summary>
        /// Lets the current thread's dispatcher run what is queued down to Background priority
        /// (layout, rendering, input) and then returns, so a window repaints during long work.
        /// </summary>
        public static void AllowUIToUpdate()
        {
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                new DispatcherOperationCallback(_ =>
                {
                    frame.Continue = false;
                    return null;
                }), null);
            Dispatcher.PushFrame(frame);
        }

        public static SolidColorBrush GetBrush(Color color)
        {
            return new SolidColorBrush(color);
        }

        public static SolidColorBrush GetBrush(System.Drawing.Color color)
        {
            return GetBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
        }

        /// <summary>An ARGB colour as stored (see Common's ClientUtil.GetIntFromWpfColor).</summary>
        public static SolidColorBrush GetBrush(int color)
        {
            return GetBrush(System.Drawing.Color.FromArgb(color));
        }
    }
}
