/*
 * Decides whether two scene models are equivalent and, for render models, which material pairs
 * differ between them. Equals dispatches on the runtime types of both models. Two render models go
 * to RenderModelEquals, which checks model-level properties and then walks meshes and submeshes in
 * step. Two placeholders go to PlaceholderEquals, which compares geometry only. The
 * ignoreMaterials flag chosen at construction decides how submeshes are compared: either materials
 * and decals must be identical, or each (x, y) material pair is recorded in a
 * MaterialTransitionsBuilder whose contents become the out collection.
 */
using System.Collections;

namespace Eltador.SceneModel;

internal class ModelComparer(bool ignoreMaterials) : IModelEqualityComparer
{
	/// <summary>
	/// Gives the same result as the three-argument overload and discards the transitions.
	/// </summary>
	public bool Equals(Model? x, Model? y) => Equals(x, y, out _);

	public bool Equals(Model? x, Model? y, out ICollection<(Material, Material)> materialTransitions)
	{
		var tuple = (x, y);

		// Two nulls are equal with no transitions; a null paired with a model, or a render model
		// paired with a placeholder, falls through to the final false.
		if (tuple == (null, null))
		{
			materialTransitions = new List<(Material, Material)>();
			return true;
		}

		if (tuple is (RenderModel mesh1, RenderModel mesh2))
			return RenderModelEquals(mesh1, mesh2, out materialTransitions);

		if (tuple is (PlaceholderModel placeholder1, PlaceholderModel placeholder2))
		{
			materialTransitions = new List<(Material, Material)>();
			return PlaceholderEquals(placeholder1, placeholder2);
		}

		materialTransitions = new List<(Material, Material)>();
		return false;
	}

	/// <summary>
	/// Throws NotSupportedException, so this comparer cannot back hash-based collections such as a
	/// Dictionary or HashSet.
	/// </summary>
	int IEqualityComparer<Model>.GetHashCode(Model obj)
	{
		throw new NotSupportedException();
	}

	private bool RenderModelEquals(RenderModel x, RenderModel y, out ICollection<(Material, Material)> materialTransitions)
	{
		// Assigned first so every early return, including a mismatch partway through the meshes,
		// yields an empty collection rather than partial transitions.
		materialTransitions = new List<(Material, Material)>();

		if (x == y)
			return true;

		// Default and empty mesh arrays count as the same, so two models without meshes are equal
		// whatever their other properties.
		if (x.Meshes.IsDefaultOrEmpty && y.Meshes.IsDefaultOrEmpty)
			return true;
		if (x.Meshes.IsDefaultOrEmpty || y.Meshes.IsDefaultOrEmpty)
			return false;

		if (x.Meshes.Length != y.Meshes.Length)
			return false;

		// Because && binds tighter than ||, physics meshes are compared only when the models use
		// PhysModelType.Custom; the earlier clause has already required both types to match.
		if (x.FamilyClass != y.FamilyClass
			|| x.BillboardType != y.BillboardType
			|| x.PhysModelType != y.PhysModelType
			|| x.PhysModelType == PhysModelType.Custom
				&& !PhysicsMeshEquals(x.PhysicsMesh, y.PhysicsMesh) 
			|| x.Transform != y.Transform)
			return false;
		
		// One builder is shared by all meshes so transitions from every submesh and decal land in
		// one collection; with ignoreMaterials false nothing is registered and the result is
		// empty.
		var materialTransitionsBuilder = new MaterialTransitionsBuilder(x.Meshes.Length);
		for (var i = 0; i < x.Meshes.Length; i++)
		{
			var mesh1 = x.Meshes[i];
			var mesh2 = y.Meshes[i];
			if (!RenderMeshEquals(mesh1, mesh2, materialTransitionsBuilder))
				return false;
		}

		materialTransitions = materialTransitionsBuilder.ToArray();
		return true;
	}

	private static bool PhysicsMeshEquals(in PhysicsMesh? x, in PhysicsMesh? y)
	{
		if (x.HasValue != y.HasValue)
			return false;

		// Both HasValue flags match here, so if either is empty both are, and two missing physics
		// meshes count as equal.
		if (!x.HasValue || !y.HasValue)
			return true;

		// StructuralEqualityComparer compares the arrays element by element rather than by
		// reference.
		return
			StructuralComparisons.StructuralEqualityComparer.Equals(x.Value.Indices, y.Value.Indices)
			&& StructuralComparisons.StructuralEqualityComparer.Equals(x.Value.Vertices, y.Value.Vertices);
	}

