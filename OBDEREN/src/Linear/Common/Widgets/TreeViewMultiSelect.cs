/*
 * Extends the tree view so that a later left click on the node that is already selected starts
 * label editing, with the edit run by this control's own code instead of the built-in behaviour.
 * Releasing the left button sets a pending flag. A later notify message with code 0x113 starts the
 * edit, a click clears the flag, and a double-click makes the next release skip it.
 * ValidateLabelEdit can reject the typed text, which reopens the editor.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Linear.Common.Widgets
{
	public class TreeViewMultiSelect : TreeView
	{
		/// <summary>
		/// Nodes exposed as SelectedNodes; their colours are reset to the tree's colours before the
		/// list is replaced.
		/// </summary>
		protected ArrayList m_coll ;
		protected TreeNode m_lastNode ;
		protected TreeNode m_firstNode ;
		/// <summary>
		/// Previous and current selection, recorded in OnBeforeSelect and OnAfterSelect.
		/// </summary>
		private TreeNode _lastNodeSelected;
		private TreeNode _selectedNode;
		private Font _selectedNodeFont;

        public TreeViewMultiSelect()
		{
			m_coll = new ArrayList() ;
			this.HideSelection = false ;
            // LabelEdit stays false except while an edit opened by StartLabelEdit is active, so
            // the built-in click-to-edit never starts on its own.
            LabelEdit = false;

            // Needed so OnNotifyMessage receives window messages, which is where a pending edit
            // starts.
            SetStyle(ControlStyles.EnableNotifyMessage, true);
		}

		public ArrayList SelectedNodes
		{
			get { return m_coll ; }
			set
			{
				removePaintFromNodes() ;
				m_coll.Clear() ;
				m_coll = value ;
				paintSelectedNodes() ;
			}
		}

        bool TriggerLabelEdit;
        /// <summary>
        /// viewedLabel is put back on the node by OnBeforeLabelEdit; editedLabel, the text after
        /// BeforeLabelEdit handlers ran, is restored when validation rejects input.
        /// </summary>
        string viewedLabel;
        string editedLabel;
        bool wasDoubleClick;

        public void BeginEdit() {
            StartLabelEdit();
        }

        public void StartLabelEdit() {
            TreeNode toBeEdited = SelectedNode;

            if (toBeEdited == null)
                return;

            viewedLabel = toBeEdited.Text;

            NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(toBeEdited);
            // Base is called here so BeforeLabelEdit handlers run once; the override below skips
            // base, so the native begin-edit does not raise it again.
            base.OnBeforeLabelEdit(e);

            editedLabel = toBeEdited.Text;

            LabelEdit = true;
            Invalidate();
            Update();
            toBeEdited.BeginEdit();
        }



        public delegate void ValidateLabelEditEventHandler(object sender, ValidateLabelEditEventArgs e);

        public event ValidateLabelEditEventHandler ValidateLabelEdit;



		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
		}

		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			_lastNodeSelected = this.SelectedNode ;
			base.OnBeforeSelect (e);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			_selectedNode = e.Node ;
			base.OnAfterSelect (e);
		}

		protected override void OnDrawNode(DrawTreeNodeEventArgs e)
		{
			e.DrawDefault = true ;
		}

		/// <summary>
		/// Walks up Parent links from childNode. A null childNode gives false unless parentNode is
		/// also null, and a null parentNode gives true because the walk ends at null.
		/// </summary>
		protected bool isParent(TreeNode parentNode, TreeNode childNode )
		{
			if ( parentNode == childNode )
				return true ;

			TreeNode curNode = childNode ;
			bool parentFound = false ;
			while(!parentFound  && curNode != null )
			{
				curNode = curNode.Parent ;
				parentFound = curNode == parentNode ;
			}
			return parentFound ;
		}

		protected void paintSelectedNodes()
		{
		}

		protected void removePaintFromNodes()
		{
			if ( m_coll.Count == 0 )
				return ;
			// Colours come from the first node's tree; if that node is detached, no node is reset.
			TreeNode tn = (TreeNode)m_coll[0] ;
			if ( tn.TreeView != null )
			{
				Color bckColor = tn.TreeView.BackColor ;
				Color foreColor = tn.TreeView.ForeColor ;
				foreach(TreeNode tnTmp in m_coll)
				{
					tnTmp.BackColor = bckColor ;
					tnTmp.ForeColor = foreColor ;
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Right-click selects the node under the pointer first, so a context menu acts on it.
			if ( e.Button == MouseButtons.Right )
			{
				TreeNode node = GetNodeAt(e.X, e.Y) ;
				if ( node != null )
				{
					this.SelectedNode = node ;
				}
			}

			base.OnMouseDown (e);
		}

        protected override void OnMouseUp(MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                // Only a left release over the selected node arms the edit; the first such release
                // after a double-click just clears that flag.
                if (SelectedNode == GetNodeAt(e.X, e.Y)) {
                    if (wasDoubleClick) {
                        wasDoubleClick = false;
                    } else {
                        TriggerLabelEdit = true;
                    }
                }
            }
            base.OnMouseUp(e);
        }
        
        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e) {
            if (SelectedNode != null)
                SelectedNode.Text = viewedLabel;
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e) {
            LabelEdit = false;

            // The control never applies the typed text itself; a null Label means nothing was
            // changed.
            e.CancelEdit = true;

            if (e.Label == null)
                return;

            ValidateLabelEditEventArgs ve = new ValidateLabelEditEventArgs(e.Label);
            OnValidateLabelEdit(ve);

            if (ve.Cancel) {
                e.Node.Text = editedLabel;

                // Reopening the editor with the earlier text lets the user retry.
                LabelEdit = true;
                e.Node.BeginEdit();
            } else {
                // Handlers see the new label, but the node keeps its old text unless one clears
                // CancelEdit.
                base.OnAfterLabelEdit(e);
            }
        }

        protected virtual void OnValidateLabelEdit(ValidateLabelEditEventArgs e) {
            if (ValidateLabelEdit != null)
                ValidateLabelEdit(this, e);
        }



        protected override void OnNotifyMessage(Message m) {
            if (TriggerLabelEdit && m.Msg == 0x113) {
                // Cleared first so one armed click starts exactly one edit.
                TriggerLabelEdit = false;
                StartLabelEdit();
            }
            base.OnNotifyMessage(m);
        }

        protected override void OnClick(EventArgs e) {
            TriggerLabelEdit = false;
            base.OnClick(e);
        }

        protected override void OnDoubleClick(EventArgs e) {
            wasDoubleClick = true;
            base.OnDoubleClick(e);
        }
    }

    public class ValidateLabelEditEventArgs : CancelEventArgs {
        private string label;

        public ValidateLabelEditEventArgs(string label) {
            this.label = label;
            Cancel = false;
        }

        public string Label {
            get { return label; }
            set { label = value; }
        }
    }
}
