using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using PRINOMEX.PropertyStuff;
using Linear.Common; // for VoidHandler

namespace OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes
{
    /// <summary>
    /// Base tree node wrapping one domain leaf; it acts as the visitor its subject's children
    /// accept, so each child picks the Process* method that builds its node type.
    /// </summary>
    public abstract class LeafNode<T> : CustomTreeNode, ILeafNode, ITreeNode, IVisitor where T : ILeaf
    {
        #region Fields (2) 

        private readonly T _screenSubject;
        /// <summary>
        /// Runs the rebuild through the latch, so a change event raised during a rebuild is routed
        /// through the same latch rather than starting a second pass directly.
        /// </summary>
        private readonly Latch _latch = new Latch();

        #endregion Fields 

        #region Constructors (2) 

        protected LeafNode(T subject)
        {
            _screenSubject = subject;
            // Tag holds the same subject, so code that only sees the WinForms TreeNode can still
            // reach the domain object.
            Tag = subject;
            // Every node starts gray until a subclass's updateIcon or RefreshImages sets a state
            // icon.
            changeIcon(PmbusConstants.GRAY);
        }

        protected LeafNode(string text, T subject)
            : base(text)
        {
            _screenSubject = subject;
            Tag = subject;
            changeIcon(PmbusConstants.GRAY);
        }

        #endregion Constructors 

        #region Properties (6) 

        public T Subject
        {
            get { return _screenSubject;}
        }
        /// <summary>
        /// Gets the parent tree node.
        /// </summary>
        /// <value>The parent tree node.</value>
        public ITreeNode ParentNode
        {
            get { return Parent as ITreeNode; }
        }
        /// <summary>
        /// Gets the screen subject associated with this node.
        /// </summary>
        /// <value>The screen subject.</value>
        public virtual IScreenSubject ScreenSubject
        {
            // A new wrapper is built on every read, so two reads give two distinct objects.
            get { return new ScreenSubject(Subject); }
        }
        public ILeaf Leaf { get { return _screenSubject; } }

        protected abstract IProjectHierarchy projectHierarchy { get; }

        #endregion Properties 

        #region Methods (26) 

        // Public Methods (17) 

        /// <summary>
        /// Process a hierarchy subject.
        /// </summary>
        /// <param name="hierarchy">The hierarchy.</param>
        public void ProcessHierarchy(IProjectHierarchy hierarchy)
        {
        }

        /// <summary>
        /// Process a device subject.
        /// </summary>
        /// <param name="group">The device.</param>
        public void ProcessGroup(IGroup group)
        {
            if (group.AnyEnablePolling || AppPreferences.Instance.DisplayOfflineDevicesInSystemTree)
            {
                // add some grace to make the transition from false to true easier to deal with.
                // We could have for some reason no enabled pages on a device, but we still need to show it.
                if (group.AnyEnablePolling || AppPreferences.Instance.DisplayOfflineDevicesInSystemTree)
                {
                    var newNode = new GroupNode(group);
                    Nodes.Add(newNode);
                    newNode.RefreshImages();
                }
            }
        }

        public void ProcessChip(IChip chip)
        {
            // Hidden chips are skipped whatever the offline-display preference says.
            if (chip.ShouldShow)
            {
                // Offline chips are shown only when the user chose to show offline devices in the
                // system tree.
                if (chip.EnablePolling || AppPreferences.Instance.DisplayOfflineDevicesInSystemTree)
                {
                    var newNode = new ChipNode(chip);
                    Nodes.Add(newNode);
                    newNode.RefreshImages();
                }
            }
        }


        /// <summary>
        /// Process a device subject.
        /// </summary>
        /// <param name="devicePage">The device page.</param>
        public void ProcessDevicePage(IDevicePage devicePage)
        {
            var newNode = new DevicePageNode(devicePage);
            Nodes.Add( newNode );
        }

        /// <summary>
        /// Process a rail subject.
        /// </summary>
        /// <param name="rail">The rail.</param>
        public void ProcessRail( MultiphaseRailGroup rail )
        {
            var newNode = new RailNode( rail );
            Nodes.Add( newNode );
            newNode.RefreshImages();
        }

        /// <summary>
        /// Refresh all nodes for the current node.
        /// </summary>
        public void RefreshNodes()
        {
            // A node not yet added to a TreeView has nothing to redraw, and rebuildNodes
            // dereferences TreeView.
            if (TreeView == null)
            {
                return;
            }
            _latch.RunInsideLatch(rebuildNodes);;
        }

        /// <summary>
        /// Refresh nodes asynchronously.
        /// </summary>
        public void RefreshNodesAsynch()
        {
            // Controls may only be changed on the thread that created them; Invoke blocks the
            // caller until the UI thread has finished the refresh.
            if (TreeView != null && TreeView.InvokeRequired)
            {
                Delegate d = new UpdateDelegate(RefreshNodes);
                TreeView.Invoke(d);
            }
            else
            {
                RefreshNodes();
            }
        } 

        /// <summary>
        /// Refresh about to be selected events.
        /// </summary>
        public virtual void BeforeSelect()
        {
        }

        /// <summary>
        /// Refresh any images for the node.
        /// </summary>
        public virtual void RefreshImages()
        {
        }

        /// <summary>
        /// Refreshes just the node's image, for nodes whose images change all the time.
        /// </summary>
        public virtual void RefreshJustNodeImage()
        {
            updateIcon();
        }

        protected virtual void updateIcon()
        {
            
        }

