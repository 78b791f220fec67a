/*
 * Persists room-detection results (rooms, floors and buildings) as embedded data objects inside a
 * CAD document and reports changes made to them from elsewhere. Each object is a StoredData record
 * (format version, optional zombie timestamp, payload) serialized to JSON, deflate-compressed and
 * base64-encoded, and stored under a Guid that packs the object's kind and numeric id; one extra
 * object with a fixed Guid holds the storage strategy version. Readers and writers each fetch all
 * stored objects, group them by kind and deserialize the kinds they need, and writers collect
 * their changes into one list of operations executed as a single batch. Objects no longer detected
 * are marked as zombies with a timestamp rather than removed, and old zombies are deleted only
 * once a kind's count passes a threshold. Each batch this class executes raises a counter so that
 * its own modification notification is swallowed, while other notifications become
 * DataChangedExternally.
 */
using Eltador.BuildingPerformance.RoomDetection;
using Eltador.BuildingPerformance.RoomDetection.Serialization;
using Eltador.Cad.Documents;
using Eltador.Cad.EmbeddedData;
using Eltador.Time;
using System.Buffers;
using System.Buffers.Text;
using System.Collections.Immutable;
using System.Globalization;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Unicode;

namespace Eltador.BuildingPerformance;

internal class WorldAnalysisDocumentStorage : IWorldAnalysisStorage
{
    /// <summary>
    /// Written into the strategy object whenever a batch runs against a document whose stored
    /// strategy version differs; readers assert the stored value is 0 (no strategy object) or 1.
    /// </summary>
    internal const int      CurrentStrategyVersion = 1;

    /// <summary>
    /// Number of this instance's own batches whose change notification is still expected; each
    /// notification consumes one, so only changes made elsewhere reach DataChangedExternally. It is
    /// changed only through Interlocked operations.
    /// </summary>
    private      int        _eventBlockCount;
    /// <summary>
    /// Data format versions written into each stored object's Version; a stored object whose
    /// version differs is rewritten by the next detection update.
    /// </summary>
    private const int       CurrentRoomDataVersion       = 1;
    private const int       CurrentFloorDataVersion      = 1;
    private const int       CurrentBuildingDataVersion   = 1;
    /// <summary>
    /// Fixed identifier of the single object holding the strategy version; ObjectId maps it to
    /// IdKind.Strategy instead of unpacking it.
    /// </summary>
    internal static readonly Guid StrategyVersionObjectId = new(0x6B7EBAA1U, 0xFEDB, 0x4BF2, 0xB0, 0x50, 0x32, 0xD5, 0x6C, 0x83, 0x6B, 0x3B);

    /// <summary>
    /// Upper bound on room, floor and building name lengths, checked before any write.
    /// </summary>
    private const           int MaxNameLength = 2048;

    /// <summary>
    /// Shared options for every stored payload; the two vector converters are registered so vector
    /// fields in the persisted records round-trip.
    /// </summary>
    private static readonly JsonSerializerOptions JsonSerializerOptions = new()
    {
        Converters =
        {
            new DVec2JsonConverter(),
            new DVec3JsonConverter(),
        },
    };

    private readonly ICadDocument _document;
    private readonly ICadEmbeddedDataObjects _embeddedData;
    private readonly ILogger _logger;
    private readonly IDateTimeProvider _timeProvider;

    public event EventHandler<StoredDataChangedEventArgs>? DataChangedExternally;

    /// <summary>
    /// Per-kind counts above which DeleteOldZombies starts deleting zombies; at or below them
    /// nothing is deleted, however old.
    /// </summary>
    public int RoomCountThresholdForDeletion { get; set; } = 2000;
    public int FloorCountThresholdForDeletion { get; set; } = 1000;
    public int BuildingCountThresholdForDeletion { get; set; } = 100;

    /// <summary>
    /// Minimum time an object must have been a zombie before DeleteOldZombies may delete it.
    /// </summary>
    public TimeSpan ZombieAgeThresholdForDeletion { get; set; } = TimeSpan.FromDays(30);

