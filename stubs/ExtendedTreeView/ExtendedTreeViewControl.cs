// Stand-in for the outside tri-state check box tree view behind UserControl_Work.ExtendedTreeViewControl:
// a TreeView whose nodes carry a CheckState (shown as state images). Checking or unchecking a node
// does the same to its descendants, each of which may refuse through BeforeCheck; a parent whose
// children differ becomes Indeterminate.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ExtendedTreeView
{
  public class ExtendedTreeViewControl : TreeView
  {
    private bool _useTriStateCheckBoxes;

    /// <summary>True: the nodes show tri-state check boxes (state images) instead of plain check boxes.</summary>
    public bool UseTriStateCheckBoxes
    {
      get { return _useTriStateCheckBoxes; }
      set
      {
        _useTriStateCheckBoxes = value;
        if (value)
        {
          CheckBoxes = false;
          if (StateImageList == null) StateImageList = CreateStateImages();
        }
        else
          StateImageList = null;
      }
    }

    public CheckState GetNodeCheckState(TreeNode node)
    {
      if (!_useTriStateCheckBoxes) return node.Checked ? CheckState.Checked : CheckState.Unchecked;
      return node.StateImageIndex < 0 ? CheckState.Unchecked : (CheckState)node.StateImageIndex;
    }

    /// <summary>Sets the node (and, for Checked / Unchecked, its descendants) and updates its ancestors.</summary>
    public void SetNodeCheckState(TreeNode node, CheckState state)
    {
      if (!_useTriStateCheckBoxes) { node.Checked = state == CheckState.Checked; return; }
      node.StateImageIndex = (int)state;
      if (state != CheckState.Indeterminate)
        foreach (TreeNode child in node.Nodes) SetNodeCheckState(child, state);
      UpdateParents(node.Parent);
    }

    private void UpdateParents(TreeNode parent)
    {
      for (; parent != null; parent = parent.Parent) Derive(parent);
    }

    /// <summary>A node with children takes their common state, or Indeterminate where they differ.</summary>
    private void Derive(TreeNode parent)
    {
      CheckState? common = null;
      foreach (TreeNode child in parent.Nodes)
      {
        CheckState childState = GetNodeCheckState(child);
        if (common == null) common = childState;
        else if (common != childState) { common = CheckState.Indeterminate; break; }
      }
      if (common != null) parent.StateImageIndex = (int)common.Value;
    }

    /// <summary>A click on a node's state image or the space key toggles its check state.</summary>
    private void Toggle(TreeNode node, TreeViewAction action)
    {
      CheckState state = GetNodeCheckState(node) == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
      // The descendants are asked first, so that the node's own BeforeCheck comes last, just before its AfterCheck.
      var refused = new List<TreeNode>();
      AskDescendants(node, refused);
      var args = new TreeViewCancelEventArgs(node, false, action);
      OnBeforeCheck(args);
      if (args.Cancel) return;
      node.StateImageIndex = (int)state;
      SetDescendants(node, state, refused);
      UpdateParents(node.Parent);
      OnAfterCheck(new TreeViewEventArgs(node, action));
    }

    private void AskDescendants(TreeNode node, List<TreeNode> refused)
    {
      foreach (TreeNode child in node.Nodes)
      {
        var args = new TreeViewCancelEventArgs(child, false, TreeViewAction.Unknown);
        OnBeforeCheck(args);
        if (args.Cancel) refused.Add(child);
        AskDescendants(child, refused);
      }
    }

    private void SetDescendants(TreeNode node, CheckState state, List<TreeNode> refused)
    {
      foreach (TreeNode child in node.Nodes)
      {
        if (refused.Contains(child)) continue;
        child.StateImageIndex = (int)state;
        SetDescendants(child, state, refused);
      }
      if (node.Nodes.Count > 0) Derive(node);
    }

    protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
    {
      if (_useTriStateCheckBoxes && e.Button == MouseButtons.Left
          && HitTest(e.Location).Location == TreeViewHitTestLocations.StateImage)
        Toggle(e.Node, TreeViewAction.ByMouse);
      base.OnNodeMouseClick(e);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      if (_useTriStateCheckBoxes && e.KeyCode == Keys.Space && SelectedNode != null)
      {
        Toggle(SelectedNode, TreeViewAction.ByKeyboard);
        e.Handled = true;
      }
      base.OnKeyDown(e);
    }

    /// <summary>Check box images for Unchecked, Checked and Indeterminate (the CheckState values).</summary>
    private static ImageList CreateStateImages()
    {
      var list = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
      foreach (CheckBoxState box in new[] { CheckBoxState.UncheckedNormal, CheckBoxState.CheckedNormal, CheckBoxState.MixedNormal })
      {
        var bitmap = new Bitmap(16, 16);
        using (Graphics g = Graphics.FromImage(bitmap))
          CheckBoxRenderer.DrawCheckBox(g, new Point(1, 1), box);
        list.Images.Add(bitmap);
      }
      return list;
    }
  }
}
