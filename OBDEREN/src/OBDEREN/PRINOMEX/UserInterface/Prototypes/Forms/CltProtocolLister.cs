using System;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// R&amp;D window (started with the one-word argument LIST) that lists the fields of the
    /// prototype protocol's transmitted and received frames, in decoding order.
    /// </summary>
    public class CltProtocolLister : Form
    {
        private readonly bool _internalBuild;

        public CltProtocolLister(bool internalBuild)
        {
            _internalBuild = internalBuild;
            Text = _internalBuild ? "Protocol Lister (internal)" : "Protocol Lister";
            ClientSize = new System.Drawing.Size(360, 480);

            ListView listFields = new ListView();
            listFields.Dock = DockStyle.Fill;
            listFields.View = View.Details;
            listFields.FullRowSelect = true;
            listFields.Columns.Add("Frame", 80);
            listFields.Columns.Add("#", 40);
            listFields.Columns.Add("Field", 220);
            addFields(listFields, "Tx", typeof(eTxField));
            addFields(listFields, "Rx", typeof(eRxField));
            Controls.Add(listFields);
        }

        private static void addFields(ListView listFields, string frame, Type fields)
        {
            string[] names = Enum.GetNames(fields);
            for (int i = 0; i < names.Length; i++)
            {
                listFields.Items.Add(new ListViewItem(new string[] { frame, i.ToString(), names[i] }));
            }
        }
    }
}