    /// <summary>
    /// Subscribes to modification notifications of the room-detection embedded data; the handler
    /// ignores notifications for any other document.
    /// </summary>
    public WorldAnalysisDocumentStorage(ICadDocument document, ICadEmbeddedData embeddedData, ILogger logger, IDateTimeProvider timeProvider)
    {
        _document = document;
        _embeddedData = embeddedData.RoomDetection;
        _logger = logger;
        _timeProvider = timeProvider;

        _embeddedData.DataObjectsModified += OnDataObjectsModified;
    }

    /// <summary>
    /// Translates a modification notification for this document into DataChangedExternally.
    /// PopEventBlock runs before the subscriber check so that a notification caused by this
    /// instance's own batch consumes its block even when nobody listens; otherwise the counter
    /// would stay raised and swallow a later external change. Added and modified objects are fully
    /// deserialized, while removed objects only have their identifiers unpacked.
    /// </summary>
    private void OnDataObjectsModified(object? sender, DataObjectsModifiedEventArgs e)
    {
        if (e.Document != _document)
        {
            return;
        }

        if (PopEventBlock())
        {
            return;
        }

        if (DataChangedExternally is null)
        {
            return;
        }

        // Strategy and Unknown objects are classified but never requested here, so they are left
        // out of the event.
        var added = ClassifyObjects(e.Added);
        var addedRooms = DeserializeObjects(added, IdKind.Room, DeserializeRoom).ToDictionary(x => x.Key, x => x.Value.Data);
        var addedFloors = DeserializeObjects(added, IdKind.Floor, DeserializeFloor).ToDictionary(x => x.Key, x => x.Value.Data);
        var addedBuildings = DeserializeObjects(added, IdKind.Building, DeserializeBuilding).ToDictionary(x => x.Key, x => x.Value.Data);

        var modified = ClassifyObjects(e.Modified);
        var modifiedRooms = DeserializeObjects(modified, IdKind.Room, DeserializeRoom).ToDictionary(x => x.Key, x => x.Value.Data);
        var modifiedFloors = DeserializeObjects(modified, IdKind.Floor, DeserializeFloor).ToDictionary(x => x.Key, x => x.Value.Data);
        var modifiedBuildings = DeserializeObjects(modified, IdKind.Building, DeserializeBuilding).ToDictionary(x => x.Key, x => x.Value.Data);

        // Removed identifiers with a scope or an unrecognized Guid map to IdKind.Unknown, and the
        // strategy object maps to Strategy; the three kind lookups below drop both.
        var removed = e.Removed.Select(ObjectId.Create).GroupBy(x => x.Kind, x => x.Id).ToDictionary(x => x.Key, x => x.ToArray());
        var deletedRoomIds = removed.GetValueOrDefault(IdKind.Room, Array.Empty<long>()).Select(x => new RoomId(x)).ToArray();
        var deletedFloorIds = removed.GetValueOrDefault(IdKind.Floor, Array.Empty<long>()).Select(x => new FloorId(x)).ToArray();
        var deletedBuildingIds = removed.GetValueOrDefault(IdKind.Building, Array.Empty<long>()).Select(x => new BuildingId(x)).ToArray();

        StoredDataChangedEventArgs args = new()
        {
            AddedRooms = addedRooms,
            ModifiedRooms = modifiedRooms,
            DeletedRooms = deletedRoomIds,
            AddedFloors = addedFloors,
            ModifiedFloors = modifiedFloors,
            DeletedFloors = deletedFloorIds,
            AddedBuildings = addedBuildings,
            ModifiedBuildings = modifiedBuildings,
            DeletedBuildings = deletedBuildingIds,
        };
        DataChangedExternally(this, args);
    }

    /// <summary>
    /// Called just before this instance executes a batch, marking one upcoming notification to be
    /// swallowed.
    /// </summary>
    private void PushEventBlock()
    {
        Interlocked.Increment(ref _eventBlockCount);
    }

