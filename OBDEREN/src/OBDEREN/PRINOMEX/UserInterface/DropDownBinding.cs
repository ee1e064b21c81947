/*
 * Shows the items of an enumerable as text entries in a tool-strip drop-down. SetDataSource stores
 * the source and, when it is an IBindingList, subscribes to ListChanged so each change rebuilds
 * the entries; other sources refresh only on ReloadFromSource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public class DropDownBinding
    {
        private IBindingList m_bindingList = null;
        private ToolStripDropDown m_dd = null;
        private IEnumerable m_list = null;

        public DropDownBinding(ToolStripDropDown dd)
        {
            this.m_dd = dd;
            this.m_list = new List<object>();
        }

        public void SetDataSource(IEnumerable e)
        {
            // Detaches from the previous list first, so its later changes no longer rebuild this
            // drop-down.
            if (this.m_bindingList != null)
            {
                this.m_bindingList.ListChanged -= OnListChanged;
            }
            this.m_bindingList = e as IBindingList;

            this.m_list = e;

            if (this.m_bindingList != null)
            {
                this.m_bindingList.ListChanged += OnListChanged;
            }
            this.RebuildList();
        }

        public void ReloadFromSource()
        {
            this.RebuildList();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            this.RebuildList();
        }

        private void RebuildList()
        {
            // All entries are removed and then re-added in enumeration order, each as its ToString
            // text.
            m_dd.Items.Clear();
            foreach (Object o in this.m_list)
            {
                m_dd.Items.Add(o.ToString());
            }
        }
    }
}
