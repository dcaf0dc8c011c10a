/*
 * Relays the Elapsed event of a System.Timers.Timer to weakly held listeners, so a running timer
 * does not keep them from being collected. AddListener and RemoveListener check for null and use
 * the instance from CurrentManager. The base class calls StartListening when a timer gets its
 * first listener and StopListening when it has none. These attach or detach OnSomeEvent, switching
 * to the WPF dispatcher thread when one exists and the caller is elsewhere.
 */
#region

using System;
using System.Timers;
using Timer = System.Timers.Timer;
using System.Windows;
using Cyritia.Main.Utility;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    public class ElapsedWeakEventManager : WeakEventManager
    {
        private ElapsedWeakEventManager()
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
        /// First access creates and registers the instance; later accesses return it.
        /// </summary>
        private static ElapsedWeakEventManager CurrentManager
        {
            get
            {
                var managerType = typeof( ElapsedWeakEventManager );
                var manager = (ElapsedWeakEventManager)GetCurrentManager( managerType );
                if ( manager == null )
                {
                    manager = new ElapsedWeakEventManager();
                    SetCurrentManager( managerType, manager );
                }
                return manager;
            }
        }

        protected override void StartListening(object source)
        {
            // Sources must be System.Timers.Timer; another type fails the cast.
            var typedSource = (Timer)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                typedSource.Elapsed += OnSomeEvent;
            } else
            {
                // From a non-dispatcher thread, the subscription is sent to the dispatcher
                // synchronously at DataBind priority, and any exception there is logged rather
                // than thrown.
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.Elapsed += OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        protected override void StopListening(object source)
        {
            var typedSource = (Timer)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                // Outside the dispatcher case, detaching happens on the calling thread.
                typedSource.Elapsed -= OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.Elapsed -= OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        /// <summary>
        /// This runs on whichever thread the timer raises Elapsed on, and DeliverEvent is called on
        /// that thread without a switch to the dispatcher.
        /// </summary>
        private void OnSomeEvent(object sender, ElapsedEventArgs e)
        {
            DeliverEvent( sender, e );
        }
    }
}
