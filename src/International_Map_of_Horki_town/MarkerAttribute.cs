/*
 * Attribute with no members or arguments; applying it only tags the target.
 */
namespace International_Map_of_Horki_town
{
    public class MarkerAttribute : System.Attribute
    {
        public MarkerAttribute()
        {
        }
    }
}
