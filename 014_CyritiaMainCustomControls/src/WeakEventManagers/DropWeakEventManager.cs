/*
 * Routes the Drop event of a FrameworkElement to listeners that it references only weakly.
 * AddListener and RemoveListener guard against null and pass to the instance from CurrentManager.
 * The WeakEventManager base decides when a source needs a handler and calls StartListening or
 * StopListening. Those attach or detach OnSomeEvent on the element, either directly on the
 * dispatcher thread or through a synchronous Dispatcher.Invoke from any other thread. OnSomeEvent
 * feeds each drop into DeliverEvent.
 */
#region

using System;
using System.Windows;
using Cyritia.Main.Utility;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    public class DropWeakEventManager : WeakEventManager
    {
        /// <summary>
        /// Private constructor so that CurrentManager alone creates the instance.
        /// </summary>
        private DropWeakEventManager()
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
        /// Rejects null arguments before handing removal to the shared instance.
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
        /// Each access looks up the registered instance, creating and registering it if none exists
        /// yet.
        /// </summary>
        private static DropWeakEventManager CurrentManager
        {
            get
            {
                var managerType = typeof( DropWeakEventManager );
                var manager = (DropWeakEventManager)GetCurrentManager( managerType );
                if ( manager == null )
                {
                    manager = new DropWeakEventManager();
                    SetCurrentManager( managerType, manager );
                }
                return manager;
            }
        }

        protected override void StartListening(object source)
        {
            // The cast fails with InvalidCastException for anything that is not a
            // FrameworkElement.
            var typedSource = (FrameworkElement)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                // A handler attached this way receives Drop only when no child has already marked
                // it handled.
                typedSource.Drop += OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            // The catch logs through Util.LogError, so an error raised on the
                            // dispatcher is not rethrown.
                            typedSource.Drop += OnSomeEvent;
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
                typedSource.Drop -= OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.Drop -= OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        /// <summary>
        /// Listeners receive the same DragEventArgs the element raised, including its Data.
        /// </summary>
        private void OnSomeEvent(object sender, DragEventArgs e)
        {
            DeliverEvent( sender, e );
        }
    }
}
