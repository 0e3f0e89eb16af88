/*
 * Describes one level through its tile list, integer settings, author and key.
 */
using System.Collections.Generic;

namespace Data
{
    public class LevelData
    {
        public List<TileData> tiles;
        public int height, reward, ballCount, star1, star2, star3, index;
        public string author, key;
    }
}
