using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Grid editor for a path of a file to be written: a save dialog opened at the current value.
    /// Cancelling keeps the old path.
    /// </summary>
    public class FileLocationEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string current = value as string;
            using (var dialog = new SaveFileDialog())
            {
                dialog.OverwritePrompt = false;
                if (!string.IsNullOrEmpty(current))
                {
                    dialog.FileName = Path.GetFileName(current);
                    string dir = Path.GetDirectoryName(current);
                    if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                    {
                        dialog.InitialDirectory = dir;
                    }
                }
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.FileName;
                }
            }
            return value;
        }
    }
}
