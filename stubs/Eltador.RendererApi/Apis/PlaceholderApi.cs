// Stands in for the host renderer's placeholder API: it keeps the placeholder instances, the edit mode and the
// placement settings it is given, and holds the registered callbacks so that the user's edits can be played back.
using System.Collections.Concurrent;
using GlmSharp;
using static Eltador.RendererApi.EltadorAPI;

namespace Eltador.RendererApi;

public interface IEltadorPlaceholderApi
{
    EltadorResult SetMinimalPlaceholderScale(float scale);
    EltadorResult SetPlaceholderRotationSnapping(float degrees);
    EltadorResult EnterPlaceholderEditMode(uint placeholderId, uint instanceId, PlaceholderEditKind kind);
    EltadorResult LeavePlaceholderEditMode();
    EltadorResult GetPlaceholderTransformation(uint placeholderId, uint instanceId, ref mat4 transformation);
    EltadorResult CancelCurrentPlaceholderTransformation(mat4 initialTransformation);
    EltadorResult AddPlaceholderInstances((ModelEntityId Id, PlaceholderInstanceParams Params)[] instances, out EltadorResult[] results);
    EltadorResult RemovePlaceholderInstances(ModelEntityId[] ids, out EltadorResult[] results);
    EltadorResult RemovePlaceholderModel(uint placeholderId);
    EltadorResult GetCurrentPlaceholders(out uint instanceCount, out uint modelCount, out ModelEntityId[] instanceIds);
    EltadorResult SetOnPlaceholderTransformedCallback(PlaceholderTransformedCallback callback, out IDisposable registration);
    EltadorResult SetOnPlaceholderTransformationStatusChangedCallback(PlaceholderTransformationStatusChangedCallback callback, out IDisposable registration);
}

public sealed class EltadorPlaceholderApi : IEltadorPlaceholderApi
{
    private PlaceholderTransformedCallback? _transformed;
    private PlaceholderTransformationStatusChangedCallback? _statusChanged;

    public float MinimalScale { get; private set; }
    public float RotationSnapping { get; private set; }
    public (uint PlaceholderId, uint InstanceId, PlaceholderEditKind Kind)? EditMode { get; private set; }
    public ConcurrentDictionary<ModelEntityId, PlaceholderInstanceParams> Instances { get; } = new();
    public ConcurrentBag<uint> RemovedModels { get; } = new();

    public EltadorResult SetMinimalPlaceholderScale(float scale)
    {
        MinimalScale = scale;
        return EltadorResult.Success;
    }

    public EltadorResult SetPlaceholderRotationSnapping(float degrees)
    {
        RotationSnapping = degrees;
        return EltadorResult.Success;
    }

    public EltadorResult EnterPlaceholderEditMode(uint placeholderId, uint instanceId, PlaceholderEditKind kind)
    {
        if (!Instances.ContainsKey(new ModelEntityId(placeholderId, instanceId)))
            return EltadorResult.InvalidId;
        EditMode = (placeholderId, instanceId, kind);
        return EltadorResult.Success;
    }

    public EltadorResult LeavePlaceholderEditMode()
    {
        EditMode = null;
        return EltadorResult.Success;
    }

    public EltadorResult GetPlaceholderTransformation(uint placeholderId, uint instanceId, ref mat4 transformation)
    {
        if (!Instances.TryGetValue(new ModelEntityId(placeholderId, instanceId), out var instance))
            return EltadorResult.InvalidId;
        transformation = ToMatrix(instance.Transformation);
        return EltadorResult.Success;
    }

    public EltadorResult CancelCurrentPlaceholderTransformation(mat4 initialTransformation)
    {
        if (EditMode is not { } edit)
            return EltadorResult.InvalidId;
        var id = new ModelEntityId(edit.PlaceholderId, edit.InstanceId);
        Instances[id] = Instances[id] with { Transformation = ToTransformation(initialTransformation) };
        return EltadorResult.Success;
    }

    public EltadorResult AddPlaceholderInstances((ModelEntityId Id, PlaceholderInstanceParams Params)[] instances, out EltadorResult[] results)
    {
        results = instances.Select(i => Instances.TryAdd(i.Id, i.Params) ? EltadorResult.Success : EltadorResult.InvalidId).ToArray();
        return EltadorResult.Success;
    }

    public EltadorResult RemovePlaceholderInstances(ModelEntityId[] ids, out EltadorResult[] results)
    {
        results = ids.Select(id => Instances.TryRemove(id, out _) ? EltadorResult.Success : EltadorResult.kObjectDoesNotExist).ToArray();
        return EltadorResult.Success;
    }

    public EltadorResult RemovePlaceholderModel(uint placeholderId)
    {
        RemovedModels.Add(placeholderId);
        return EltadorResult.Success;
    }

    public EltadorResult GetCurrentPlaceholders(out uint instanceCount, out uint modelCount, out ModelEntityId[] instanceIds)
    {
        instanceIds = Instances.Keys.ToArray();
        instanceCount = (uint)instanceIds.Length;
        modelCount = (uint)instanceIds.Select(i => i.ModelId).Distinct().Count();
        return EltadorResult.Success;
    }

    public EltadorResult SetOnPlaceholderTransformedCallback(PlaceholderTransformedCallback callback, out IDisposable registration)
    {
        _transformed = callback;
        registration = new Registration(() => _transformed = null);
        return EltadorResult.Success;
    }

    public EltadorResult SetOnPlaceholderTransformationStatusChangedCallback(PlaceholderTransformationStatusChangedCallback callback, out IDisposable registration)
    {
        _statusChanged = callback;
        registration = new Registration(() => _statusChanged = null);
        return EltadorResult.Success;
    }

    /// <summary>
    /// Plays back the user moving the placeholder in edit mode: its transformation changes and is reported.
    /// </summary>
    public void Transform(mat4 transformation)
    {
        var edit = EditMode ?? throw new InvalidOperationException("Not in placeholder edit mode.");
        var id = new ModelEntityId(edit.PlaceholderId, edit.InstanceId);
        Instances[id] = Instances[id] with { Transformation = ToTransformation(transformation) };
        _transformed?.Invoke(edit.PlaceholderId, edit.InstanceId, transformation);
    }

    /// <summary>
    /// Plays back the user starting, completing or cancelling a transformation in edit mode.
    /// </summary>
    public void ChangeTransformationStatus(PlaceholderTransformationOperationChange status)
    {
        var edit = EditMode ?? throw new InvalidOperationException("Not in placeholder edit mode.");
        _statusChanged?.Invoke(edit.PlaceholderId, edit.InstanceId, status);
    }

    private static mat4 ToMatrix(PlaceholderTransformation t) =>
        new(new vec3(t.RotationScale), new vec3(t.RotationScale, 3), new vec3(t.RotationScale, 6), new vec3(t.Translation));

    private static PlaceholderTransformation ToTransformation(mat4 m) => new()
    {
        RotationScale = [m.m00, m.m01, m.m02, m.m10, m.m11, m.m12, m.m20, m.m21, m.m22],
        Translation = [m.m30, m.m31, m.m32],
    };
}
