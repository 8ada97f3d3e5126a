/*
 * Code-behind that gives the window a newly built MainWindowViewModel once the window has loaded,
 * and turns each button click into a selection by node name. Every click handler first calls
 * ClearSelection on the treeViewAdv control and then asks the view model to find and select the
 * named node, so the view model's SelectedNode is set after the control's selection is cleared.
 */
using System.Windows;

namespace WPF_TreeViewAdv
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The view model is created here rather than in the constructor, so the click handlers'
        /// cast of DataContext depends on this event having run first.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            DataContext = new MainWindowViewModel();
        }

        /// <summary>
        /// Clears the selected node.
        /// </summary>
        private void ClearSelection()
        {
            treeViewAdv.ClearSelection();
        }

        /// <summary>
        /// Every handler repeats these two steps; for a name that is not in the tree,
        /// ClearSelection still runs, but SelectedNode keeps its previous value.
        /// </summary>
        private void Node1_Click(object sender, RoutedEventArgs e)
        {
            ClearSelection();
            ((MainWindowViewModel)DataContext).SelectNode("Node 1");
        }

        private void Node2_Click(object sender, RoutedEventArgs e)
        {
            ClearSelection();
            ((MainWindowViewModel)DataContext).SelectNode("Node 2");
        }

        private void Node3_Click(object sender, RoutedEventArgs e)
        {
            ClearSelection();
            ((MainWindowViewModel)DataContext).SelectNode("Node 3");
        }

        private void Node4_Click(object sender, RoutedEventArgs e)
        {
            ClearSelection();
            ((MainWindowViewModel)DataContext).SelectNode("Node 4");
        }

        private void NodeA_Click(object sender, RoutedEventArgs e)
        {
            ClearSelection();
            ((MainWindowViewModel)DataContext).SelectNode("Node A");
        }

        private void NodeB_Click(object sender, RoutedEventArgs e)
        {
            ClearSelection();
            ((MainWindowViewModel)DataContext).SelectNode("Node B");
        }

        private void NodeC_Click(object sender, RoutedEventArgs e)
        {
            ClearSelection();
            ((MainWindowViewModel)DataContext).SelectNode("Node C");
        }

        private void NodeD_Click(object sender, RoutedEventArgs e)
        {
            ClearSelection();
            ((MainWindowViewModel)DataContext).SelectNode("Node D");
        }

        private void NodeE_Click(object sender, RoutedEventArgs e)
        {
            ClearSelection();
            ((MainWindowViewModel)DataContext).SelectNode("Node E");
        }

        private void NodeF_Click(object sender, RoutedEventArgs e)
        {
            ClearSelection();
            ((MainWindowViewModel)DataContext).SelectNode("Node F");
        }
    }
}
