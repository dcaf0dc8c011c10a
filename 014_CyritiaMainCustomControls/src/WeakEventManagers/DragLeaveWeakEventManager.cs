/*
 * Lets listeners follow the DragLeave event of any FrameworkElement while the element holds them
 * only weakly. AddListener and RemoveListener check for null and forward to the instance
 * CurrentManager provides. The base class then calls StartListening when an element gets its first
 * listener and StopListening once it has none. Those methods add or remove OnSomeEvent on the
 * element, going through the application dispatcher when the caller is on another thread.
 * OnSomeEvent passes each event to DeliverEvent.
 */
#region

using System;
using System.Windows;
using Cyritia.Main.Utility;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    [CodeIsUsed]
    public class DragLeaveWeakEventManager : WeakEventManager
    {
        private DragLeaveWeakEventManager()
        {
        }

        /// <summary>
        /// Throws ArgumentNullException for a null source or listener before anything is
        /// registered.
        /// </summary>
        public static void AddListener(object source, IWeakEventListener listener)
        {
            if ( source == null )
                throw new ArgumentNullException( "source" );
            if ( listener == null )
                throw new ArgumentNullException( "listener" );

            CurrentManager.ProtectedAddListener( source, listener );
        }

        public static void RemoveListener(object source, IWeakEventListener listener)
        {
            if ( source == null )
                throw new ArgumentNullException( "source" );
            if ( listener == null )
                throw new ArgumentNullException( "listener" );

            CurrentManager.ProtectedRemoveListener( source, listener );
        }

        /// <summary>
        /// Creates and registers the instance on first access, so all registrations on the thread
        /// share one manager.
        /// </summary>
        private static DragLeaveWeakEventManager CurrentManager
        {
            get
            {
                var managerType = typeof( DragLeaveWeakEventManager );
                var manager = (DragLeaveWeakEventManager)GetCurrentManager( managerType );
                if ( manager == null )
                {
                    manager = new DragLeaveWeakEventManager();
                    SetCurrentManager( managerType, manager );
                }
                return manager;
            }
        }

        protected override void StartListening(object source)
        {
            var typedSource = (FrameworkElement)source;
            // With no Application, or when already on its dispatcher thread, the handler is
            // subscribed right here.
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                typedSource.DragLeave += OnSomeEvent;
            } else
            {
                // Otherwise the subscription runs synchronously on the dispatcher at DataBind
                // priority, and any failure is logged rather than thrown.
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.DragLeave += OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        protected override void StopListening(object source)
        {
            // Follows the same thread rules as StartListening.
            var typedSource = (FrameworkElement)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                typedSource.DragLeave -= OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.DragLeave -= OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        /// <summary>
        /// Passes the element and its DragEventArgs straight to DeliverEvent for that element's
        /// listeners.
        /// </summary>
        private void OnSomeEvent(object sender, DragEventArgs e)
        {
            DeliverEvent( sender, e );
        }
    }
}
