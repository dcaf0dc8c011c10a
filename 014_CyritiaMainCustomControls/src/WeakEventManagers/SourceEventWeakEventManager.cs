#region

using System;
using System.Windows;
using Cyritia.Main.Utility;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Base of the weak-event managers that follow one event of one source type. The source keeps
    /// a reference to the manager only, not to the listeners. Hooking and unhooking run on the UI
    /// thread as in the managers beside it: directly when there is no Application or the caller is
    /// on the UI thread, else through a blocking Invoke at DataBind priority whose errors are logged.
    /// </summary>
    public abstract class SourceEventWeakEventManager<TManager, TSource> : WeakEventManager
        where TManager : SourceEventWeakEventManager<TManager, TSource>
    {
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

        private static TManager CurrentManager
        {
            get
            {
                var managerType = typeof( TManager );
                // Looked up per dispatcher thread; the first call on a thread creates and stores it.
                var manager = (TManager)GetCurrentManager( managerType );
                if ( manager == null )
                {
                    manager = (TManager)Activator.CreateInstance( managerType, true );
                    SetCurrentManager( managerType, manager );
                }
                return manager;
            }
        }

        /// <summary>A source that is not a TSource throws InvalidCastException here.</summary>
        protected override void StartListening(object source)
        {
            var typedSource = (TSource)source;
            OnUIThread( () => Subscribe( typedSource ) );
        }

        protected override void StopListening(object source)
        {
            var typedSource = (TSource)source;
            OnUIThread( () => Unsubscribe( typedSource ) );
        }

        protected abstract void Subscribe(TSource source);

        protected abstract void Unsubscribe(TSource source);

        /// <summary>
        /// The same event arguments object reaches the listeners, so what they set on it (Handled)
        /// applies to the event.
        /// </summary>
        protected void OnSomeEvent(object sender, EventArgs e)
        {
            DeliverEvent( sender, e );
        }

        private static void OnUIThread(Action action)
        {
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                action();
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            action();
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }
    }
}
