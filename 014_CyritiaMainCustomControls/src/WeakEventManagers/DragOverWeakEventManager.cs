/*
 * Carries a FrameworkElement's DragOver event to listeners through weak references, so subscribing
 * does not extend a listener's lifetime. AddListener and RemoveListener validate arguments and use
 * the instance held by CurrentManager. As an element gains its first listener or loses its last,
 * the base class calls StartListening or StopListening. These attach or detach OnSomeEvent,
 * marshalling to the application dispatcher thread if needed. OnSomeEvent then calls DeliverEvent.
 */
#region

using System;
using System.Windows;
using Cyritia.Main.Utility;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    public class DragOverWeakEventManager : WeakEventManager
    {
        private DragOverWeakEventManager()
        {
        }

        /// <summary>
        /// Both arguments are required; a null one throws ArgumentNullException.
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

        private static DragOverWeakEventManager CurrentManager
        {
            get
            {
                var managerType = typeof( DragOverWeakEventManager );
                // This is null on first use, which triggers creation and registration below.
                var manager = (DragOverWeakEventManager)GetCurrentManager( managerType );
                if ( manager == null )
                {
                    manager = new DragOverWeakEventManager();
                    SetCurrentManager( managerType, manager );
                }
                return manager;
            }
        }

        protected override void StartListening(object source)
        {
            // The source must be a FrameworkElement, or the cast throws.
            var typedSource = (FrameworkElement)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                typedSource.DragOver += OnSomeEvent;
            } else
            {
                // Invoke is synchronous: the calling thread waits while the dispatcher runs the
                // subscription at DataBind priority.
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.DragOver += OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            // The exception is logged and swallowed, so a failed subscription on
                            // the dispatcher does not reach StartListening's caller.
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
                // Detaching directly here mirrors the direct attach in StartListening.
                typedSource.DragOver -= OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.DragOver -= OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        /// <summary>
        /// DragOver is raised repeatedly while a drag moves over the element, and each occurrence
        /// is forwarded unchanged to DeliverEvent.
        /// </summary>
        private void OnSomeEvent(object sender, DragEventArgs e)
        {
            DeliverEvent( sender, e );
        }
    }
}
