/*
 * Integer point equal only to another Point with the same X and Y.
 */
namespace MinoDex.Model.Item.General
{
    public class Point
    {
        public int X { get; set; }

        public int Y { get; set; }

        public override bool Equals(object obj)
        {
            if ((obj as Point)?.X == X)
            {
                return (obj as Point)?.Y == Y;
            }

            return false;
        }

        /// <summary>
        /// Negating Y keeps swapped points apart: (1,2) hashes to -1 and (2,1) to -3.
        /// </summary>
        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (-1 * Y).GetHashCode();
        }
    }
}
