/*
 * Forwards a RadGridView's DistinctValuesLoading event to weakly held listeners, so listening does
 * not tie a listener's lifetime to the grid's. AddListener and RemoveListener validate their
 * arguments and delegate to the manager instance that CurrentManager looks up or creates. The base
 * class drives StartListening and StopListening as a grid gains its first listener or loses its
 * last. These add or remove OnSomeEvent on the grid, on the application dispatcher thread when the
 * caller is not on it. OnSomeEvent passes each event on through DeliverEvent.
 */
#region

using System;
using System.Windows;
using Cyritia.Main.Utility;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    public class DistinctValuesLoadingWeakEventManager : WeakEventManager
    {
        private DistinctValuesLoadingWeakEventManager()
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

        public static void RemoveListener(object source, IWeakEventListener listener)
        {
            if ( source == null )
                throw new ArgumentNullException( "source" );
            if ( listener == null )
                throw new ArgumentNullException( "listener" );

            CurrentManager.ProtectedRemoveListener( source, listener );
        }

        /// <summary>
        /// Lazily creates the instance and registers it under this type, so AddListener and
        /// RemoveListener on the same thread act on one listener list.
        /// </summary>
        private static DistinctValuesLoadingWeakEventManager CurrentManager
        {
            get
            {
                var managerType = typeof( DistinctValuesLoadingWeakEventManager );
                var manager = (DistinctValuesLoadingWeakEventManager)GetCurrentManager( managerType );
                if ( manager == null )
                {
                    manager = new DistinctValuesLoadingWeakEventManager();
                    SetCurrentManager( managerType, manager );
                }
                return manager;
            }
        }

        protected override void StartListening(object source)
        {
            var typedSource = (RadGridView)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                typedSource.DistinctValuesLoading += OnSomeEvent;
            } else
            {
                // Dispatcher.Invoke blocks the calling thread until the subscription has run on
                // the dispatcher at DataBind priority.
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.DistinctValuesLoading += OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        protected override void StopListening(object source)
        {
            // The source must be a RadGridView; any other type fails this cast with
            // InvalidCastException.
            var typedSource = (RadGridView)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                typedSource.DistinctValuesLoading -= OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            // Any exception from removing the handler here is logged and
                            // swallowed, so StopListening returns normally.
                            typedSource.DistinctValuesLoading -= OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        /// <summary>
        /// Hands the grid and its event arguments unchanged to DeliverEvent for that grid's
        /// listeners.
        /// </summary>
        private void OnSomeEvent(object sender, GridViewDistinctValuesLoadingEventArgs e)
        {
            DeliverEvent( sender, e );
        }
    }
}
