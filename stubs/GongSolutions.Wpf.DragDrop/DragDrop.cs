// Stand-in for GongSolutions.Wpf.DragDrop (gong-wpf-dragdrop), which the package registry here does
// not serve. Only the IsDragSource / IsDropTarget attached properties are given: on an ItemsControl
// that is both, an item can be dragged to a new place in the same list.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        private const string DataFormat = "GongSolutions.Wpf.DragDrop.Item";

        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, IsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, IsDropTargetChanged));

        // The item pressed on and where, kept on the source until the mouse has moved far enough.
        private static readonly DependencyProperty PendingDragProperty = DependencyProperty.RegisterAttached(
            "PendingDrag", typeof(DragInfo), typeof(DragDrop), new PropertyMetadata(null));

        public static void SetIsDragSource(UIElement target, bool value) => target.SetValue(IsDragSourceProperty, value);

        public static void SetIsDropTarget(UIElement target, bool value) => target.SetValue(IsDropTargetProperty, value);

        private static void IsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not UIElement element)
                return;
            element.PreviewMouseLeftButtonDown -= OnSourceMouseDown;
            element.PreviewMouseMove -= OnSourceMouseMove;
            if ((bool)e.NewValue)
            {
                element.PreviewMouseLeftButtonDown += OnSourceMouseDown;
                element.PreviewMouseMove += OnSourceMouseMove;
            }
        }

        private static void IsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not UIElement element)
                return;
            element.AllowDrop = (bool)e.NewValue;
            element.DragOver -= OnTargetDragOver;
            element.Drop -= OnTargetDrop;
            if ((bool)e.NewValue)
            {
                element.DragOver += OnTargetDragOver;
                element.Drop += OnTargetDrop;
            }
        }

        private static void OnSourceMouseDown(object sender, MouseButtonEventArgs e)
        {
            var itemsControl = sender as ItemsControl;
            var container = itemsControl == null ? null : ItemsControl.ContainerFromElement(itemsControl, (DependencyObject)e.OriginalSource);
            var info = container == null ? null : new DragInfo(itemsControl, itemsControl.ItemContainerGenerator.ItemFromContainer(container), e.GetPosition(itemsControl));
            ((UIElement)sender).SetValue(PendingDragProperty, info);
        }

        private static void OnSourceMouseMove(object sender, MouseEventArgs e)
        {
            var element = (UIElement)sender;
            if (element.GetValue(PendingDragProperty) is not DragInfo info)
                return;
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                element.ClearValue(PendingDragProperty);
                return;
            }

            var moved = e.GetPosition(element) - info.Start;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance
                && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;

            element.ClearValue(PendingDragProperty);
            System.Windows.DragDrop.DoDragDrop(element, new DataObject(DataFormat, info), DragDropEffects.Move);
        }

        private static void OnTargetDragOver(object sender, DragEventArgs e)
        {
            e.Effects = e.Data.GetData(DataFormat) is DragInfo info && info.Source == sender ? DragDropEffects.Move : DragDropEffects.None;
            e.Handled = true;
        }

        /// <summary>
        /// Moves the dragged item to the place of the item it is dropped on, or to the end when it
        /// is dropped below the last item. Only drops coming from the same list are taken.
        /// </summary>
        private static void OnTargetDrop(object sender, DragEventArgs e)
        {
            // Drops from another list are refused here, unlike gong-wpf-dragdrop, whose default
            // drop handler also moves items between lists.
            if (sender is not ItemsControl itemsControl || e.Data.GetData(DataFormat) is not DragInfo info || info.Source != itemsControl)
                return;

            var list = itemsControl.ItemsSource as IList ?? itemsControl.Items;
            var oldIndex = list.IndexOf(info.Item);
            var container = ItemsControl.ContainerFromElement(itemsControl, (DependencyObject)e.OriginalSource);
            // The dragged item takes the exact index of the item under the mouse, whereas
            // gong-wpf-dragdrop picks before or after that item by the mouse's place on it and
            // draws an insertion adorner, which is not drawn here.
            var newIndex = container == null ? list.Count - 1 : itemsControl.ItemContainerGenerator.IndexFromContainer(container);
            if (oldIndex < 0 || newIndex < 0 || oldIndex == newIndex || list.IsReadOnly || list.IsFixedSize)
                return;

            list.RemoveAt(oldIndex);
            list.Insert(newIndex, info.Item);
            e.Handled = true;
        }

        private sealed class DragInfo
        {
            public DragInfo(ItemsControl source, object item, Point start)
            {
                Source = source;
                Item = item;
                Start = start;
            }

            public ItemsControl Source { get; }
            public object Item { get; }
            public Point Start { get; }
        }
    }
}
