/*
 * Groups colour overrides for the hovered, selected, hovered-and-selected and disabled states,
 * each optionally setting icon, outline and fill colours.
 */
using GlmSharp;

namespace Eltador.SceneModel;

public record struct IconTheme
{
	public IconEffect Hovered { get; set; }
	public IconEffect Selected { get; set; }
	public IconEffect HoverSelected { get; set; }
	public IconEffect Disabled { get; set; }
}

public record struct IconEffect
{
	public vec3? Icon { get; set; }
	public vec3? Outline { get; set; }
	public vec3? Fill { get; set; }
}
