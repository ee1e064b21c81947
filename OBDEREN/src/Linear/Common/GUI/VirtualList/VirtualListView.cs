/*
 * Supplies the collection editor the designer uses for the list view's columns: it makes the
 * editor create VirtualListViewColumn items and passes edited values straight through from the
 * base editor.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;

namespace Linear.Common.GUI.VirtualList
{
    public partial class VirtualListView : ListView, ISupportInitialize
    {
        internal class OLVColumnCollectionEditor : CollectionEditor
        {
            public OLVColumnCollectionEditor(Type type)
                : base(type)
            {
            }

            /// <summary>
            /// Create a collection of the right type of columns
            /// </summary>
            protected override Type CreateCollectionItemType()
            {
                // Items added in the collection editor are created as this column type.
                return typeof (VirtualListViewColumn);
            }

            /// <summary>
            /// We want the columns to update on the fly
            /// </summary>
            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
                                             object value)
            {
                // The cast assumes the base editor returns an ArrayList; a non-null value of
                // another type makes it throw InvalidCastException.
                ArrayList newValues = (ArrayList) base.EditValue(context, provider, value);

                return newValues;
            }
        }
    }
}
