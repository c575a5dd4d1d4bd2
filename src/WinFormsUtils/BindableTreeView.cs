using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Raltanex.WinFormsUtils
{
    /// <summary>
    /// A TreeView that builds its nodes from an object tree, read through property names.
    /// </summary>
    public class BindableTreeView : TreeView
    {
        public BindableTreeView(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Adds one top node for root, below the nodes already there: each node's Tag is its object,
        /// its Text the textMember, its children the items of childrenMember; format is called for
        /// each node.
        /// </summary>
        public void DataBind(object root, string childrenMember, string textMember, Action<TreeNode> format)
        {
            BeginUpdate();
            Nodes.Add(CreateNode(root, childrenMember, textMember, format));
            EndUpdate();
        }

        private static TreeNode CreateNode(object item, string childrenMember, string textMember, Action<TreeNode> format)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
            TreeNode node = new TreeNode(Convert.ToString(properties[textMember].GetValue(item)));
            node.Tag = item;
            foreach (object child in (IEnumerable)properties[childrenMember].GetValue(item))
                node.Nodes.Add(CreateNode(child, childrenMember, textMember, format));
            format(node);
            return node;
        }
    }
}
