/*
 * Declares the callback signatures a list view uses to get, put, convert, group, render and sort
 * row data. Each row is passed as a plain object, so every callback must cast it back to the row
 * type it expects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace Linear.Common.GUI.VirtualList
{
    public delegate object AspectGetterDelegate(object rowObject);
    public delegate void AspectPutterDelegate(object rowObject, object newValue);
    public delegate string AspectToStringConverterDelegate(object value);
    public delegate bool CheckStateGetterDelegate(object rowObject);
    /// <summary>
    /// Returns a CheckState rather than void, so the callee reports the state to apply.
    /// </summary>
    public delegate CheckState CheckStatePutterDelegate(object rowObject, CheckState newValue);
    public delegate object GroupKeyGetterDelegate(object rowObject);
    public delegate string GroupKeyToTitleConverterDelegate(object groupKey);
    public delegate object ImageGetterDelegate(object rowObject);
    public delegate bool RenderDelegate(EventArgs e, System.Drawing.Graphics g, Rectangle r, object rowObject);
    public delegate void RowFormatterDelegate(OLVListItem olvItem);
    /// <summary>
    /// Maps an integer row index to its row object.
    /// </summary>
    public delegate object RowGetterDelegate(int rowIndex);
    public delegate void SortDelegate(OLVColumn column, SortOrder sortOrder);
}