	private bool RenderMeshEquals(in RenderMesh x, in RenderMesh y, MaterialTransitionsBuilder transitionsBuilder)
	{
		// One side having submeshes and the other none is a mismatch; when both have none, only
		// Transform and LodRange are left to compare.
		if (x.Submeshes.IsDefaultOrEmpty != y.Submeshes.IsDefaultOrEmpty)
			return false;

		if (x.Transform != y.Transform || x.LodRange != y.LodRange)
			return false;

		if (!x.Submeshes.IsDefaultOrEmpty)
		{
			if (x.Submeshes.Length != y.Submeshes.Length)
				return false;

			for (var i = 0; i < x.Submeshes.Length; i++)
			{
				// Geometry must match exactly in both modes; ignoreMaterials affects only
				// materials and decals.
				if (!StructuralComparisons.StructuralEqualityComparer.Equals(x.Submeshes[i].Vertices, y.Submeshes[i].Vertices)
					|| !StructuralComparisons.StructuralEqualityComparer.Equals(x.Submeshes[i].Indices, y.Submeshes[i].Indices)
					|| !StructuralComparisons.StructuralEqualityComparer.Equals(x.Submeshes[i].Normals, y.Submeshes[i].Normals)
					|| !StructuralComparisons.StructuralEqualityComparer.Equals(x.Submeshes[i].UVs, y.Submeshes[i].UVs)
					|| !StructuralComparisons.StructuralEqualityComparer.Equals(x.Submeshes[i].BacksideUVs, y.Submeshes[i].BacksideUVs)
					|| !StructuralComparisons.StructuralEqualityComparer.Equals(x.Submeshes[i].VertexColors, y.Submeshes[i].VertexColors))
					return false;

				var materialTransitions = (x.Submeshes[i].Material, y.Submeshes[i].Material);
				var backMaterialTransitions = (x.Submeshes[i].BackMaterial, y.Submeshes[i].BackMaterial);
				// Example with ignoreMaterials true: a submesh with Material A on x and B on y and
				// BackMaterial C on both registers (A, B) and (C, C), and the meshes still compare
				// equal.
				if (!ignoreMaterials)
				{
					// Material transitions are not tracked, therefore require both materials to be the same
					if (materialTransitions.Item1 != materialTransitions.Item2 ||
					    backMaterialTransitions.Item1 != backMaterialTransitions.Item2)
						return false;

					// Decals are compared here as whole values, their materials included.
					if (!StructuralComparisons.StructuralEqualityComparer.Equals(x.Submeshes[i].Decals, y.Submeshes[i].Decals))
						return false;

					continue;
				}

				transitionsBuilder.Register(materialTransitions);
				transitionsBuilder.Register(backMaterialTransitions);

				// With materials ignored, decals are matched position by position on index range
				// and UVs, and each decal's material pair is registered only after its geometry
				// matches.
				if (x.Submeshes[i].Decals.IsDefaultOrEmpty != y.Submeshes[i].Decals.IsDefaultOrEmpty)
					return false;

				if (x.Submeshes[i].Decals.IsDefaultOrEmpty) continue;

				if (x.Submeshes[i].Decals.Length != y.Submeshes[i].Decals.Length)
					return false;
				for (var d = 0; d < x.Submeshes[i].Decals.Length; d++)
				{
					if (!DecalIgnoringMaterialEquals(x.Submeshes[i].Decals[d], y.Submeshes[i].Decals[d]))
						return false;
					
					transitionsBuilder.Register((x.Submeshes[i].Decals[d].Material, y.Submeshes[i].Decals[d].Material));
				}
			}
		}

		return true;
	}

	/// <summary>
	/// Leaves out Material so that differing decal materials become transitions instead of
	/// mismatches.
	/// </summary>
	private static bool DecalIgnoringMaterialEquals(in RenderSubmesh.Decal x, in RenderSubmesh.Decal y)
	{
		return x.IndexStart == y.IndexStart && x.NumIndices == y.NumIndices && x.UVs == y.UVs;
	}

	/// <summary>
	/// Placeholders carry no materials, so only transform, vertices, indices and normals are
	/// compared and no transitions arise.
	/// </summary>
	private static bool PlaceholderEquals(PlaceholderModel x, PlaceholderModel y)
	{
		if (x == y)
			return true;

		if (x.Meshes.IsDefaultOrEmpty && y.Meshes.IsDefaultOrEmpty)
			return true;
		if (x.Meshes.IsDefaultOrEmpty || y.Meshes.IsDefaultOrEmpty)
			return false;

		if (x.Meshes.Length != y.Meshes.Length)
			return false;

		for (var i = 0; i < x.Meshes.Length; i++)
		{
			if (x.Meshes[i].Transform != y.Meshes[i].Transform
				|| !StructuralComparisons.StructuralEqualityComparer.Equals(x.Meshes[i].Vertices, y.Meshes[i].Vertices)
				|| !StructuralComparisons.StructuralEqualityComparer.Equals(x.Meshes[i].Indices, y.Meshes[i].Indices)
				|| !StructuralComparisons.StructuralEqualityComparer.Equals(x.Meshes[i].Normals, y.Meshes[i].Normals))
				return false;
		}

		return true;
	}
}
