/*
 * Checks the view model's sample tree and its selection by name. The first test walks the built
 * tree's names, nesting and expanded flags. The second records PropertyChanged names while
 * selecting known and unknown names. The third swaps Nodes for a small tree built so that the
 * expected match shows the search order.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace WPF_TreeViewAdv.Tests
{
    public class MainWindowViewModelTests
    {
        /// <summary>
        /// The sample tree that the window shows, every node expanded.
        /// </summary>
        [Fact]
        public void SampleTreeHasItsNamesAndNestingAndStartsExpanded()
        {
            // Assert.Single fails unless there is exactly one root, and returns that root.
            var main = Assert.Single(new MainWindowViewModel().Nodes);
            Assert.Equal("Main Node", main.Name);
            Assert.Equal(new[] { "Node 1", "Node 2", "Node 3", "Node 4", "Node 5" }, main.Children.Select(n => n.Name));
            Assert.Equal(new[] { "Node A", "Node B", "Node C" }, main.Children[0].Children.Select(n => n.Name));
            Assert.Empty(main.Children[1].Children);
            Assert.Equal(new[] { "Node D", "Node E", "Node F" }, main.Children[2].Children.Select(n => n.Name));
            Assert.Equal(new[] { "Node G", "Node H", "Node I", "Node J", "Node K" }, main.Children[3].Children.Select(n => n.Name));
            Assert.Empty(main.Children[4].Children);
            // Gathers the eleven grandchildren, the five children and the root, so all seventeen
            // nodes must report IsExpanded.
            Assert.All(main.Children.SelectMany(n => n.Children).Concat(main.Children).Append(main), n => Assert.True(n.IsExpanded));
        }

        /// <summary>
        /// A button's name selects its node at any depth and tells the binding; an unknown
        /// name leaves the selection as it was.
        /// </summary>
        [Fact]
        public void SelectNodeSelectsByNameAndKeepsSelectionForUnknownName()
        {
            var viewModel = new MainWindowViewModel();
            var changed = new List<string>();
            // Records each raised property name so the test can count notifications.
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            var main = viewModel.Nodes[0];

            viewModel.SelectNode("Node 3");
            Assert.Same(main.Children[2], viewModel.SelectedNode);
            viewModel.SelectNode("Node E");
            Assert.Same(main.Children[2].Children[1], viewModel.SelectedNode);
            Assert.Equal(new[] { "SelectedNode", "SelectedNode" }, changed);

            // Differs from "Node E" only in case, so a match must be case-sensitive; nothing is
            // selected and nothing is raised, as the count staying at two shows.
            viewModel.SelectNode("node e");
            Assert.Same(main.Children[2].Children[1], viewModel.SelectedNode);
            Assert.Equal(2, changed.Count);
        }

        /// <summary>
        /// The search rules: a shallower match wins over a deeper one, and among siblings' subtrees
        /// the last match wins.
        /// </summary>
        [Fact]
        public void SelectNodeFollowsTheSearchOrder()
        {
            var shallow = new TreeNode("X");
            var first = new TreeNode("Y");
            var last = new TreeNode("Y");
            var viewModel = new MainWindowViewModel();
            // One "X" is a child of Q and the other a child of P; R's null children lie between
            // the two "Y" nodes and must not stop the search.
            viewModel.Nodes = new List<TreeNode>
            {
                new TreeNode("P", new List<TreeNode> { new TreeNode("Q", new List<TreeNode> { new TreeNode("X") }), shallow, first }),
                new TreeNode("R", null),
                new TreeNode("S", new List<TreeNode> { last }),
            };

            viewModel.SelectNode("X");
            // The shallower "X" wins, though Q and its deeper "X" come before it in P's list.
            Assert.Same(shallow, viewModel.SelectedNode);
            viewModel.SelectNode("Y");
            // Both "Y" nodes sit at the same depth, so the one found last, under S, is selected.
            Assert.Same(last, viewModel.SelectedNode);
        }
    }
}
