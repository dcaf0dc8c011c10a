/*
 * Makes a FrameworkElement's GotKeyboardFocus event available to weakly referenced listeners, so
 * listening does not keep them alive. AddListener and RemoveListener reject nulls and delegate to
 * the instance from CurrentManager. When an element gains its first listener or loses its last,
 * the base class calls StartListening or StopListening. These add or remove OnSomeEvent on the
 * element, on the application dispatcher thread when the caller is on another thread. OnSomeEvent
 * forwards each event through DeliverEvent.
 */
#region

using System;
using System.Windows;
using System.Windows.Input;
using Cyritia.Main.Utility;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    public class GotKeyboardFocusWeakEventManager : WeakEventManager
    {
        private GotKeyboardFocusWeakEventManager()
        {
        }

        public static void AddListener(object source, IWeakEventListener listener)
        {
            if ( source == null )
                throw new ArgumentNullException( "source" );
            if ( listener == null )
                throw new ArgumentNullException( "listener" );

            CurrentManager.ProtectedAddListener( source, listener );
        }

        /// <summary>
        /// Both arguments must be non-null, and removal then goes to the shared instance.
        /// </summary>
        public static void RemoveListener(object source, IWeakEventListener listener)
        {
            if ( source == null )
                throw new ArgumentNullException( "source" );
            if ( listener == null )
                throw new ArgumentNullException( "listener" );

            CurrentManager.ProtectedRemoveListener( source, listener );
        }

        /// <summary>
        /// On first access, creates the instance and registers it with SetCurrentManager so later
        /// lookups return it.
        /// </summary>
        private static GotKeyboardFocusWeakEventManager CurrentManager
        {
            get
            {
                var managerType = typeof( GotKeyboardFocusWeakEventManager );
                var manager = (GotKeyboardFocusWeakEventManager)GetCurrentManager( managerType );
                if ( manager == null )
                {
                    manager = new GotKeyboardFocusWeakEventManager();
                    SetCurrentManager( managerType, manager );
                }
                return manager;
            }
        }

        protected override void StartListening(object source)
        {
            var typedSource = (FrameworkElement)source;
            // With no Application, or on its dispatcher thread, the handler is attached directly
            // and errors propagate to the caller.
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                // GotKeyboardFocus bubbles, so focus moving to a descendant also reaches this
                // handler unless it is already handled.
                typedSource.GotKeyboardFocus += OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        // Only failures inside the dispatcher call are caught and logged.
                        try
                        {
                            typedSource.GotKeyboardFocus += OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        protected override void StopListening(object source)
        {
            var typedSource = (FrameworkElement)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                typedSource.GotKeyboardFocus -= OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.GotKeyboardFocus -= OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        /// <summary>
        /// The KeyboardFocusChangedEventArgs carry the old and new focused elements and are passed
        /// unchanged to DeliverEvent.
        /// </summary>
        private void OnSomeEvent(object sender, KeyboardFocusChangedEventArgs e)
        {
            DeliverEvent( sender, e );
        }
    }
}
