/*
 * Brush fill styles, one plain enum member per style.
 */
namespace GraphABC
{
    public enum BrushStyleType
    {
        bsSolid,
        bsClear,
        bsHatch,
        bsGradient,
        bsNone
    }
}
