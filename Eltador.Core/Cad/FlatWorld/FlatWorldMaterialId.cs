/*
 * A typed int id for flat-world materials, with 0, -1 and -2 reserved and implicit conversions to
 * and from int.
 */
namespace Eltador.Cad.FlatWorld;

public readonly record struct FlatWorldMaterialId(int Id)
{
	public static FlatWorldMaterialId NoMaterialAssigned => new(0);
	public static FlatWorldMaterialId HideThisSideOfFace => new(-1);
	public static FlatWorldMaterialId UseParentMaterial => new(-2);

	public override string ToString() => Id.ToString();
	public static implicit operator int(FlatWorldMaterialId id) => id.Id;
	public static implicit operator FlatWorldMaterialId(int id) => new(){ Id = id};
}
