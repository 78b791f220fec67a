using GlmSharp;

using RendererLightShape = Eltador.RendererApi.EltadorAPI.LightShape;
using RendererLightDistribution = Eltador.RendererApi.EltadorAPI.LightDistribution;

namespace Eltador.SceneModel;

/// <summary>
/// Base type for all lights that are in the renderer scene of the application.
/// </summary>
/// Note the constructor is private in order to prevent external inheritance from this base type.
public abstract record Light
{
    /// <summary>
    /// Gets the RGBA color of the light.
    /// </summary>
    public vec4 Color { get; init; } = vec4.Ones;
    /// <summary>
    /// Gets the "Power" of the light in the renderer.
    /// </summary>
    public float Intensity { get; init; } = 1.0f;
    /// <summary>
    /// Gets a 4x4-transformation matrix to be applied during the instantiation of the base mesh of the light source, different per light type.
    /// </summary>
    public mat4 LocalTransform { get; init; } = mat4.Identity;
    /// <summary>
    /// Gets the light distribution type of the light source.
    /// </summary>
    public RendererLightDistribution Distribution { get; }
    /// <summary>
    /// Gets the shape type of the light source.
    /// </summary>
    public RendererLightShape Shape { get; }
    /// <summary>
    /// Gets a flag to indicate that this light is an approximation of one present in the original CAD model.
    /// This means certain settings are overwritten to fit the light to its appearance in CAD, and that it needs to be disabled if not used.
    /// This also causes the Light object to have its lifetime managed by the ALDB.
    /// </summary>
    public bool IsApproximationOfCadLight
    {
        // The default of false marks a light as placed directly rather than approximated from the
        // CAD model.
        get;
        init;
    } = false;
    /// <summary>
    /// Gets whether the light source should exhibit reflections in reflective surfaces.
    /// </summary>
    public bool IsVisibleInReflections { get; init; } = true;

    /// <summary>
    /// Each subtype packs its size into this pair for the renderer. Point and Disc pass the
    /// diameter in X (a radius of 0.5 gives (1, 0)), Linear passes its length in X, Rectangular and
    /// Complex pass their size as it stands, and Spot and IXRARIX pass (0, 0).
    /// </summary>
    internal abstract vec2 ApiParams { get; }

    /// <summary>
    /// Being private, this constructor can only be called by the nested records, so the set of
    /// light kinds stays closed to the types declared here.
    /// </summary>
    private Light(RendererLightShape shape, RendererLightDistribution distribution)
    {
        // Shape and distribution have no init accessor and are fixed per subtype by its
        // constructor, so a with-expression copies them unchanged.
        this.Shape = shape;
        this.Distribution = distribution;
    }

    /// <summary>
    /// Point Light specific types and parameters.
    /// </summary>
    public record Point : Light
    {
        /// <summary>
        /// A point light is a point shape with spherical distribution; only Radius sets its size.
        /// </summary>
        public Point()
            : base(RendererLightShape.Point, RendererLightDistribution.Sphere) { }

        /// <summary>
        /// Gets the radius of the sphere the light is emitted from.
        /// </summary>
        public required float Radius { get; init; }
        /// <summary>
        /// The renderer takes a diameter, so the radius is doubled: a radius of 0.25 gives (0.5,
        /// 0).
        /// </summary>
        internal override vec2 ApiParams => new(Radius * 2, 0);
    }
    /// <summary>
    /// Spot Light specific types and parameters.
    /// </summary>
    public record Spot : Light, IBeamLight
    {
        /// <summary>
        /// The spot light shares the point shape and differs only by its cone distribution.
        /// </summary>
        public Spot()
            : base(RendererLightShape.Point, RendererLightDistribution.Cone) { }