        /// <summary>
        /// Sets the node's icon to the given image key.
        /// </summary>
        /// <param name="imageKey">The image key to show.</param>
        protected void changeIcon(string imageKey)
        {
            // Assigns only on a change, so frequent icon updates with an unchanged key do not set
            // the properties again.
            if (ImageKey != imageKey || SelectedImageKey != imageKey)
            {
                // The selected image is kept equal to the normal image, so selecting a node does
                // not change its icon.
                ImageKey = SelectedImageKey = imageKey;
            }

        }

        /// <summary>
        /// Recursively traverses nodes that pass the predicate. The traversal
        /// is a preorder traversal.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <returns>A list of the nodes that pass the predicate.</returns>
        public IList<ILeafNode> FindNodes(Predicate<ILeafNode> predicate)
        {
            var list = new List<ILeafNode>();
            GatherNodes(predicate, list);
            return list;
        }

        /// <summary>
        /// Recursively traverses nodes that pass the predicate.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <param name="list">The list of items to add to.</param>
        public void GatherNodes(Predicate<ILeafNode> predicate, List<ILeafNode> list)
        {
            // This node is tested before its children, which gives preorder; a child is visited
            // even when its parent fails the predicate.
            if (predicate(this)) list.Add(this);
            // Every child must be an ILeafNode, or the foreach cast throws.
            foreach (ILeafNode child in Nodes)
            {
                child.GatherNodes(predicate, list);
            }
        }

        /// <summary>
        /// Refreshes the node's parent and other debris.
        /// </summary>
        public void RefreshParent()
        {
            if (Parent != null)
            {
                // The cast throws if the parent is a TreeNode that does not implement ILeafNode.
                var node = (ILeafNode)Parent;
                node.RefreshNodes();
                node.RefreshImages();
            }
        }

        /// <summary>
        /// Refreshes the node itself.
        /// </summary>
        public void RefreshSelf()
        {
            RefreshNodes();
        }

        /// <summary>
        /// Queries whether the label can be edited for a given node.
        /// </summary>
        /// <returns></returns>
        public virtual bool CanEditLabel()
        {
            return false;
        }

        /// <summary>
        /// Unregisters itself from any events.
        /// </summary>
        public abstract void Unregister();


        /// <summary>
        /// The command memento.
        /// </summary>
        public virtual MenuItemMemento CommandMemento()
        {
            var memento = new MenuItemMemento();
            memento.Node = this;
            memento.Subject = Subject;
            memento.Project = projectHierarchy;
            return memento;
        }

        // Implemented Methods (2) 

        string ILeafNode.Text
        {
            get { return Text; }
        }
        void ILeafNode.EnsureVisible()
        {
            EnsureVisible();
        }
        void ILeafNode.Expand()
        {
            Expand();
        }

        // Protected Methods (4) 

        /// <summary>
        /// Creates the child nodes.
        /// </summary>
        /// <remarks>The gui should be held off while this method is occurring.</remarks>
        protected virtual void addGroupNodes()
        {}

        /// <summary>
        /// Executed before rebuilding nodes.
        /// </summary>
        /// <remarks>This allows the decendants to take an action when the RefreshNodes() method is invoked.</remarks>
        protected virtual void preRebuildNodes()
        {
        }

        /// <summary>
        /// Executed after rebuilding nodes.
        /// </summary>
        /// <remarks>This allows the decendants to take an action when the RefreshNodes() method is invoked.</remarks>
        protected virtual void postRebuildNodes()
        {
        }

        // Private Methods (1) 

        private void rebuildNodes()
        {
            // BeginUpdate is paired with EndUpdate in the finally block, so painting resumes even
            // if a Process* method throws.
            TreeView.BeginUpdate();
            preRebuildNodes();
            try
            {
                // if our selected node is being removed, remember so we can select something sensible afterwards
                bool shouldSelect = false;
                int idx = 0;
                // The index is taken before Nodes.Clear, because afterwards the old selected node
                // is gone.
                if (TreeView != null && TreeView.SelectedNode != null && Nodes.Count >= 1 && Nodes.Contains(TreeView.SelectedNode))
                {
                    shouldSelect = true;
                    idx = Nodes.IndexOf(TreeView.SelectedNode);
                }

                // First gather all the children below this node
                var list = new List<ILeafNode>();
                // The list also contains this node when the predicate accepts it, so this node
                // unregisters as well as its descendants.
                GatherNodes(HierarchyNode.IsAny, list);
                // Now let them unregister themselves
                foreach (var node in list)
                {
                    // Children unregister before removal, so a detached node does not keep
                    // reacting to its subject's events.
                    node.Unregister();
                }
                Nodes.Clear();
                // Subclass-fixed children are added first, ahead of the nodes built from the
                // subject's child leaves.
                addGroupNodes();
                // If we get a request to create new nodes more than once (by way of a change
                // event that bubbles down the project hierarchy), then we can't rely on enumerating
                // children, because they won't stay put while the enumerator is churning through.
                // So take another snapshot
                var children = new List<ILeaf>();
                // Copied to a list first, since visiting can change ChildLeaves while it is being
                // enumerated.
                foreach (var leaf in _screenSubject.ChildLeaves)
                    children.Add(leaf);

                foreach (var subject in children)
                {
                    // The leaf calls back into the matching Process* method, which appends the new
                    // node to Nodes.
                    subject.AcceptVisitor(this);
                }

                // if the node we were selected before got removed, select something sensible after
                if (shouldSelect && Nodes.Count >= 1)
                {
                    // need to select really close to where the old node used to be
                    int nn = Math.Min(idx, Nodes.Count-1);
                    TreeView.SelectedNode = Nodes[nn];
                }
            }
            finally
            {
                TreeView.EndUpdate();
                // Runs after EndUpdate, so subclass work here happens with painting enabled again.
                postRebuildNodes();
            }
        }

        #endregion Methods 
    }
}
