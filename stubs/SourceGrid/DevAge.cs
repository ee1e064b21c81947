// Stand-in for DevAge.Drawing of DevAgeSourcePack, the drawing library that ships with SourceGrid, which NuGet
// does not serve. Only the members the program calls.
namespace DevAge.Drawing
{
    /// <summary>
    /// Where content sits inside a cell.
    /// </summary>
    public enum ContentAlignment
    {
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 4,
        MiddleLeft = 16,
        MiddleCenter = 32,
        MiddleRight = 64,
        BottomLeft = 256,
        BottomCenter = 512,
        BottomRight = 1024
    }
}
