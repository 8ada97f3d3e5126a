/*
 * A tree node holding a name, a child list and an expanded flag, each of which raises
 * PropertyChanged by name when reassigned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WPF_TreeViewAdv
{
    public class TreeNode : INotifyPropertyChanged
    {
        private string _name;
        private List<TreeNode> _children;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public List<TreeNode> Children
        {
            get { return _children; }
            set
            {
                _children = value;
                OnPropertyChanged(nameof(Children));
            }
        }

        /// <summary>
        /// Nodes start expanded unless something sets this to false.
        /// </summary>
        private bool _isExpanded = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is expanded.
        /// </summary>
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public TreeNode(string name)
        {
            Name = name;
            // The one-argument constructor always sets an empty list, so a search over Children
            // finds nothing to visit instead of null.
            Children = new List<TreeNode>();
        }

        public TreeNode(string name, List<TreeNode> children)
        {
            Name = name;
            // The caller's list is stored by reference, so later Add or Remove calls on that list
            // change this node's children without raising any notification.
            Children = children;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
