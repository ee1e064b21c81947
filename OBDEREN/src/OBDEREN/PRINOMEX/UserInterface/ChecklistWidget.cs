using System;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// The configuration checklist: the design-rule findings of the system, a row each, rebuilt whenever the
    /// panel is shown or Refresh is pressed.
    /// </summary>
    public class ChecklistWidget : AdjustableToolPanel
    {
        private readonly ListView _items = new ListView();

        public ChecklistWidget()
        {
            TitleText = "Configuration Checklist";
            _items.Dock = DockStyle.Fill;
            _items.View = View.Details;
            _items.FullRowSelect = true;
            _items.Columns.Add("Item", 200);
            _items.Columns.Add("Rule", 150);
            _items.Columns.Add("Finding", 400);
            var refresh = new System.Windows.Forms.Button { Text = "Refresh", Dock = DockStyle.Top };
            refresh.Click += delegate { RefreshItems(); };
            Controls.Add(_items);
            Controls.Add(refresh);
            VisibleChanged += delegate { if (Visible) RefreshItems(); };
        }

        public void RefreshItems()
        {
            _items.Items.Clear();
            ApplicationController.DRCResults results = ObjectFactory.GetInstance<IApplicationController>().RunDesignRuleChecks();
            foreach (ApplicationController.ReferencedDRCResult found in results.FullList)
            {
                _items.Items.Add(new ListViewItem(new[] { found.ReferenceName, found.Result.DesignRuleType.ToString(), found.Result.Summary }));
            }
        }
    }
}
