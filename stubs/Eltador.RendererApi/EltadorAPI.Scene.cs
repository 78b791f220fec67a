// Stands in for the host renderer's API: the nested parameters of its sound, mouse and placeholder calls.
namespace Eltador.RendererApi;

public static partial class EltadorAPI
{
    public struct SoundSourceParams
    {
        public int id;
        public float x;
        public float y;
        public float z;
        public uint maxVol;
        public float minDist;
        public float maxDist;
        public string? file;

        public void SetToDefault()
        {
            this = default;
            maxVol = 100;
            maxDist = 1;
        }
    }

    /// <summary>
    /// The pointer position of a mouse-move event, in window pixels.
    /// </summary>
    public struct EntityMouseInteractionParams
    {
        public int x;
        public int y;
    }

    public enum PlaceholderTransformationOperationChange
    {
        Started,
        Completed,
        Cancelled,
    }
}