    /// <summary>
    /// Decrements the block counter without letting it go below zero and reports whether it was
    /// positive, that is, whether this notification belongs to one of this instance's batches. The
    /// compare-exchange loop retries when another thread changes the counter between the read and
    /// the write. Example: a counter of 2 becomes 1 and returns true; a counter of 0 stays 0 and
    /// returns false.
    /// </summary>
    private bool PopEventBlock()
    {
        var oldValue = _eventBlockCount;
        while (Interlocked.CompareExchange(ref _eventBlockCount, Math.Max(oldValue - 1, 0), oldValue) != oldValue)
        {
            oldValue = _eventBlockCount;
        }

        return oldValue > 0;
    }

    /// <summary>
    /// Reads every stored room, floor and building, zombies included: only the payloads are
    /// returned, so the version and zombie timestamp are dropped. Entries that fail to decode are
    /// logged and omitted.
    /// </summary>
    public StoredRoomDetectionObjects GetRoomDetectionObjects()
    {
        Contract.Assert(_document.IsAccessible);
        using var perf = PerfSession.Global?.StartTrace("GetRoomDetectionObjects");

        var storedObjects = _embeddedData.GetAllStoredData(_document);
        var classifiedObjects = ClassifyObjects(storedObjects);

        var strategyVersion = GetStrategyVersion(classifiedObjects);
        Contract.Assert(strategyVersion is 0 or 1);

        var existingRooms = DeserializeObjects(classifiedObjects, IdKind.Room, DeserializeRoom);
        var existingFloors = DeserializeObjects(classifiedObjects, IdKind.Floor, DeserializeFloor);
        var existingBuildings = DeserializeObjects(classifiedObjects, IdKind.Building, DeserializeBuilding);

        return new StoredRoomDetectionObjects
        {
            Rooms = existingRooms.ToImmutableDictionary(x => x.Key, x => x.Value.Data),
            Floors = existingFloors.ToImmutableDictionary(x => x.Key, x => x.Value.Data),
            Buildings = existingBuildings.ToImmutableDictionary(x => x.Key, x => x.Value.Data),
        };
    }

    /// <summary>
    /// Applies name and type edits to rooms that are already stored; unknown ids are logged and
    /// ignored, and unchanged rooms are not rewritten. Only Name and Type are replaced, and the
    /// other stored fields are carried over. If nothing changed, ProcessTransactionAsync returns
    /// without writing.
    /// </summary>
    public async Task UpdateRoomConfigsAsync(IReadOnlyCollection<RoomConfigUpdate> rooms)
    {
        Contract.Assert(_document.IsAccessible);
        using var perf = PerfSession.Global?.StartTrace(nameof(UpdateRoomConfigsAsync));

        var storedObjects = _embeddedData.GetAllStoredData(_document);
        var classifiedObjects = ClassifyObjects(storedObjects);

        var strategyVersion = GetStrategyVersion(classifiedObjects);
        Contract.Assert(strategyVersion is 0 or 1);

        var existingRooms                                = DeserializeObjects(classifiedObjects, IdKind.Room, DeserializeRoom);
        List<StoredData<PersistentRoomData>> toSerialize = new();

        foreach (var room in rooms)
        {
            if (existingRooms.TryGetValue(room.Id, out var existingRoom))
            {
                if (RoomHasChanged(room, existingRoom))
                {
                    toSerialize.Add(existingRoom with { Data = existingRoom.Data with { Name = room.Name, Type = room.Type } });
                }
            }
            else
            {
                _logger.LogWarning($"Ignoring update for {room.Id} because it doesn't exist");
            }
        }

        var transaction = new List<CadEmbeddedDataOperation>(toSerialize.Count);
        SerializeObjects(toSerialize, SerializeRoom, transaction);
        await ProcessTransactionAsync(transaction, strategyVersion).ConfigureAwait(false);
    }

