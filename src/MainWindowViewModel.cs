/*
 * Builds a fixed tree under a single root and exposes it, together with the current selection, for
 * binding, raising PropertyChanged whenever either property is replaced. SelectNode finds a node
 * by exact name through a recursive search and changes SelectedNode only when a match exists.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace WPF_TreeViewAdv
{
    public class MainWindowViewModel : INotifyPropertyChanged
    {
        private List<TreeNode> _nodes;
        private TreeNode _selectedNode;
        public MainWindowViewModel()
        {
            // These leaf lists use the one-argument TreeNode constructor, so each leaf holds an
            // empty, non-null Children list.
            var node1Children = new List<TreeNode> { new TreeNode("Node A"), new TreeNode("Node B"), new TreeNode("Node C") };
            var node3Children = new List<TreeNode> { new TreeNode("Node D"), new TreeNode("Node E"), new TreeNode("Node F") };
            var node4Children = new List<TreeNode> { new TreeNode("Node G"), new TreeNode("Node H"), new TreeNode("Node I"), new TreeNode("Node J"), new TreeNode("Node K") };

            var mainNodeChildren = new List<TreeNode> { new TreeNode("Node 1", node1Children), new TreeNode("Node 2"), new TreeNode("Node 3", node3Children), new TreeNode("Node 4", node4Children), new TreeNode("Node 5") };

            var mainNode = new TreeNode("Main Node");

            mainNode.Children = mainNodeChildren;

            Nodes = new List<TreeNode> { mainNode };
        }

        /// <summary>
        /// Gets or sets the nodes.
        /// </summary>
        public List<TreeNode> Nodes
        {
            get { return _nodes; }
            set
            {
                _nodes = value;
                OnPropertyChanged(nameof(Nodes));
            }
        }

        /// <summary>
        /// Gets or sets the selected node.
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return _selectedNode; }
            set
            {
                _selectedNode = value;
                OnPropertyChanged(nameof(SelectedNode));
            }
        }

        public void SelectNode(string name)
        {
            var node = FindNodeInTree(Nodes, name);
            if (node != null)
            {
                SelectedNode = node;
            }
        }
        /// <summary>
        /// Checks the current level first with an ordinal, case-sensitive comparison, and only on a
        /// miss recurses into every child list; because the loop does not stop early, a match in a
        /// later subtree replaces one from an earlier subtree. For "Node E", the root level holds
        /// only Main Node, Node 1 to Node 5 do not match, Node 1's children fail, and Node 3's
        /// children return Node E. Returns null when no level matches.
        /// </summary>
        private TreeNode FindNodeInTree(List<TreeNode> nodes, string name)
        {
            var foundNode = nodes.Where(n => n.Name == name).FirstOrDefault();

            if (foundNode == null)
            {
                foreach (var node in nodes)
                {
                    // Null child lists are skipped, which matters for nodes built with the
                    // two-argument constructor and a null list.
                    if (node.Children != null && node.Children.Any())
                    {
                        var childNode = FindNodeInTree(node.Children, name);
                        if (childNode != null)
                        {
                            foundNode = childNode;
                        }
                    }
                }
            }

            return foundNode;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
