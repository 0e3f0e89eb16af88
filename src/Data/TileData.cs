/*
 * Describes one tile of a level only through four integer fields.
 */
namespace Data
{
    public class TileData
    {
        public int type, life, moveRange, rotDir;
    }
}
