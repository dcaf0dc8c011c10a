/*
 * Passes a FrameworkElement's GotFocus event to listeners that the element holds only weakly.
 * AddListener and RemoveListener require non-null arguments and work through the instance from
 * CurrentManager. The base class calls StartListening for an element's first listener and
 * StopListening after its last. Both attach or detach OnSomeEvent, running on the application
 * dispatcher thread when invoked from another thread. OnSomeEvent hands each event to
 * DeliverEvent.
 */
#region

using System;
using System.Windows;
using Cyritia.Main.Utility;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    public class GotFocusWeakEventManager : WeakEventManager
    {
        /// <summary>
        /// Private so that only CurrentManager creates an instance.
        /// </summary>
        private GotFocusWeakEventManager()
        {
        }

        /// <summary>
        /// A null source or listener throws ArgumentNullException.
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
        /// Looks up the instance registered for this type, and creates and registers one the first
        /// time.
        /// </summary>
        private static GotFocusWeakEventManager CurrentManager
        {
            get
            {
                var managerType = typeof( GotFocusWeakEventManager );
                var manager = (GotFocusWeakEventManager)GetCurrentManager( managerType );
                if ( manager == null )
                {
                    manager = new GotFocusWeakEventManager();
                    SetCurrentManager( managerType, manager );
                }
                return manager;
            }
        }

        protected override void StartListening(object source)
        {
            // The cast throws InvalidCastException unless the source is a FrameworkElement.
            var typedSource = (FrameworkElement)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                // GotFocus bubbles, so this handler also fires when a descendant of the element
                // gets logical focus and the event is not yet handled.
                typedSource.GotFocus += OnSomeEvent;
            } else
            {
                // A blocking Invoke at DataBind priority runs the subscription on the dispatcher,
                // and exceptions there are logged instead of thrown.
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.GotFocus += OnSomeEvent;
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
                typedSource.GotFocus -= OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.GotFocus -= OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        /// <summary>
        /// Sender is the element the handler is attached to, while e.Source can be a descendant;
        /// both go to DeliverEvent unchanged.
        /// </summary>
        private void OnSomeEvent(object sender, RoutedEventArgs e)
        {
            DeliverEvent( sender, e );
        }
    }
}
