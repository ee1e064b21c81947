/*
 * A tree node whose NodeText setter stores the new text in a base-class field found by reflection,
 * or through Text when no such field is found. Once the node has a native handle, it also sends
 * the same text to the native tree-view item with TVM_SETITEM, using a temporary unmanaged string
 * copy.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    public class CustomTreeNode : TreeNode
    {
        public CustomTreeNode()
            : base()
        {
        }

        public CustomTreeNode(string i_Text)
            : base(i_Text)
        {
        }

        public virtual string NodeText
        {
            get
            {
                return Text;
            }

            set
            {
                // The field name comes from a call, and the search covers both public and
                // non-public instance fields of the base type.
                System.Reflection.FieldInfo fi = this.GetType().BaseType.GetField(Tools_F2.CRPT2T3.iEgTzPkOIwpzMs0CKDN.dlkP4p61Nif(385620), (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public));
                if (fi != null)
                {
                    fi.SetValue(this, value);
                }
                else
                {
                    Text = value;
                }


                TV_ITEM tvi = new TV_ITEM();
                tvi.hItem = Handle;
                // Handle is zero until the native item exists; in that case only the managed text
                // changes.
                if (tvi.hItem != IntPtr.Zero)
                {
                    tvi.pszText = (IntPtr)Marshal.StringToHGlobalAuto(value); 
                    // Mask 1 tells the control to read only pszText.
                    tvi.mask = 1;
                    int result = SendMessage(TreeView.Handle, TVM_SETITEM, IntPtr.Zero, ref tvi);
                    // SendMessage is synchronous, so the copy can be freed as soon as it returns.
                    Marshal.FreeHGlobal(tvi.pszText);
                }
            }
        }

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, ref TV_ITEM tvi);


        public const int TV_FIRST = 4352;
        public const int TVM_SETITEM = (4352 + 63);
        /// <summary>
        /// CharSet.Auto matches StringToHGlobalAuto, so the control reads the copied text with the
        /// same character width.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct TV_ITEM
        {

            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }
    }
}
