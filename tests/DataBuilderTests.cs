/*
 * Checks DataBuilder's Serialize, Deserialize and DeepClone against a sample Root and its fixed
 * byte form. Saving rejects types outside the Data model and subclasses of model types. Loading
 * skips unknown fields, and loading into an existing object overwrites only the fields present
 * while appending to lists. Empty input yields a fresh object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Data;
using Xunit;

public class DataBuilderTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test gets its own DataBuilder.
    /// </summary>
    private readonly DataBuilder model = new DataBuilder();

    /// <summary>
    /// Every field is set to a non-zero value except on the second tile, so SampleBytes covers both
    /// written and omitted fields.
    /// </summary>
    private static Root Sample() => new Root
    {
        gameData = new GameData { key = "g" },
        pack = new PackData
        {
            levels = new List<LevelData>
            {
                new LevelData
                {
                    tiles = new List<TileData> { new TileData { type = 1, life = 2, moveRange = 3, rotDir = 4 }, new TileData() },
                    height = 300, reward = 2, ballCount = 3, star1 = 4, star2 = 5, star3 = 6, author = "a", index = -1, key = "k"
                }
            }
        },
        packName = new PackNameData { names = new List<string> { "n" } }
    };

    // The stored format of Sample(), byte for byte.
    private static readonly byte[] SampleBytes =
    {
        0x0A, 0x04, 0xA2, 0x06, 0x01, (byte)'g',                         // gameData, key under field 100
        0x12, 0x2F, 0x0A, 0x2D,                                          // pack, one level
        0x0A, 0x08, 0x08, 0x01, 0x10, 0x02, 0x18, 0x03, 0x20, 0x04,      // first tile
        0x0A, 0x00,                                                      // all-zero tile: empty sub-item
        0x10, 0xAC, 0x02, 0x18, 0x02, 0x20, 0x03, 0x28, 0x04, 0x30, 0x05, 0x38, 0x06,
        0x92, 0x06, 0x01, (byte)'a',                                     // author
        0x98, 0x06, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01, // index -1: ten bytes
        0xA2, 0x06, 0x01, (byte)'k',                                     // key
        0x1A, 0x03, 0x0A, 0x01, (byte)'n'                                // packName
    };

    /// <summary>
    /// ToArray copies the whole buffer whatever the stream's position is after writing.
    /// </summary>
    private byte[] Save(object value)
    {
        var stream = new MemoryStream();
        model.Serialize(stream, value);
        return stream.ToArray();
    }

    /// <summary>
    /// The into argument is the object to fill, or null to have a new instance of type created.
    /// </summary>
    private object Load(byte[] data, object into, Type type) => model.Deserialize(new MemoryStream(data), into, type);

    /// <summary>
    /// This subclass of a model type exists only to show that Save refuses derived types.
    /// </summary>
    private class SubTile : TileData { }

    /// <summary>
    /// DataBuilder does not know this type, and it is used for both the save and the load rejection
    /// checks.
    /// </summary>
    private class Outside { public int x; }

    [Fact]
    public void SaveWritesTheStoredFormat()
    {
        Assert.Equal(SampleBytes, Save(Sample()));

        var root = Sample();
        // Adding one SubTile to an otherwise valid graph is enough to make the whole save throw.
        root.pack.levels[0].tiles.Add(new SubTile());
        var error = Assert.Throws<InvalidOperationException>(() => Save(root));
        Assert.Contains("sub-type", error.Message);
    }

    [Fact]
    public void LoadGivesEveryFieldBackAndSkipsUnknownFields()
    {
        // Prefixing an unknown field must not change what is read, so the loaded object has to
        // save back to exactly SampleBytes.
        var data = new byte[] { 0xC8, 0x01, 0x07 }.Concat(SampleBytes).ToArray(); // field 25, unknown
        var root = (Root)Load(data, null, typeof(Root));

        Assert.Equal(SampleBytes, Save(root));
        // The all-zero tile still loads as its own element, which keeps the list at two entries.
        Assert.Equal(new[] { 1, 0 }, root.pack.levels[0].tiles.Select(t => t.type));
    }

    [Fact]
    public void LoadIntoAnExistingObjectMerges()
    {
        var oldTile = new TileData { type = 9 };
        var level = new LevelData { height = 1, reward = 9, author = "old", tiles = new List<TileData> { oldTile } };
        // The saved level has reward 0 and no author, so neither is written and the existing
        // values survive the load.
        var saved = Save(new LevelData { height = 300, tiles = new List<TileData> { new TileData { type = 2 } } });

        Assert.Same(level, Load(saved, level, typeof(LevelData)));
        Assert.Equal(300, level.height);
        Assert.Equal(9, level.reward);
        Assert.Equal("old", level.author);
        // Lists are appended to rather than replaced, so the old tile stays first and the loaded
        // one follows it.
        Assert.Equal(new[] { 9, 2 }, level.tiles.Select(t => t.type));
        Assert.Same(oldTile, level.tiles[0]);

        var gameData = new GameData { key = "old" };
        var first = new LevelData { key = "first" };
        var root = new Root
        {
            gameData = gameData,
            pack = new PackData { levels = new List<LevelData> { first } },
            packName = new PackNameData { names = new List<string> { "x" } }
        };
        var pack = root.pack;

        // Loading into root reuses its existing gameData and pack objects instead of replacing
        // them, while their fields and lists take in the new data.
        Load(SampleBytes, root, typeof(Root));
        Assert.Same(gameData, root.gameData);
        Assert.Equal("g", gameData.key);
        Assert.Same(pack, root.pack);
        Assert.Equal(new[] { "first", "k" }, pack.levels.Select(l => l.key));
        Assert.Equal(new[] { "x", "n" }, root.packName.names);
    }

    [Fact]
    public void EachTypeSavesAndLoadsOnItsOwn()
    {
        var root = Sample();
        var level = root.pack.levels[0];
        // Each model type, not only Root, can be the top-level object of a save.
        foreach (object value in new object[] { root.gameData, level, root.pack, root.packName, root, level.tiles[0] })
        {
            var saved = Save(value);
            Assert.NotEmpty(saved);
            var loaded = Load(saved, null, value.GetType());
            Assert.IsType(value.GetType(), loaded);
            // Saving the loaded copy must reproduce the same bytes, which shows no field was lost.
            Assert.Equal(saved, Save(loaded));
        }

        Assert.Throws<InvalidOperationException>(() => Save(new Outside { x = 1 }));
        // Loading into an unknown type also throws, even for non-empty input.
        Assert.Throws<InvalidOperationException>(() => Load(new byte[] { 0x08, 0x01 }, null, typeof(Outside)));
    }

    [Fact]
    public void DeepCloneCopiesIntoNewInstances()
    {
        var root = Sample();
        // The clone saves to the same bytes but shares no object with the source, down to the
        // names list.
        var clone = (Root)model.DeepClone(root);

        Assert.Equal(SampleBytes, Save(clone));
        Assert.NotSame(root, clone);
        Assert.NotSame(root.gameData, clone.gameData);
        Assert.NotSame(root.pack.levels[0], clone.pack.levels[0]);
        Assert.NotSame(root.pack.levels[0].tiles[0], clone.pack.levels[0].tiles[0]);
        Assert.NotSame(root.packName.names, clone.packName.names);
    }

    [Fact]
    public void AnEmptyMessageReadsAsAFreshDefaultObject()
    {
        // Empty input is not an error: it gives a new Root whose reference members stay null.
        var root = Assert.IsType<Root>(Load(new byte[0], null, typeof(Root)));
        Assert.Null(root.gameData);
        Assert.Null(root.pack);
    }
}
