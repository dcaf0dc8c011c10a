/*
 * Delivers a FrameworkElement's DragEnter event to weakly referenced listeners, so an element does
 * not keep its subscribers alive. Registration goes through AddListener and RemoveListener, which
 * reject null arguments and call into the instance from CurrentManager. WeakEventManager calls
 * StartListening for an element's first listener and StopListening after its last. These attach or
 * detach OnSomeEvent, going through the application dispatcher thread when called from elsewhere.
 */
#region

using System;
using System.Windows;
using Cyritia.Main.Utility;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    [CodeIsUsed]
    public class DragEnterWeakEventManager : WeakEventManager
    {
        /// <summary>
        /// Private so that instances come only from CurrentManager.
        /// </summary>
        private DragEnterWeakEventManager()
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
        /// First use creates the instance and stores it with SetCurrentManager; later calls get
        /// that same instance back from GetCurrentManager.
        /// </summary>
        private static DragEnterWeakEventManager CurrentManager
        {
            get
            {
                var managerType = typeof( DragEnterWeakEventManager );
                var manager = (DragEnterWeakEventManager)GetCurrentManager( managerType );
                if ( manager == null )
                {
                    manager = new DragEnterWeakEventManager();
                    SetCurrentManager( managerType, manager );
                }
                return manager;
            }
        }

        protected override void StartListening(object source)
        {
            // Any FrameworkElement works as a source; other types make the cast throw
            // InvalidCastException.
            var typedSource = (FrameworkElement)source;
            if ( global::System.Windows.Application.Current == null ||
                 global::System.Windows.Application.Current.Dispatcher.CheckAccess() )
            {
                // DragEnter is a routed event, so this handler also receives DragEnter that
                // bubbles up from the element's children, unless one of them marks it handled.
                typedSource.DragEnter += OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.DragEnter += OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            // Failures in the marshalled call are logged and not rethrown, unlike
                            // the direct branch.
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
                typedSource.DragEnter -= OnSomeEvent;
            } else
            {
                global::System.Windows.Application.Current.Dispatcher.Invoke(
                    global::System.Windows.Threading.DispatcherPriority.DataBind,
                    (global::System.Action)( () =>
                    {
                        try
                        {
                            typedSource.DragEnter -= OnSomeEvent;
                        } catch ( Exception ex )
                        {
                            Util.LogError( ex );
                        }
                    } ) );
            }
        }

        /// <summary>
        /// Sends the element and its DragEventArgs to DeliverEvent, so listeners see the same args
        /// object and can set Effects or Handled on it.
        /// </summary>
        private void OnSomeEvent(object sender, DragEventArgs e)
        {
            DeliverEvent( sender, e );
        }
    }
}
