/*
 * Relays a RadGridView's CopyingCellClipboardContent event to listeners that the grid holds only
 * weakly, so a subscriber can be collected while the grid lives on. AddListener and RemoveListener
 * check their arguments and pass through to the shared instance that CurrentManager supplies. The
 * base class calls StartListening when a grid gains its first listener and StopListening when it
 * loses its last. Those methods hook OnSomeEvent onto the grid, moving to the application
 * dispatcher thread when needed. OnSomeEvent then hands each raised event to DeliverEvent.
 */
#region

using System;
using System.Windows;
using Cyritia.Main.Utility;
using Telerik.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    public class CopyingCellClipboardContentWeakEventManager : WeakEventManager
    {
        /// <summary>
        /// Private so that CurrentManager is the one place an instance is made and registered.
        /// </summary>
        private CopyingCellClipboardContentWeakEventManager()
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
        /// Returns the instance registered for this type, creating and registering it on first use
        /// so later calls on that thread reuse the same listener list.
        /// </summary>
        private static CopyingCellClipboardContentWeakEventManager CurrentManager
        {
            get
            {
                var managerType = typeof( CopyingCellClipboardContentWeakEventManager );
                var manager = (CopyingCellClipboardContentWeakEventManager)GetCurrentManager( managerType );
                if ( manager == null )
                {
                    manager = new CopyingCellClipboardContentWeakEventManager();
                    SetCurrentManager( managerType, manager );
                }
                return manager;
            }
        }

        protected override void StartListening(object source)
        {
            // The source must be a RadGridView, else this cast throws InvalidCastException.
            var typedSource = (RadGridView)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                typedSource.CopyingCellClipboardContent += OnSomeEvent;
            } else
            {
                // Off the dispatcher thread, the subscription runs synchronously there at DataBind
                // priority. A failure is logged through Util.LogError rather than thrown back to
                // the caller.
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.CopyingCellClipboardContent += OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        protected override void StopListening(object source)
        {
            var typedSource = (RadGridView)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                typedSource.CopyingCellClipboardContent -= OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.CopyingCellClipboardContent -= OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        /// <summary>
        /// Passes sender and arguments unchanged to DeliverEvent, which calls ReceiveWeakEvent on
        /// the listeners registered for that sender.
        /// </summary>
        private void OnSomeEvent(object sender, GridViewCellClipboardEventArgs e)
        {
            DeliverEvent( sender, e );
        }
    }
}
