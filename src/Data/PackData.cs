/*
 * Keeps a pack's levels in order, and Root refers to one as pack.
 */
using System.Collections.Generic;

namespace Data
{
    public class PackData
    {
        public List<LevelData> levels;
    }
}
