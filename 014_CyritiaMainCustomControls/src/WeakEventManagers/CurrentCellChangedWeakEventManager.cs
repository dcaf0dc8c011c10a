/*
 * Lets objects listen to a WPF DataGrid's CurrentCellChanged event through weak references, so the
 * grid does not keep them alive. Callers register with AddListener and unregister with
 * RemoveListener, and both go to the per-type instance from CurrentManager. When the first
 * listener for a grid arrives, the base class calls StartListening, which attaches OnSomeEvent.
 * When the last listener leaves, it calls StopListening to detach it. Either step runs on the
 * application dispatcher thread if the caller is elsewhere.
 */
#region

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Cyritia.Main.Utility;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    public class CurrentCellChangedWeakEventManager : WeakEventManager
    {
        private CurrentCellChangedWeakEventManager()
        {
        }

        /// <summary>
        /// A null source or listener throws ArgumentNullException and nothing is registered.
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

        private static CurrentCellChangedWeakEventManager CurrentManager
        {
            get
            {
                var managerType = typeof( CurrentCellChangedWeakEventManager );
                // GetCurrentManager yields null until an instance has been stored with
                // SetCurrentManager below.
                var manager = (CurrentCellChangedWeakEventManager)GetCurrentManager( managerType );
                if ( manager == null )
                {
                    manager = new CurrentCellChangedWeakEventManager();
                    SetCurrentManager( managerType, manager );
                }
                return manager;
            }
        }

        protected override void StartListening(object source)
        {
            var typedSource = (DataGrid)source;
            // Without a WPF Application there is no dispatcher to marshal to, so the handler is
            // attached directly on the calling thread.
            if ( global::System.Windows.Application.Current == null ||
                 Application.Current.Dispatcher.CheckAccess() )
            {
                typedSource.CurrentCellChanged += OnSomeEvent;
            } else
            {
                Application.Current.Dispatcher.Invoke(
                    DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        // Errors here are caught and logged, whereas in the direct branch they
                        // propagate to StartListening's caller.
                        try
                        {
                            typedSource.CurrentCellChanged += OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        protected override void StopListening(object source)
        {
            // The source must be a DataGrid; another type makes the cast throw.
            var typedSource = (DataGrid)source;
            if ( Application.Current == null ||
                 Application.Current.Dispatcher.CheckAccess() )
            {
                typedSource.CurrentCellChanged -= OnSomeEvent;
            } else
            {
                Application.Current.Dispatcher.Invoke(
                    DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.CurrentCellChanged -= OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        /// <summary>
        /// Forwards the event with its plain EventArgs to DeliverEvent for the listeners of this
        /// grid.
        /// </summary>
        private void OnSomeEvent(object sender, EventArgs e)
        {
            DeliverEvent( sender, e );
        }
    }
}
