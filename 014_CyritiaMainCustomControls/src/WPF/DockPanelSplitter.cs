using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Cyritia.Main.Common.CacheItems.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.CustomControls.WeakEventManagers;

namespace Cyritia.Main.CustomControls.WPF
{
    /// <summary>
    /// Represents a resize control which is docked inside a <see cref="DockPanel"/>, providing
    /// the user the ability to resize the docked neighbor by dragging this resize control.
    /// </summary>
    /// <remarks>
    /// The <c>DockPanelSplitter</c> is a lot like the <see cref="GridSplitter"/> but made for
    /// use with <see cref="DockPanel"/>.
    /// <para>
    /// Please note that although this control is re-templatable, it must be templated in a way
    /// as to keep the assumptions regarding the <see cref="ControlTemplate.TargetType"/>.
    /// </para>
    /// </remarks>
    /// <example>
    /// <code>
    /// <![CDATA[
    ///         <Window
    ///             x:Class="Company.Project.ExampleWindow"
    ///             xmlns:controls="clr-namespace:Company.Project.CustomControls">
    ///             
    ///             <DockPanel>
    ///                 <ListBox DockPanel.Dock="Left" />
    ///                 <controls:DockPanelSplitter DockPanel.Dock="Left" />
    ///                 <TextBox DockPanel.Dock="Top" />
    ///                 <TextBox />
    ///             </DockPanel>
    ///         </Window>
    /// 
    ///         <Style TargetType="{x:Type controls:DockPanelSplitter}">
    ///             <Setter Property="Background" Value="{DynamicResource ControlLightBrush}" />
    ///             <Setter Property="MinWidth" Value="1" />
    ///             <Setter Property="MinHeight" Value="1" />
    ///             <Setter Property="Template">
    ///                 <Setter.Value>
    ///                     <ControlTemplate TargetType="{x:Type controls:DockPanelSplitter}">
    ///                         <Border Background="{TemplateBinding Background}" />
    ///                     </ControlTemplate>
    ///                 </Setter.Value>
    ///             </Setter>
    ///         </Style>
    /// ]]>
    /// </code>
    /// </example>
    public class DockPanelSplitter : Control, IWeakEventListener
    {
        #region Dependency properties
        #region ProportionalResize

        ///<summary>
        /// Defines the <see cref="ProportionalResize"/> dependency property
        ///</summary>
        public static readonly DependencyProperty ProportionalResizeProperty =
            DependencyProperty.Register("ProportionalResize", typeof(bool), typeof(DockPanelSplitter),
            new UIPropertyMetadata(true));

        /// <summary>
        /// Get/set the value indicating if the the panel acts in a proportional manner whenever
        /// the dock panel is resized.
        /// </summary>
        public bool ProportionalResize
        {
            get { return (bool)GetValue(ProportionalResizeProperty); }
            set { SetValue(ProportionalResizeProperty, value); }
        }

        #endregion
        #region Thickness

        ///<summary>
        /// Defines the <see cref="Thickness"/> dependency property
        ///</summary>
        public static readonly DependencyProperty ThicknessProperty =
            DependencyProperty.Register("Thickness", typeof(double), typeof(DockPanelSplitter),
            new UIPropertyMetadata(4.0, ThicknessChanged));

        /// <summary>
        /// Get/set the thickness of the splitter.
        /// </summary>
        public double Thickness
        {
            get { return (double)GetValue(ThicknessProperty); }
            set { SetValue(ThicknessProperty, value); }
        }

        #endregion
        #region SplitterResizeAction

        ///<summary>
        /// Defines the <see cref="SplitterResizeAction"/> dependency property
        ///</summary>
        public static readonly DependencyProperty SplitterResizeActionProperty =
            DependencyProperty.Register("SplitterResizeAction", typeof(SplitterResizeAction), typeof(DockPanelSplitter),
            new UIPropertyMetadata(null));

        /// <summary>
        /// Get/set the action that saves the size when a drag operation ends.
        /// </summary>
        public SplitterResizeAction SplitterResizeAction
        {
            get { return (SplitterResizeAction)GetValue(SplitterResizeActionProperty); }
            set { SetValue(SplitterResizeActionProperty, value); }
        }