    /// <summary>
    /// Stores one detection run. Every input is validated first, so one invalid room, floor or
    /// building throws WorldAnalysisStoreException before anything is read or written. The stored
    /// objects are then read once, and rooms, floors and buildings each add deletes and rewrites to
    /// one shared list that is executed as a single batch.
    /// </summary>
    public async Task UpdateDetectedRoomsAsync(
        IReadOnlyCollection<PersistentRoomData> detectedRooms,
        IReadOnlyCollection<PersistentFloorData> detectedFloors,
        IReadOnlyCollection<PersistentBuildingData> detectedBuildings)
    {
        Contract.Assert(_document.IsAccessible);
        using var perf = PerfSession.Global?.StartTrace(nameof(UpdateDetectedRoomsAsync));

        foreach (var room in detectedRooms)
        {
            ValidateRoom(room);
        }

        foreach (var floor in detectedFloors)
        {
            ValidateFloor(floor);
        }

        foreach (var building in detectedBuildings)
        {
            ValidateBuilding(building);
        }

        List<CadEmbeddedDataOperation> transaction = new();

        var storedObjects = _embeddedData.GetAllStoredData(_document);
        var classifiedObjects = ClassifyObjects(storedObjects);

        var strategyVersion = GetStrategyVersion(classifiedObjects);
        Contract.Assert(strategyVersion is 0 or 1);

        UpdateRooms(detectedRooms, classifiedObjects, transaction);
        UpdateFloors(detectedFloors, classifiedObjects, transaction);
        UpdateBuildings(detectedBuildings, classifiedObjects, transaction);

        await ProcessTransactionAsync(transaction, strategyVersion).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns 0 when there is no strategy object or when there is more than one; otherwise returns
    /// the integer parsed from the single object's data.
    /// </summary>
    private static int GetStrategyVersion(Dictionary<IdKind, DataObject[]> classifiedObjects)
    {
        int strategyVersion = 0;
        if (classifiedObjects.TryGetValue(IdKind.Strategy, out var strategyObjects) && strategyObjects is [{ } strategyObject])
        {
            var canParseVersion = int.TryParse(strategyObject.Data, CultureInfo.InvariantCulture, out strategyVersion);
            Contract.Assert(canParseVersion);
        }

        return strategyVersion;
    }

    /// <summary>
    /// Compresses and encodes each object into a set operation appended to the transaction. One
    /// MemoryStream is reused: its position is reset for each object and only the bytes up to the
    /// new position are encoded, so leftovers from a longer previous object are never included. An
    /// object whose serialization throws is logged and skipped without adding an operation, and the
    /// rest still go through.
    /// </summary>
    private void SerializeObjects<TData>(IReadOnlyCollection<StoredData<TData>> objects, Func<StoredData<TData>, Stream, Guid> serialize, List<CadEmbeddedDataOperation> transaction)
    {
        using var buffer = new MemoryStream(4096); // Assume some average block size that we expect

        foreach (var obj in objects)
        {
            try
            {
                buffer.Position = 0;
                Guid id;

                // leaveOpen keeps the shared buffer usable after the deflate stream is disposed;
                // disposing it here flushes the final compressed block, so buffer.Position is the
                // full compressed length.
                using (var deflate = new DeflateStream(buffer, CompressionMode.Compress, leaveOpen: true))
                {
                    id = serialize(obj, deflate);
                }

                var dataBase64 = Convert.ToBase64String(buffer.GetBuffer().AsSpan(0, (int)buffer.Position));

                SetEmbeddedDataOperation operation = new()
                {
                    DataObject = new DataObject(new DataObjectIdentifier(id, string.Empty), dataBase64),
                };

                transaction.Add(operation);
            }
            catch (Exception e)
            {
                _logger.LogWarning($"Failed to serialize object: {e.Message}");
            }
        }
    }

    /// <summary>
    /// Decodes every object of one kind into a dictionary keyed by its id. Each object's base64
    /// text is converted to UTF-8 and decoded in place in a reused byte buffer, then inflated and
    /// handed to the kind-specific deserializer. Any exception, including a duplicate id rejected
    /// by Dictionary.Add, is logged and that object is skipped while the rest are kept. Returns an
    /// empty dictionary when the kind has no objects.
    /// </summary>
    private Dictionary<TId, StoredData<TData>> DeserializeObjects<TId, TData>(
        Dictionary<IdKind, DataObject[]> classifiedObjects,
        IdKind idKind,
        Func<Stream, (TId id, StoredData<TData> data)> deserialize)
    {
        if (!classifiedObjects.TryGetValue(idKind, out var dataObjects) || dataObjects.Length == 0)
        {
            return new();
        }

        var dataBuffer = new byte[4096]; // Assume some average block size that we expect
        Dictionary<TId, StoredData<TData>> result = new();

        foreach (var dataObject in dataObjects)
        {
            try
            {
                // The implementation we have for deserialization is based on streams, so we may as well reuse the buffers below
                if (dataObject.Data.Length > dataBuffer.Length)
                {
                    dataBuffer = new byte[Math.Max(dataBuffer.Length * 2, dataObject.Data.Length)];
                }

                Contract.Assert(Utf8.FromUtf16(dataObject.Data, dataBuffer, out _, out var utf8Length, replaceInvalidSequences: true, isFinalBlock: true) == OperationStatus.Done, "Cannot convert data to UTF-8");
                // Decoded output is shorter than its base64 input, so decoding in place overwrites
                // only the already-consumed front of the buffer.
                Contract.Assert(Base64.DecodeFromUtf8InPlace(dataBuffer.AsSpan(0, utf8Length), out utf8Length) == OperationStatus.Done, "Cannot decode base64 data");

                using var binStream = new DeflateStream(new MemoryStream(dataBuffer), CompressionMode.Decompress);
                var (id, data) = deserialize(binStream);
                result.Add(id, data);
            }
            catch (Exception e)
            {
                _logger.LogWarning($"Ignoring corrupted data for {dataObject.Identifier.Id} ({idKind}): {e.Message}");
            }
        }

        return result;
    }

    /// <summary>
    /// When a kind holds more objects than countThreshold, adds delete operations for at most the
    /// excess, chosen among zombies older than ZombieAgeThresholdForDeletion. Objects that are not
    /// zombies have a null timestamp, so the lifted subtraction yields null, the comparison is
    /// false and they are never chosen. Example: 2005 rooms with a threshold of 2000 delete up to 5
    /// rooms, fewer if fewer zombies are old enough.
    /// </summary>
    private void DeleteOldZombies<TData>(IReadOnlyCollection<StoredData<TData>> existingObjects, Func<TData, ObjectId> getId, int countThreshold, List<CadEmbeddedDataOperation> transaction)
    {
        if (existingObjects.Count <= countThreshold)
        {
            return;
        }

        DateTime now = _timeProvider.UtcNow;
        var candidates = existingObjects.Where(r => now - r.ZombieSinceUtc > ZombieAgeThresholdForDeletion).OrderByDescending(r => r.ZombieSinceUtc.Value).Take(existingObjects.Count - countThreshold);
        transaction.AddRange(candidates.Select(x => getId(x.Data)).Select(id => new DeleteEmbeddedDataOperation { Identifier = new DataObjectIdentifier(id.ToGuid(), string.Empty) }));
    }

    /// <summary>
    /// Marks each stored object missing from the detection as a zombie by rewriting it with the
    /// current time; objects that are already zombies keep their original timestamp, so their age
    /// keeps counting. ToArray materializes the set difference before the loop.
    /// </summary>
    private void AddNewZombies<TId, TData>(Dictionary<TId, StoredData<TData>> existingObjects, IEnumerable<TId> detectedIds, List<StoredData<TData>> toSerialize)
    {
        DateTime now = _timeProvider.UtcNow;
        foreach (var (_, existingObject) in existingObjects.ExceptBy(detectedIds, x => x.Key).ToArray())
        {
            if (!existingObject.ZombieSinceUtc.HasValue)
            {
                toSerialize.Add(existingObject with { ZombieSinceUtc = now });
            }
        }
    }

    private static void AddNewObjects<TId, TData>(Dictionary<TId, StoredData<TData>> existingObjects, IReadOnlyCollection<TData> detectedObjects, int dataVersion, Func<TData, TId> getId, List<StoredData<TData>> toSerialize)
        where TData : IEquatable<TData>
    {
        foreach (var detectedObject in detectedObjects)
        {
            // An object is rewritten when it is new, when it is stale, when its stored version is
            // outdated, or when its data differs. The rewrite has a null ZombieSinceUtc, so a stale
            // object that is detected again is revived.
            if (!existingObjects.TryGetValue(getId(detectedObject), out var existingObject) || existingObject.ZombieSinceUtc.HasValue || HasChanged(detectedObject, existingObject, dataVersion))
            {
                toSerialize.Add(new StoredData<TData>(dataVersion, default, detectedObject));
            }
        }
    }

    /// <summary>
    /// Executes a batch, or returns without writing when it is empty. When the stored strategy
    /// version differs from CurrentStrategyVersion, an operation writing the current version is
    /// appended so that it lands in the same batch. The event block is pushed just before execution
    /// so that OnDataObjectsModified swallows the notification this batch raises.
    /// </summary>
    private async Task ProcessTransactionAsync(List<CadEmbeddedDataOperation> transaction, int strategyVersion)
    {
        if (transaction.Count == 0)
        {
            return;
        }

        if (CurrentStrategyVersion != strategyVersion)
        {
            // Hop versions
            transaction.Add(new SetEmbeddedDataOperation { DataObject = new DataObject(new DataObjectIdentifier(StrategyVersionObjectId, string.Empty), CurrentStrategyVersion.ToString(CultureInfo.InvariantCulture)) });
        }

        PushEventBlock();

        await _embeddedData.ExecuteOperationsAsync(_document, transaction.ToArray()).ConfigureAwait(false);
    }

    /// <summary>
    /// Builds the room part of a detection batch: deletes of old zombies first, then rewrites of
    /// new, revived or changed rooms, then zombie marks for rooms not detected. Deletes are decided
    /// from the stored state before this run's detections are considered.
    /// </summary>
    private void UpdateRooms(IReadOnlyCollection<PersistentRoomData> detectedRooms, Dictionary<IdKind, DataObject[]> classifiedObjects, List<CadEmbeddedDataOperation> transaction)
    {
        var existingRooms = DeserializeObjects(classifiedObjects, IdKind.Room, DeserializeRoom);
        DeleteOldZombies(existingRooms.Values, x => new(IdKind.Room, x.Id.Id), RoomCountThresholdForDeletion, transaction);

        List<StoredData<PersistentRoomData>> toSerialize = new();
        AddNewObjects(existingRooms, detectedRooms, CurrentRoomDataVersion, x => x.Id, toSerialize);
        AddNewZombies(existingRooms, detectedRooms.Select(x => x.Id), toSerialize);
        SerializeObjects(toSerialize, SerializeRoom, transaction);
    }

    /// <summary>
    /// True when the stored record has an outdated data version or its name or type differs from
    /// the update.
    /// </summary>
    private static bool RoomHasChanged(in RoomConfigUpdate room, in StoredData<PersistentRoomData> existing) =>
           existing.Version != CurrentRoomDataVersion
        || room.Name != existing.Data.Name
        || room.Type != existing.Data.Type;

    /// <summary>
    /// Throws for a name longer than MaxNameLength or for more than 120 fingerprint points; a null
    /// name passes.
    /// </summary>
    private static void ValidateRoom(in PersistentRoomData room)
    {
        if (room.Name?.Length > MaxNameLength)
        {
            throw new WorldAnalysisStoreException($"Room name \"{room.Name}\" is too long, the limit is {MaxNameLength}");
        }

        if (room.Fingerprint.Points.Length > 120)
        {
            throw new WorldAnalysisStoreException($"Room \"{room.Name}\" fingerprint data is too big ({room.Fingerprint.Points.Length})");
        }
    }

    /// <summary>
    /// Writes the whole record, version and zombie timestamp included, as JSON and returns the Guid
    /// packing IdKind.Room with the room's numeric id, which becomes the object's identifier.
    /// </summary>
    private static Guid SerializeRoom(StoredData<PersistentRoomData> room, Stream stream)
    {
        JsonSerializer.Serialize(stream, room, JsonSerializerOptions);
        return new ObjectId(IdKind.Room, room.Data.Id.Id).ToGuid();
    }

    /// <summary>
    /// The id is taken from the payload rather than from the object's identifier.
    /// </summary>
    private static (RoomId, StoredData<PersistentRoomData>) DeserializeRoom(Stream stream)
    {
        var data = JsonSerializer.Deserialize<StoredData<PersistentRoomData>>(stream, JsonSerializerOptions);
        return (data.Data.Id, data);
    }

    /// <summary>
    /// Same sequence as UpdateRooms, for floors and their own threshold and data version.
    /// </summary>
    private void UpdateFloors(IReadOnlyCollection<PersistentFloorData> detectedFloors, Dictionary<IdKind, DataObject[]> classifiedObjects, List<CadEmbeddedDataOperation> transaction)
    {
        var existingFloors = DeserializeObjects(classifiedObjects, IdKind.Floor, DeserializeFloor);
        DeleteOldZombies(existingFloors.Values, x => new(IdKind.Floor, x.Id.Id), FloorCountThresholdForDeletion, transaction);

        List<StoredData<PersistentFloorData>> toSerialize = new();
        AddNewObjects(existingFloors, detectedFloors, CurrentFloorDataVersion, x => x.Id, toSerialize);
        AddNewZombies(existingFloors, detectedFloors.Select(x => x.Id), toSerialize);
        SerializeObjects(toSerialize, SerializeFloor, transaction);
    }

    /// <summary>
    /// Throws for a name longer than MaxNameLength or for a fingerprint listing more than 10000
    /// rooms; a null name passes.
    /// </summary>
    private static void ValidateFloor(in PersistentFloorData floor)
    {
        if (floor.Name?.Length > MaxNameLength)
        {
            throw new WorldAnalysisStoreException($"Floor name \"{floor.Name}\" is too long, the limit is {MaxNameLength}");
        }

        if (floor.Fingerprint.ContainedRooms.Length > 10000)
        {
            throw new WorldAnalysisStoreException($"Floor \"{floor.Name}\" contains too many rooms ({floor.Fingerprint.ContainedRooms.Length}), limit is {10000}");
        }
    }

    private static Guid SerializeFloor(StoredData<PersistentFloorData> floor, Stream stream)
    {
        JsonSerializer.Serialize(stream, floor, JsonSerializerOptions);
        return new ObjectId(IdKind.Floor, floor.Data.Id.Id).ToGuid();
    }

    private static (FloorId, StoredData<PersistentFloorData>) DeserializeFloor(Stream stream)
    {
        var data = JsonSerializer.Deserialize<StoredData<PersistentFloorData>>(stream, JsonSerializerOptions);
        return (data.Data.Id, data);
    }

    /// <summary>
    /// Same sequence as UpdateRooms, for buildings and their own threshold and data version.
    /// </summary>
    private void UpdateBuildings(IReadOnlyCollection<PersistentBuildingData> detectedBuildings, Dictionary<IdKind, DataObject[]> classifiedObjects, List<CadEmbeddedDataOperation> transaction)
    {
        var existingBuildings = DeserializeObjects(classifiedObjects, IdKind.Building, DeserializeBuilding);
        DeleteOldZombies(existingBuildings.Values, x => new(IdKind.Building, x.Id.Id), BuildingCountThresholdForDeletion, transaction);

        List<StoredData<PersistentBuildingData>> toSerialize = new();
        AddNewObjects(existingBuildings, detectedBuildings, CurrentBuildingDataVersion, x => x.Id, toSerialize);
        AddNewZombies(existingBuildings, detectedBuildings.Select(x => x.Id), toSerialize);
        SerializeObjects(toSerialize, SerializeBuilding, transaction);
    }

    /// <summary>
    /// Throws for a name longer than MaxNameLength or for a fingerprint listing more than 10000
    /// floors; a null name passes.
    /// </summary>
    private static void ValidateBuilding(in PersistentBuildingData building)
    {
        if (building.Name?.Length > MaxNameLength)
        {
            throw new WorldAnalysisStoreException($"Building name \"{building.Name}\" is too long, the limit is {MaxNameLength}");
        }

        if (building.Fingerprint.ContainedFloors.Length > 10000)
        {
            throw new WorldAnalysisStoreException($"Building \"{building.Name}\" contains too many floors ({building.Fingerprint.ContainedFloors.Length}), limit is {10000}");
        }
    }

    private static Guid SerializeBuilding(StoredData<PersistentBuildingData> building, Stream stream)
    {
        JsonSerializer.Serialize(stream, building, JsonSerializerOptions);
        return new ObjectId(IdKind.Building, building.Data.Id.Id).ToGuid();
    }

    private static (BuildingId, StoredData<PersistentBuildingData>) DeserializeBuilding(Stream stream)
    {
        var data = JsonSerializer.Deserialize<StoredData<PersistentBuildingData>>(stream, JsonSerializerOptions);
        return (data.Data.Id, data);
    }

    /// <summary>
    /// True when the stored version differs from expectedVersion or the payload is not equal to
    /// obj. Unsafe.AsRef lets Equals be called through the in reference instead of on a defensive
    /// copy.
    /// </summary>
    private static bool HasChanged<T>(in T obj, in StoredData<T> existing, int expectedVersion)
        where T : IEquatable<T>
    {
        return existing.Version != expectedVersion || !Unsafe.AsRef(obj).Equals(existing.Data);
    }

    /// <summary>
    /// Groups objects by the kind unpacked from their identifiers. The Unknown group covers scoped
    /// identifiers and unrecognized Guids and is only logged, while the Strategy group is kept for
    /// GetStrategyVersion.
    /// </summary>
    private Dictionary<IdKind, DataObject[]> ClassifyObjects(DataObject[] dataObjects)
    {
        var result = dataObjects.GroupBy(x => ObjectId.Create(x.Identifier).Kind).ToDictionary(x => x.Key, x => x.ToArray());
        if (result.TryGetValue(IdKind.Unknown, out var unknowns))
        {
            _logger.LogDebug($"Found {unknowns.Length} unrecognized embedded data object IDs");
        }

        return result;
    }

    /// <summary>
    /// Kind and Id are two 8-byte fields, the same 16 bytes as a Guid, so an id converts to and
    /// from a Guid by a plain bit cast with Kind in the first half.
    /// </summary>
    private readonly record struct ObjectId(IdKind Kind, long Id)
    {
        /// <summary>
        /// Identifiers with a non-empty scope are not objects of this storage and map to default,
        /// which has Kind Unknown.
        /// </summary>
        public static ObjectId Create(DataObjectIdentifier objectId)
        {
            if (!string.IsNullOrEmpty(objectId.Scope))
            {
                return default;
            }

            return Create(objectId.Id);
        }

        /// <summary>
        /// Unknown maps to Guid.Empty and Strategy to the fixed strategy Guid, since their Id field
        /// carries nothing.
        /// </summary>
        public Guid ToGuid() => Kind switch
        {
            IdKind.Unknown  => Guid.Empty,
            IdKind.Strategy => StrategyVersionObjectId,
            _               => Unsafe.BitCast<ObjectId, Guid>(this),
        };

        /// <summary>
        /// A bit-cast Guid is accepted only when its first half is a Room, Floor or Building kind;
        /// anything else maps to default (Unknown), so foreign Guids are not misread as stored
        /// objects.
        /// </summary>
        private static ObjectId Create(Guid id)
        {
            if (id == StrategyVersionObjectId)
            {
                return new ObjectId { Kind = IdKind.Strategy };
            }

            var value = Unsafe.BitCast<Guid, ObjectId>(id);
            return value.Kind switch
            {
                >= IdKind.Room and <= IdKind.Building => value,
                _                                     => default,
            };
        }
    }

    /// <summary>
    /// The long base type keeps Kind 8 bytes wide, which ObjectId's bit casts rely on; Unknown is
    /// 0, so a default ObjectId reads as unknown.
    /// </summary>
    private enum IdKind : long
    {
        Unknown  = 0,
        Strategy = 1,
        Room     = 2,
        Floor    = 3,
        Building = 4,
    }

    /// <summary>
    /// Record persisted per object: Version is the payload format version, and ZombieSinceUtc is
    /// null while the object is still detected and otherwise holds the time it stopped being
    /// detected.
    /// </summary>
    private record struct StoredData<T>(int Version, DateTime? ZombieSinceUtc, T Data);
}
