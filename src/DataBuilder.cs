    /// <summary>
    /// Converts the Data object graph to and from the protobuf wire format through the ProtoBuf
    /// TypeModel hooks. The base class asks GetKeyImpl for a type's integer key, then calls
    /// Serialize or Deserialize with that key, and each of those dispatches to a typed Write or
    /// Read pair. Root sits at the top: it nests GameData, PackData and PackNameData as
    /// length-delimited sub-messages, PackData nests a list of LevelData, and each LevelData nests
    /// a list of TileData. Each Write emits fields in ascending field-number order and leaves out
    /// nulls and zero integers. Each Read accepts fields in any order, creates its target lazily
    /// and skips unknown fields.
    /// </summary>
    public sealed class DataBuilder : global::ProtoBuf.Meta.TypeModel
    {
        private static void Write(global::Data.GameData obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Rejects any subclass, because only the fields listed here would be written for it.
            if (obj.GetType() != typeof(global::Data.GameData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Data.GameData), obj.GetType());
            string val = obj.key;
            // Field 100 is length-delimited, so its tag is (100 << 3) | 2 = 802, which takes two
            // varint bytes. A null key writes nothing, and a reader then leaves key as a new
            // instance holds it.
            if (val != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(val, dest); }
        }

        private static global::Data.GameData Read(global::Data.GameData obj, global::ProtoBuf.ProtoReader source)
        {
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Fields may arrive in any order and are matched by number, not position.
            int num; while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num) {
                    // When the caller passed null, the instance is created on the first field
                    // seen. Otherwise fields merge into the passed object. NoteObject registers a
                    // new instance with the reader right after it is created and before its fields
                    // are read.
                    case 100: if(obj == null) { obj = new global::Data.GameData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } { string str = source.ReadString(); if (str != null) obj.key = str; } break;
                    // Unknown field numbers are skipped rather than rejected, so data carrying
                    // extra fields still reads.
                    default: if(obj == null) { obj = new global::Data.GameData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
                }
            }
            // An empty message still yields a new instance, so Read never returns null.
            if(obj == null) { obj = new global::Data.GameData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }

        private static void Write(global::Data.LevelData obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Data.LevelData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Data.LevelData), obj.GetType());
            {
                var list = obj.tiles;
                // Each tile is written under its own field 1 header rather than as one packed
                // block. A null or empty list writes nothing, so on read tiles stays as a new
                // instance holds it.
                if (list != null) foreach (var val in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                {
                    // StartSubItem and EndSubItem wrap the tile's fields in a length prefix. The
                    // token must be handed back to EndSubItem once the nested Write has finished.
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
                }
            }

            int num = obj.height;
            // Zero is omitted: a height of 0 writes no bytes, and reading leaves height as a new
            // instance holds it. A height of 5 writes tag (2 << 3) | 0 = 16 followed by the varint
            // 5, two bytes in total.
            if (num != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            num = obj.reward;
            if (num != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            num = obj.ballCount;
            if (num != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            num = obj.star1;
            if (num != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            num = obj.star2;
            if (num != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            num = obj.star3;
            if (num != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            string str = obj.author;
            // Fields 98 to 100 come after 7, which keeps the output in ascending field order.
            if (str != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(98, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(str, dest); }
            num = obj.index;
            if (num != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(99, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            str = obj.key;
            if (str != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(str, dest); }
        }

        private static global::Data.LevelData Read(global::Data.LevelData obj, global::ProtoBuf.ProtoReader source)
        {
            int num; while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num) {
            // Repeated tiles are appended to any existing list, so reading into a populated object
            // merges rather than replaces.
            case 1: {
                    if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    var list = obj.tiles;
                    var oldList = list;
                    if (list == null) list = new global::System.Collections.Generic.List<global::Data.TileData>();
                    // Keeps the current field number so the loop below can go on consuming
                    // adjacent entries of the same field.
                    int field = source.FieldNumber;
                    // TryReadFieldHeader consumes the next header only when it matches field, so a
                    // run of adjacent tiles is read in one pass and any other header is left for
                    // the outer loop. Tiles separated by other fields come back through case 1 and
                    // append to the same list.
                    do
                    {
                    {
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read create a fresh tile for each element.
                        var tile = Read((global::Data.TileData)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        list.Add(tile);
                    }
                }
                    while (source.TryReadFieldHeader(field));
                    // Assigns only when a new list was created here, so a list the object already
                    // had keeps its identity.
                    if(!global::System.Object.ReferenceEquals(oldList, list)) obj.tiles = list;
                    
                    break;
                }
                    // Integer fields are read as plain varints, matching WriteInt32 on the write
                    // side. A repeated field overwrites the earlier value, so the last one wins.
                    case 2: if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.height = source.ReadInt32(); break;
                    case 3: if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.reward = source.ReadInt32(); break;
                    case 4: if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.ballCount = source.ReadInt32(); break;
                    case 5: if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.star1 = source.ReadInt32(); break;
                    case 6: if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.star2 = source.ReadInt32(); break;
                    case 7: if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.star3 = source.ReadInt32(); break;
                    case 98: if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } { string str = source.ReadString(); if (str != null) obj.author = str; } break;
                    case 99: if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.index = source.ReadInt32(); break;
                    case 100: if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } { string str = source.ReadString(); if (str != null) obj.key = str; } break;
                    default: if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
                }
            }
            // Covers a level sub-message with no fields at all, such as one written for a default
            // level.
            if(obj == null) { obj = new global::Data.LevelData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }

        private static void Write(global::Data.PackData obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Data.PackData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Data.PackData), obj.GetType());
            {
                var list = obj.levels;
                // Levels are nested the same way tiles are nested inside a level. A pack therefore
                // goes three sub-message levels deep: pack, level, tile.
                if (list != null) foreach (var val in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                {
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
                }
            }
        }

        private static global::Data.PackData Read(global::Data.PackData obj, global::ProtoBuf.ProtoReader source)
        {
            int num; while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num) {
            case 1: {
                    // Repeated levels append to any existing list, following the same merge and
                    // adjacent-run rules as tiles in a level.
                    if(obj == null) { obj = new global::Data.PackData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    var list = obj.levels;
                    var oldList = list;
                    if (list == null) list = new global::System.Collections.Generic.List<global::Data.LevelData>();
                    int field = source.FieldNumber;
                    do
                    {
                    {
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each level gets a fresh instance, and its own tiles are read recursively
                        // inside this sub-item.
                        var level = Read((global::Data.LevelData)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        list.Add(level);
                    }
                }
                    while (source.TryReadFieldHeader(field));
                    // Keeps an existing levels list in place and assigns only a newly made one.
                    if(!global::System.Object.ReferenceEquals(oldList, list)) obj.levels = list;
                    
                    break;
                }
                    default: if(obj == null) { obj = new global::Data.PackData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
                }
            }
            if(obj == null) { obj = new global::Data.PackData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }

        private static void Write(global::Data.PackNameData obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Data.PackNameData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Data.PackNameData), obj.GetType());
            {
                var list = obj.names;
                if (list != null) foreach (var val in list)
                {
                    // Each name is written directly as a length-delimited string under field 1,
                    // with no sub-item wrapper.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
        }

        private static global::Data.PackNameData Read(global::Data.PackNameData obj, global::ProtoBuf.ProtoReader source)
        {
            int num; while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num) {
            case 1: {
                    if(obj == null) { obj = new global::Data.PackNameData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    var list = obj.names;
                    var oldList = list;
                    if (list == null) list = new global::System.Collections.Generic.List<string>();
                    int field = source.FieldNumber;
                    do
                    {
                    // Strings are read directly, without StartSubItem, because each entry is
                    // itself the whole length-delimited payload.
                    list.Add(source.ReadString());
                }
                    while (source.TryReadFieldHeader(field));
                    // As with the other lists, the field is assigned only when no list was there
                    // before.
                    if(!global::System.Object.ReferenceEquals(oldList, list)) obj.names = list;
                    
                    break;
                }
                    default: if(obj == null) { obj = new global::Data.PackNameData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
                }
            }
            if(obj == null) { obj = new global::Data.PackNameData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }

        private static void Write(global::Data.Root obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Data.Root)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Data.Root), obj.GetType());
        {
            // Each child goes into field 1, 2 or 3 as a length-delimited sub-message. A null child
            // is left out entirely, so a Root with all three null serializes to zero bytes.
            var val = obj.gameData;
            if (val != null)
{
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            {
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                // Overload resolution on the static type of val picks the GameData writer.
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
}
        }
        {
            var val = obj.pack;
            if (val != null)
{
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            {
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                // Writes the whole pack, including every nested level and tile, inside this one
                // length prefix.
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
}
        }
        {
            var val = obj.packName;
            if (val != null)
{
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            {
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                // The names list is written inside its own sub-message rather than directly under
                // Root.
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
}
        }
        }

        private static global::Data.Root Read(global::Data.Root obj, global::ProtoBuf.ProtoReader source)
        {
            int num; while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num) {
                case 1:
                    {
                        if(obj == null) { obj = new global::Data.Root(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passes the existing gameData in, so a repeated field 1 merges into the
                        // same child instead of replacing it. A null child makes the nested Read
                        // create one.
                        obj.gameData = Read(obj.gameData, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        
                        break;
                    }
                case 2:
                    {
                        if(obj == null) { obj = new global::Data.Root(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Same merge behaviour as gameData. Levels from a second field 2 entry are
                        // appended to the pack's existing list.
                        obj.pack = Read(obj.pack, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        
                        break;
                    }
                case 3:
                    {
                        if(obj == null) { obj = new global::Data.Root(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Names from a repeated field 3 entry are appended to the existing
                        // packName list.
                        obj.packName = Read(obj.packName, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        
                        break;
                    }
                    default: if(obj == null) { obj = new global::Data.Root(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
                }
            }
            // A zero-length Root still comes back as a new instance with all three children left
            // as a new Root holds them.
            if(obj == null) { obj = new global::Data.Root(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }

        private static void Write(global::Data.TileData obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Data.TileData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Data.TileData), obj.GetType());
            // All tile fields are integers. A tile whose four values are all zero writes no fields
            // and becomes a sub-message of length 0.
            int num = obj.type;
            if (num != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            num = obj.life;
            if (num != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            num = obj.moveRange;
            if (num != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            num = obj.rotDir;
            if (num != default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
        }

        private static global::Data.TileData Read(global::Data.TileData obj, global::ProtoBuf.ProtoReader source)
        {
            int num; while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num) {
                    // Field numbers 1 to 4 here are local to the tile message and do not clash
                    // with the level's fields 1 to 7.
                    case 1: if(obj == null) { obj = new global::Data.TileData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.type = source.ReadInt32(); break;
                    case 2: if(obj == null) { obj = new global::Data.TileData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.life = source.ReadInt32(); break;
                    case 3: if(obj == null) { obj = new global::Data.TileData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.moveRange = source.ReadInt32(); break;
                    case 4: if(obj == null) { obj = new global::Data.TileData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } obj.rotDir = source.ReadInt32(); break;
                    // Skipping unknown fields inside a tile keeps the reader positioned correctly
                    // for the enclosing level's next field.
                    default: if(obj == null) { obj = new global::Data.TileData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); } source.SkipField(); break;
                }
            }
            if(obj == null) { obj = new global::Data.TileData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }
        /// <summary>
        /// Array position is the key used by Serialize and Deserialize, so the order here must
        /// match their case numbers: GameData is 0 and TileData is 5. Reordering this list without
        /// changing those switches would send values to the wrong writer or reader.
        /// </summary>
        private static readonly System.Type[] knownTypes = new System.Type[] {
                typeof(global::Data.GameData),
                typeof(global::Data.LevelData),
                typeof(global::Data.PackData),
                typeof(global::Data.PackNameData),
                typeof(global::Data.Root),
                typeof(global::Data.TileData)};

        protected override int GetKeyImpl(System.Type type)
        {
            // Array.IndexOf compares types exactly and returns -1 for a type not in the list,
            // including a subclass of one listed here.
            return global::System.Array.IndexOf(knownTypes, type);
        }

        /// <summary>
        /// Casts value to the type that belongs to key and hands it to the matching Write. A key
        /// outside 0 to 5 writes nothing.
        /// </summary>
        protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest)
        {
            switch (key) {
            case 0: Write((global::Data.GameData)value, dest); break;
            case 1: Write((global::Data.LevelData)value, dest); break;
            case 2: Write((global::Data.PackData)value, dest); break;
            case 3: Write((global::Data.PackNameData)value, dest); break;
            case 4: Write((global::Data.Root)value, dest); break;
            case 5: Write((global::Data.TileData)value, dest); break;
            }
        }

        /// <summary>
        /// value may be null, in which case each typed Read creates a new instance. Otherwise the
        /// read merges into value. An unknown key returns null.
        /// </summary>
        protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)
        {
            switch (key) {
            case 0: return Read((global::Data.GameData)value, source);
            case 1: return Read((global::Data.LevelData)value, source);
            case 2: return Read((global::Data.PackData)value, source);
            case 3: return Read((global::Data.PackNameData)value, source);
            case 4: return Read((global::Data.Root)value, source);
            case 5: return Read((global::Data.TileData)value, source);
            default: return null; }
        }
    }
