// Stands in for the host renderer's API: the enums of its scene, interaction and placement calls. Where callers
// spell a member two ways, both names carry the same value.
namespace Eltador.RendererApi;

public enum SceneEntityType
{
    Unknown,
    Background,
    Geometry,
    Model = Geometry,
    Placeholder,
    Light,
    LightInteractive,
    MousePickItem,
    RenderModelInstances,
    PlaceholderModelInstances,
}

[Flags]
public enum EntityInteractionEventKind
{
    None = 0,
    Enter = 1 << 0,
    Leave = 1 << 1,
    Hover = 1 << 2,
    LeftClick = 1 << 3,
    RightClick = 1 << 4,
    DoubleClick = 1 << 5,
    DoubleClicking = 1 << 6,
    ClickStart = 1 << 7,
    ClickEnd = 1 << 8,
    MouseMove = 1 << 9,
}

public enum ScreenAreaSelectionEvent
{
    Started,
    Updated,
    Completed,
}

public enum GroupDragState
{
    Start,
    Update,
    Finish,
}

public enum PlaceholderEditKind
{
    Translate,
    Rotate,
    Scale,
}

public enum MultiAssetPlacementAreaSelectionMethod
{
    Rectangle,
    Polygon,
    Brush,
    SplatteringBrush,
}

public enum MultiAssetPlacementDistributionType
{
    Random,
    Grid,
}

[Flags]
public enum RendererUpdateCategories
{
    None = 0,
    RenderModelInstances = 1 << 0,
    RPCs = 1 << 1,
    PlaceholderModelInstances = 1 << 2,
    Lights = 1 << 3,
    Sounds = 1 << 4,
}

[Flags]
public enum IconStatus
{
    Hovered = 1 << 0,
    Selected = 1 << 1,
    Disabled = 1 << 2,
}

public enum BatchResult
{
    AllSuccessful,
    SomeFailed,
}
