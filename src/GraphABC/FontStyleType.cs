/*
 * Font styles, with each bold, italic and underline combination as its own member.
 */
namespace GraphABC
{
    public enum FontStyleType
    {
        fsNormal,
        fsBold,
        fsItalic,
        fsBoldItalic,
        fsUnderline,
        fsBoldUnderline,
        fsItalicUnderline,
        fsBoldItalicUnderline
    }
}
