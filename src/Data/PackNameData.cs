/*
 * Holds an ordered list of name strings, which Root stores as packName.
 */
using System.Collections.Generic;

namespace Data
{
    public class PackNameData
    {
        public List<string> names;
    }
}
