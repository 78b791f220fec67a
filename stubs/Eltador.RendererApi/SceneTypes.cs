// Stands in for the host renderer's API: the ids, parameters, results and callbacks of its scene calls.
using System.Runtime.InteropServices;
using GlmSharp;

namespace Eltador.RendererApi;

/// <summary>
/// A model (or light) id and the id of one of its instances.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly record struct ModelEntityId(uint ModelId, uint InstanceId)
{
    public ModelEntityId(SceneEntityType entityType, uint instanceId)
        : this((uint)entityType, instanceId)
    {
    }
}

public struct BatchResultEntry
{
    public BatchResult Status;
}

/// <summary>
/// The stored camera and settings of a view.
/// </summary>
public struct SceneParams
{
    public EltadorAPI.CameraParams Camera;
}

public struct BoundingBox
{
    public vec3 Min;
    public vec3 Max;
}

/// <summary>
/// Read from the renderer's memory with Marshal.PtrToStructure; the id lists are arrays the renderer owns.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public class IntersectionQueryResult
{
    public EltadorResult Result;
    public uint ModelInstanceCount;
    public nint ModelInstanceIds;
    public uint PlaceholderInstanceCount;
    public nint PlaceholderInstanceIds;

    public ModelEntityId[] IntersectingModelInstanceIds => MarshallingHelper.MarshallToStructArray<ModelEntityId>(ModelInstanceCount, ModelInstanceIds);
    public ModelEntityId[] IntersectingPlaceholderInstanceIds => MarshallingHelper.MarshallToStructArray<ModelEntityId>(PlaceholderInstanceCount, PlaceholderInstanceIds);
}

/// <summary>
/// A 3x3 rotation/scale as three columns, and a translation.
/// </summary>
public struct PlaceholderTransformation
{
    public float[] RotationScale;
    public float[] Translation;
}

public struct PlaceholderInstanceParams
{
    public float DiffuseR, DiffuseG, DiffuseB, DiffuseA;
    public float AmbientR, AmbientG, AmbientB, AmbientA;
    public float Roughness;
    public float SpecularBrightness;
    public PlaceholderTransformation Transformation;
}

public struct ModelInstanceParams
{
    public mat4 Transform;

    public static ModelInstanceParams FromMatrix(mat4 transform) => new() { Transform = transform };
}

public interface IVisualEffect
{
}

public sealed class IconColorEffect : IVisualEffect
{
    public vec4 Color { get; init; }
    public bool SetIconColor { get; init; }
    public bool SetOutlineColor { get; init; }
    public bool SetFillColor { get; init; }
}

public struct MaterialParameter
{
    public static MaterialParameter Default => default;
}

public struct TextureParams
{
    public static TextureParams Default => default;
}

/// <summary>
/// One placement of a distribution: the upper 4x3 of its transform.
/// </summary>
public readonly struct ModelsMatrixDataListStruct(mat4x3 matrix)
{
    public mat4x3 ToMat4x3() => matrix;
}

public sealed class ModelsMatrixData
{
    public required ModelsMatrixDataListStruct[] ModelsMatrixDataListStructs { get; init; }
    public uint ValidItemCount { get; init; }
}

public sealed class AssetDistributionResult
{
    public IDictionary<uint, ModelsMatrixData> ModelsMatrixData { get; } = new Dictionary<uint, ModelsMatrixData>();
}

public static class MarshallingHelper
{
    public static T[] MarshallToStructArray<T>(uint count, nint data) where T : struct
    {
        var result = new T[count];
        var size = Marshal.SizeOf<T>();
        for (var i = 0; i < count; i++)
            result[i] = Marshal.PtrToStructure<T>(data + i * size);
        return result;
    }
}

public delegate void EntityInteractionCallback(SceneEntityType entityType, uint modelId, uint instanceId, EntityInteractionEventKind change, ref EltadorAPI.EntityMouseInteractionParams interactionParams);
public delegate void DragSelectionUpdateCallback(ScreenAreaSelectionEvent selectionEvent, int numberOfSelectedEntities, nint selectedEntityIds);
public delegate void PlaceholderTransformedCallback(uint placeholderId, uint instanceId, mat4 transformation);
public delegate void PlaceholderTransformationStatusChangedCallback(uint placeholderId, uint instanceId, EltadorAPI.PlaceholderTransformationOperationChange newStatus);
public delegate void PlaceholderPlacedCallback(uint placeholderId, uint instanceCount, PlaceholderTransformation transformation);
public delegate void GroupTranslationCallback(GroupDragState dragState, ref vec3 translation);
public delegate void IntersectionQueryResultCallback(Guid queryId, IntPtr resultData);
public delegate void BoundingBoxCallback(SceneEntityType entityType, BoundingBox boundingBox);

/// <summary>
/// Undoes a registration when disposed.
/// </summary>
internal sealed class Registration(Action unregister) : IDisposable
{
    private Action? _unregister = unregister;

    public void Dispose() => Interlocked.Exchange(ref _unregister, null)?.Invoke();
}