        #endregion
        #endregion // dependency properties

        #region private members

        private FrameworkElement element;

        private double width;
        private double height;

        private double previousParentWidth;
        private double previousParentHeight;

        private Point StartDragPoint;

        #endregion

        #region constructor

        /// <summary>
        /// The default style key lets a theme style supply the template. A Transparent background,
        /// unlike null, keeps the empty splitter hit-testable for the mouse.
        /// </summary>
        static DockPanelSplitter()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DockPanelSplitter), new FrameworkPropertyMetadata(typeof(DockPanelSplitter)));
            BackgroundProperty.OverrideMetadata(
                typeof(DockPanelSplitter), new FrameworkPropertyMetadata(Brushes.Transparent));
            // The default dock is Left. The callback resizes the splitter whenever the dock side
            // changes its orientation.
            DockPanel.DockProperty.OverrideMetadata(
                typeof(DockPanelSplitter), new FrameworkPropertyMetadata(Dock.Left, DockChanged));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DockPanelSplitter"/> class.
        /// </summary>
        public DockPanelSplitter()
        {
            // The splitter listens to its own Loaded and Unloaded through the same
            // ReceiveWeakEvent.
            LoadedWeakEventManager.AddListener(this, this);
            UnloadedWeakEventManager.AddListener(this, this);
            // With the default Left dock, the splitter starts as a vertical bar Thickness wide.
            UpdateHeightOrWidth();
        }
        #endregion // constructor

        #region DockPanelSplitter event handlers

        private void DockPanelSplitterLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var panel = VisualTreeHelperWrapper.FindAncestor<Panel>(this);
                if (panel == null)
                {
                    return;
                }

                SizeChangedWeakEventManager.AddListener(panel, this);
                // Baseline sizes for the first proportional resize in ParentSizeChanged.
                previousParentWidth = panel.ActualWidth;
                previousParentHeight = panel.ActualHeight;

                UpdateTargetElement();
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        private void DockPanelSplitterUnloaded(object sender, RoutedEventArgs e)
        {
            var panel = VisualTreeHelperWrapper.FindAncestor<Panel>(this);
            if (panel == null)
            {
                return;
            }

            SizeChangedWeakEventManager.RemoveListener(panel, this);
        }
        #endregion

        private static void DockChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DockPanelSplitter)d).UpdateHeightOrWidth();
        }

        private static void ThicknessChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DockPanelSplitter)d).UpdateHeightOrWidth();
        }

        private void UpdateHeightOrWidth()
        {
            // Top or Bottom docking gives a bar Thickness high. NaN (Auto) lets it stretch along
            // the other axis.
            if (IsHorizontal)
            {
                Height = Thickness;
                Width = double.NaN;
            }
            else
            {
                Width = Thickness;
                Height = double.NaN;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this is a horizontal or vertical splitter.
        /// </summary>
        /// <value><c>true</c> if this instance is a horizontal splitter; otherwise,
        /// <c>false</c> if this instance is a vertical splitter instance.</value>
        public bool IsHorizontal
        {
            get
            {
                var d = DockPanel.GetDock(this);

                return d == Dock.Top || d == Dock.Bottom;
            }
        }

        /// <summary>
        /// Updates the target element which must be the previous sibling.
        /// </summary>
        private void UpdateTargetElement()
        {
            try
            {
                var panel = VisualTreeHelperWrapper.FindAncestor<Panel>(this);
                if (panel == null)
                {
                    return;
                }

                // The usual case: the target is the child just before the splitter. At index 0 the
                // previous target is kept.
                var childrenIndex = panel.Children.IndexOf(this);
                if (childrenIndex != -1)
                {
                    if (childrenIndex > 0 && panel.Children.Count > 0)
                    {
                        element = panel.Children[childrenIndex - 1] as FrameworkElement;
                    }
                }
                else
                {
                    // The splitter is not a direct child, as in an items host that wraps each item
                    // in a ContentPresenter. The target is then the first element inside the
                    // presenter before the splitter's. Only ContentPresenter children are
                    // considered.
                    FrameworkElement prevElement = null;
                    foreach (var child in panel.Children)
                    {
                        var cp = child as ContentPresenter;
                        if (cp != null)
                        {
                            var fe = VisualTreeHelperWrapper.FindFirstChild<FrameworkElement>(cp);
                            if (fe == this)
                            {
                                element = prevElement;
                                break;
                            }

                            prevElement = fe;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Sets width for the target element.
        /// </summary>
        /// <param name="newWidth">The new width.</param>
        private void SetTargetWidth(double newWidth)
        {
            // Clamps to the target's own limits first. MaxWidth defaults to infinity, so that
            // check only bites when a limit is set.
            if (newWidth < element.MinWidth)
            {
                newWidth = element.MinWidth;
            }

            if (newWidth > element.MaxWidth)
            {
                newWidth = element.MaxWidth;
            }

            var panel = VisualTreeHelperWrapper.FindAncestor<Panel>(this);
            var d = DockPanel.GetDock(this);
            var matrixTransform = element.TransformToAncestor(panel) as MatrixTransform;

            if (d == Dock.Left)
            {
                // For a Left dock, the target plus the splitter must fit inside the panel. With a
                // panel 800 wide, the target at offset 100 and Thickness 4, the width is capped at
                // 696. This cap is applied last, so it wins over MinWidth.
                if(newWidth > panel.ActualWidth - matrixTransform.Matrix.OffsetX - Thickness)
                {
                    newWidth = Math.Max(0, panel.ActualWidth - matrixTransform.Matrix.OffsetX - Thickness);
                }
            }

            element.Width = newWidth;
        }

        /// <summary>
        /// Sets height for the target element.
        /// </summary>
        /// <param name="newHeight">The new height.</param>
        private void SetTargetHeight(double newHeight)
        {
            if (newHeight < element.MinHeight)
            {
                newHeight = element.MinHeight;
            }

            if (newHeight > element.MaxHeight)
            {
                newHeight = element.MaxHeight;
            }

            var panel = VisualTreeHelperWrapper.FindAncestor<Panel>(this);
            var d = DockPanel.GetDock(this);
            var matrixTransform = element.TransformToAncestor(panel) as MatrixTransform;

            // Same cap as SetTargetWidth, vertically, for a Top dock.
            if (d == Dock.Top)
            {
                if (newHeight > panel.ActualHeight - matrixTransform.Matrix.OffsetY - Thickness)
                {
                    newHeight = Math.Max(0, panel.ActualHeight - matrixTransform.Matrix.OffsetY - Thickness);
                }
            }
            
            element.Height = newHeight;
        }

        #region DockPanel / Window event handlers
        /// <summary>
        /// Called when there is a change in the parent layout size.
        /// </summary>
        private void ParentSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!ProportionalResize)
            {
                return;
            }

            if (element == null)
            {
                return;
            }

            var panel = VisualTreeHelperWrapper.FindAncestor<DockPanel>(this);
            if (panel == null)
            {
                return;
            }

            // Ratio of the new panel size to the last one. A panel 1000 wide growing to 1200
            // scales a 250 target to 300.
            var propWidth = panel.ActualWidth / previousParentWidth;
            var propHeight = panel.ActualHeight / previousParentHeight;
            
            // A previous size of 0 gives an infinite ratio, and that axis is skipped.
            if (!double.IsInfinity(propWidth))
            {
                // Both axes are scaled whatever the orientation. A target whose Width is NaN
                // (Auto) stays NaN, because every clamp comparison with NaN is false.
                SetTargetWidth(element.Width * propWidth);
            }
            if (!double.IsInfinity(propHeight))
            {
                SetTargetHeight(element.Height * propHeight);
            }

            previousParentWidth = panel.ActualWidth;
            previousParentHeight = panel.ActualHeight;
        }
        #endregion // DockPanel / Window event handlers

        #region Mouse actions
        /// <summary>
        /// width is a running total started from ActualWidth in OnMouseDown. It is the requested
        /// size, not the clamped one.
        /// </summary>
        private double AdjustWidth(double dx, Dock dock)
        {
            // Dragging toward a Right-docked target's side shrinks it, so the sign flips.
            if (dock == Dock.Right)
            {
                dx = -dx;
            }

            width += dx;
            SetTargetWidth(width);

            return dx;
        }

        private double AdjustHeight(double dy, Dock dock)
        {
            if (dock == Dock.Bottom)
            {
                dy = -dy;
            }

            height += dy;
            SetTargetHeight(height);

            return dy;
        }

        /// <summary>
        /// Sets appropriate mouse cursor.
        /// </summary>
        /// <param name="e">The <see cref="T:System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            try
            {
                base.OnMouseEnter(e);

                if (!IsEnabled)
                {
                    return;
                }

                // A horizontal splitter is dragged up and down, so it gets the north-south cursor.
                Cursor = IsHorizontal ? Cursors.SizeNS : Cursors.SizeWE;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Initiates drag operations.
        /// </summary>
        /// <param name="e">The <see cref="T:System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            try
            {
                if (!IsEnabled)
                {
                    return;
                }

                if (!IsMouseCaptured)
                {
                    var panel = VisualTreeHelperWrapper.FindAncestor<Panel>(this);
                    StartDragPoint = e.GetPosition(panel);
                    UpdateTargetElement();
                    if (element != null)
                    {
                        // ActualWidth is used instead of Width because Width may still be NaN
                        // (Auto).
                        width = element.ActualWidth;
                        height = element.ActualHeight;

                        // Capture happens only when a target was found, so without a neighbour no
                        // drag starts.
                        CaptureMouse();
                    }
                }

                base.OnMouseDown(e);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Drags the splitter if appropriate.
        /// </summary>
        /// <param name="e">The <see cref="T:System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                if (IsMouseCaptured)
                {
                    var panel = VisualTreeHelperWrapper.FindAncestor<Panel>(this);
                    var endDragPoint = e.GetPosition(panel);
                    var relativeDragPoint = new Point(endDragPoint.X - StartDragPoint.X,
                        endDragPoint.Y - StartDragPoint.Y);
                    var d = DockPanel.GetDock(this);

                    // Each move applies only the increment since the previous move, not the
                    // distance from the press.
                    if (IsHorizontal)
                    {
                        relativeDragPoint.Y = AdjustHeight(relativeDragPoint.Y, d);
                    }
                    else
                    {
                        relativeDragPoint.X = AdjustWidth(relativeDragPoint.X, d);
                    }

                    // The delta was negated for Right or Bottom, so adding it back would move the
                    // start point the wrong way. The pointer is re-read instead.
                    if (d == Dock.Right || d == Dock.Bottom)
                    {
                        StartDragPoint = e.GetPosition(panel);
                    }
                    else
                    {
                        // For Left or Top the returned delta is unchanged, so this lands on the
                        // current pointer. Starting at X 200 and moving to 210 adds 10 to the
                        // width and moves the start to 210.
                        StartDragPoint = new Point(StartDragPoint.X + relativeDragPoint.X,
                            StartDragPoint.Y + relativeDragPoint.Y);
                    }
                }

                base.OnMouseMove(e);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Stops the drag operation if active and saves the resulting size.
        /// </summary>
        /// <param name="e">The <see cref="T:System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            try
            {
                if (IsMouseCaptured)
                {
                    ReleaseMouseCapture();

                    if (SplitterResizeAction != null)
                    {
                        if (IsHorizontal)
                        {
                            // The size is truncated by the cast, so 250.7 is saved as 250. It is
                            // saved only when a drag was in progress.
                            SplitterResizeAction.SaveSize((int)height);
                        }
                        else
                        {
                            SplitterResizeAction.SaveSize((int)width);
                        }
                    }
                }

                base.OnMouseUp(e);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                throw;
            }
        }

        #endregion // Mouse actions

        /// <summary>
        /// One listener handles three managers. The return value is true for every call.
        /// </summary>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(LoadedWeakEventManager))
            {
                DockPanelSplitterLoaded(sender, e as RoutedEventArgs);
            }
            else if (managerType == typeof(UnloadedWeakEventManager))
            {
                DockPanelSplitterUnloaded(sender, e as RoutedEventArgs);
            }
            else if (managerType == typeof(SizeChangedWeakEventManager))
            {
                ParentSizeChanged(sender, e as SizeChangedEventArgs);
            }

            return true;
        }
    }
}
