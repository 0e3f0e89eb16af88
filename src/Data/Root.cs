/*
 * Top-level object that DataBuilder saves and loads, linking the game, pack and name data.
 */
namespace Data
{
    public class Root
    {
        public GameData gameData;
        public PackData pack;
        public PackNameData packName;
    }
}
