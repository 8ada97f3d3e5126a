// Stand-in for the tree control library, which no package registry here serves; written from this
// program's calls alone, on WPF's own TreeView and TreeViewItem.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "TreeControl")]

namespace TreeControl
{
    /// <summary>
    /// A TreeView whose item containers are TreeViewItemAdv, with its selected data item in
    /// SelectedTreeItem.
    /// </summary>
    public class TreeViewAdv : TreeView
    {
        public static readonly DependencyProperty SelectedTreeItemProperty = DependencyProperty.Register(
            nameof(SelectedTreeItem), typeof(object), typeof(TreeViewAdv), new PropertyMetadata(null, OnSelectedTreeItemChanged));

        /// <summary>
        /// Gets or sets the selected data item; setting it selects that item's container at any
        /// depth, and null leaves no node selected.
        /// </summary>
        public object SelectedTreeItem
        {
            get { return GetValue(SelectedTreeItemProperty); }
            set { SetValue(SelectedTreeItemProperty, value); }
        }

        /// <summary>
        /// Leaves no node selected and SelectedTreeItem null.
        /// </summary>
        public void ClearSelection()
        {
            SetCurrentValue(SelectedTreeItemProperty, null);
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeViewItemAdv();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeViewItemAdv;
        }

        /// <summary>
        /// A node that the user selects becomes SelectedTreeItem.
        /// </summary>
        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            base.OnSelectedItemChanged(e);
            SetCurrentValue(SelectedTreeItemProperty, e.NewValue);
        }

        private static void OnSelectedTreeItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tree = (TreeViewAdv)d;
            var container = FindContainer(tree, e.NewValue ?? tree.SelectedItem);
            if (container != null)
            {
                container.IsSelected = e.NewValue != null;
            }
        }

        /// <summary>
        /// Searches the generated containers under parent, at any depth, for the one that holds
        /// item; null when there is none.
        /// </summary>
        private static TreeViewItem FindContainer(ItemsControl parent, object item)
        {
            foreach (var child in parent.Items)
            {
                var container = parent.ItemContainerGenerator.ContainerFromItem(child) as TreeViewItem;
                if (container == null)
                {
                    continue;
                }
                if (Equals(child, item))
                {
                    return container;
                }
                var found = FindContainer(container, item);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// A TreeViewItem whose own child containers are TreeViewItemAdv too.
    /// </summary>
    public class TreeViewItemAdv : TreeViewItem
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeViewItemAdv();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeViewItemAdv;
        }
    }
}
