using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Drop-down list editor for a setting: lists the standard values of the property's converter
    /// and returns the one picked.
    /// </summary>
    public class DropdownEditorTest : UITypeEditor
    {
        private IWindowsFormsEditorService mEditorService;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null || context.PropertyDescriptor == null || provider == null) return value;
            mEditorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (mEditorService == null) return value;

            var converter = context.PropertyDescriptor.Converter;
            var values = converter == null ? null : converter.GetStandardValues(context);
            if (values == null || values.Count == 0) return value;

            var list = new ListBox { BorderStyle = BorderStyle.None, IntegralHeight = true };
            foreach (var v in values)
            {
                list.Items.Add(v);
            }
            list.SelectedItem = value;
            list.Click += list_Click;
            mEditorService.DropDownControl(list);
            list.Click -= list_Click;

            return list.SelectedItem ?? value;
        }

        private void list_Click(object sender, EventArgs e)
        {
            mEditorService.CloseDropDown();
        }
    }
}
