/*
 * Builds a two-level Root in memory and writes it to a file with DataBuilder.Serialize. It then
 * reads the same file back with Deserialize and prints a few fields of the copy. The write must
 * finish and close its stream before the file is reopened for reading. Every printed value comes
 * from the read-back objects, so the output shows what survived the round trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Data;

/// <summary>
/// Saves a small Root through DataBuilder to the file named by the first argument, reads the
/// file back into new objects and prints what it read.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        // Without a path argument nothing is written, and exit code 1 signals the usage error.
        if (args.Length < 1) { Console.Error.WriteLine("usage: dotnet run --project example -- FILE"); return 1; }

        var root = new Root
        {
            gameData = new GameData { key = "game-1" },
            pack = new PackData
            {
                levels = new List<LevelData>
                {
                    new LevelData
                    {
                        // The second tile of this level is a bare TileData(), so all four of its
                        // fields stay zero.
                        key = "level-1", index = 1, author = "ann", height = 300, reward = 10, ballCount = 3,
                        star1 = 100, star2 = 200, star3 = 300,
                        tiles = new List<TileData> { new TileData { type = 1, life = 2 }, new TileData(), new TileData { type = 3, moveRange = 4, rotDir = -1 } }
                    },
                    new LevelData
                    {
                        key = "level-2", index = 2, author = "bob", height = 400, reward = 20, ballCount = 5,
                        star1 = 150, star2 = 250, star3 = 350,
                        tiles = new List<TileData> { new TileData { type = 2, life = 1 }, new TileData { type = 5 } }
                    }
                }
            },
            packName = new PackNameData { names = new List<string> { "First pack", "Second pack" } }
        };

        var model = new DataBuilder();
        // The using block closes and flushes the file, so the read below sees every written byte.
        using (var file = File.Create(args[0])) model.Serialize(file, root);

        Root read;
        // Passing null as the existing object asks Deserialize to create a new instance of the
        // given type, which is why the cast to Root holds.
        using (var file = File.OpenRead(args[0])) read = (Root)model.Deserialize(file, null, typeof(Root));

        Console.WriteLine("game: " + read.gameData.key);
        // No null checks are made here because gameData, pack, packName and each tiles list were
        // all set on root before it was saved.
        foreach (var level in read.pack.levels)
            Console.WriteLine("level " + level.key + ": index " + level.index + ", stars " + level.star1 + "/" + level.star2 + "/" + level.star3 + ", " + level.tiles.Count + " tiles");
        Console.WriteLine("names: " + string.Join(", ", read.packName.names));
        return 0;
    }
}