        /// <summary>
        /// Gets the spread angle of the light's cone cross-section.
        /// </summary>
        public required float BeamAngle { get; init; }
        /// <summary>
        /// The beam angle is not passed through ApiParams, which stay (0, 0).
        /// </summary>
        internal override vec2 ApiParams => new();
    }
    /// <summary>
    /// IXRARIX Light specific types and parameters.
    /// </summary>
    public record IXRARIX : Light, IProfileLight
    {
        /// <summary>
        /// The IXRARIX light is a point with spherical distribution; its profile file is carried
        /// separately from ApiParams.
        /// </summary>
        public IXRARIX()
            : base(RendererLightShape.Point, RendererLightDistribution.Sphere) { }

        /// <summary>
        /// Gets the file path of the IXRARIX profile file.
        /// </summary>
        public required string ProfileFilePath { get; init; }
        internal override vec2 ApiParams => new();
    }
    /// <summary>
    /// Linear Light specific types and parameters.
    /// </summary>
    public record Linear : Light
    {
        public Linear()
            : base(RendererLightShape.Line, RendererLightDistribution.Sphere) { }

        /// <summary>
        /// Gets the length of the light's line.
        /// </summary>
        public required float Length { get; init; }
        /// <summary>
        /// Only X carries the line length; Y stays zero.
        /// </summary>
        internal override vec2 ApiParams => new(Length, 0);
    }
    /// <summary>
    /// Rectangular Light specific types and parameters.
    /// </summary>
    public record Rectangular : Light
    {
        public Rectangular() : base(RendererLightShape.Plane, RendererLightDistribution.Rectangular) { }
        /// <summary>
        /// Gets the size of the light's rectangle.
        /// </summary>
        public required vec2 Size { get; init; }
        /// <summary>
        /// Width and height are passed through unchanged.
        /// </summary>
        internal override vec2 ApiParams => this.Size;
    }
    /// <summary>
    /// Disc Light specific types and parameters.
    /// </summary>
    public record Disc : Light
    {
        public Disc() : base(RendererLightShape.CircularPlane, RendererLightDistribution.Rectangular) { }
        /// <summary>
        /// Gets the radius of the light's disc.
        /// </summary>
        public required float Radius { get; init; }
        /// <summary>
        /// As with Point, the radius is doubled to a diameter: a radius of 1 gives (2, 0).
        /// </summary>
        internal override vec2 ApiParams => new(Radius * 2, 0);
    }
    /// <summary>
    /// Complex Light specific types and parameters.
    /// </summary>
    /// <remarks>This type is not an actually supported light type in Eltador, and only used by the ALDB.</remarks>
    public record Complex : Light, IProfileLight, IBeamLight
    {
        /// <summary>
        /// Shape and distribution are chosen by the caller, so any renderer combination can be
        /// described here.
        /// </summary>
        public Complex(RendererLightShape shape, RendererLightDistribution distribution) : base(shape, distribution) { }

        /// <summary>
        /// Gets the spread angle of the light's cone cross-section.
        /// </summary>
        public float BeamAngle { get; init; }
        /// <summary>
        /// Gets the size of the light's rectangle or line.
        /// </summary>
        public vec2 Size { get; init; }
        /// <summary>
        /// Gets the file path of the IXRARIX profile file.
        /// </summary>
        public string ProfileFilePath { get; init; }
        /// <summary>
        /// Size is passed as it stands, whatever the shape; BeamAngle and ProfileFilePath are not
        /// part of ApiParams.
        /// </summary>
        internal override vec2 ApiParams => this.Size;
    }

    /// <summary>
    /// Defines properties of a light source that has a light beam.
    /// </summary>
    public interface IBeamLight
    {
        /// <summary>
        /// Gets the spread angle of the light's cone cross-section.
        /// </summary>
        public float BeamAngle { get; }
    }
    /// <summary>
    /// Defines properties of a light source that has a light field specified via a .IXRARIX file.
    /// </summary>
    public interface IProfileLight
    {
        /// <summary>
        /// Gets the file path of the IXRARIX profile file.
        /// </summary>
        public string ProfileFilePath { get; }
    }
}
