/*
 * Flattens an exported world's model tree into materials, definitions and instances, each keyed by
 * a sequential integer id, and writes them to a binary stream. GetFullWorldData registers
 * materials, then definitions, then builds instances, because instance data resolves material and
 * definition ids through lookups that need those entries to exist. Id counters and maps live on
 * the serializer, so repeated calls reuse ids and a definition object is written at most once.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;
using Eltador.WorldExport;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection.Serialization;

public class ExportedWorldSerializer
{
	/// <summary>
	/// Enumerated lazily over the live dictionary, so it reflects every material registered up to
	/// the moment of enumeration.
	/// </summary>
	public IEnumerable<(ExportId originalId, FlatWorldMaterialId flatId)> GetMaterialMapping()
	{
		return _materialIds.Select(x => (x.Key, x.Value));
	}

	private int _nextDefinitionId = 1;
	/// <summary>
	/// ConditionalWeakTable matches keys by reference and does not keep them alive, so equal but
	/// distinct definition objects get separate ids.
	/// </summary>
	private readonly ConditionalWeakTable<ExportedModelDefinition, DefinitionData> _definitions = new();
	private readonly ConditionalWeakTable<ExportedWorld, ExtraWorldData> _extraWorldData = new();
	/// <summary>
	/// ExternalMaterials maps each model path with external-document content to that document's
	/// material dictionary; ExternalMaterialRefCounts counts how many paths share each dictionary,
	/// keyed by dictionary reference.
	/// </summary>
	sealed class ExtraWorldData
	{
		public required ImmutableDictionary<EntityPath, Dictionary<ExportId, WorldGraphMaterial>> ExternalMaterials { get; init; }
		public required ImmutableDictionary<Dictionary<ExportId, WorldGraphMaterial>, int> ExternalMaterialRefCounts { get; init; }
	}

	private int _nextInstanceId = 1;
	/// <summary>
	/// Kept in step by GetInstanceId and never pruned, so a path keeps its id for the serializer's
	/// lifetime.
	/// </summary>
	private readonly Dictionary<EntityPath, FlatWorldInstanceId> _instanceIds = new();
	private readonly Dictionary<FlatWorldInstanceId, EntityPath> _instanceIdsReverse = new();

	/// <summary>
	/// Starts at 1 so no registered material can collide with the 0, -1 and -2 that
	/// SerializeMaterial uses for special ids.
	/// </summary>
	private int _nextMaterialId = 1;
	private readonly Dictionary<ExportId, FlatWorldMaterialId> _materialIds = new();
	private readonly Dictionary<FlatWorldMaterialId, ExportId> _materialIdsReverse = new();

	public void WriteFullWorld(BinaryWriter writer, ExportedWorld world)
	{
		var data = GetFullWorldData(world);
		WriteData(writer, data);
	}

	private FlatWorldData GetFullWorldData(ExportedWorld world)
	{
		// Process models
		var models = new TreeDifferences(null, world.Geometry).AddedModels.ToArray();

		// Process materials
		var materials = world.Materials.Concat(CollectExternalMaterials(models))
			.Select(GetFlatWorldMaterialId).ToArray();

		var definitions = new List<FlatWorldDefinition>();
		foreach (var model in models.Select(x => x.Definition))
		{
			// Skips definitions shared by several models or emitted by an earlier call.
			if (!_definitions.TryGetValue(model, out _))
			{
				var newId = _nextDefinitionId++;
				var definitionData = new DefinitionData
				{
					Id = newId
				};
				_definitions.Add(model, definitionData);
				definitions.Add(new FlatWorldDefinition
				{
					Id = newId,
					Content = ProcessDefinitionContent(model)
				});
			}
		}

		// Must follow the loops above: CreateFlatWorldInstance reads the definition id from
		// _definitions, and SerializeMaterial indexes _materialIds directly.
		var instances = models.Select(CreateFlatWorldInstance).ToArray();
		// The factory runs only when this world object has no entry yet.
		_ = _extraWorldData.GetValue(world, _ => CreateExtraWorldData(models));
		return new FlatWorldData
		{
			Materials = materials,
			Definitions = definitions.ToArray(),
			Instances = instances
		};
	}

	/// <summary>
	/// Example: models at paths A and B whose external geometry shares dictionary D give
	/// ExternalMaterials {A: D, B: D} and ExternalMaterialRefCounts {D: 2}.
	/// </summary>
	private static ExtraWorldData CreateExtraWorldData(PathedModelDefinition[] models)
	{
		var externalMaterials = ImmutableDictionary.CreateBuilder<EntityPath, Dictionary<ExportId, WorldGraphMaterial>>();
		var externalMaterialRefCounts =
			ImmutableDictionary.CreateBuilder<Dictionary<ExportId, WorldGraphMaterial>, int>();
		foreach (var model in models)
		{
			if (model.Definition.Content is ExportedGeometryFromExternalDocument externalGeometry)
			{
				externalMaterials[model.Path] = externalGeometry.Materials;
				externalMaterialRefCounts.TryGetValue(externalGeometry.Materials, out var count);
				externalMaterialRefCounts[externalGeometry.Materials] = count + 1;
			}
		}
		return new ExtraWorldData
		{
			ExternalMaterials = externalMaterials.ToImmutable(),
			ExternalMaterialRefCounts = externalMaterialRefCounts.ToImmutable(),
		};
	}

	private FlatWorldInstanceId GetInstanceId(EntityPath path)
	{
		if (_instanceIds.TryGetValue(path, out var existingInstanceId))
		{
			return existingInstanceId;
		}
		var newInstanceId = (FlatWorldInstanceId)_nextInstanceId++;
		_instanceIds[path] = newInstanceId;
		_instanceIdsReverse[newInstanceId] = path;
		return newInstanceId;
	}

	private FlatWorldInstance CreateFlatWorldInstance(PathedModelDefinition model)
	{
		_definitions.TryGetValue(model.Definition, out var definitionData);
		var instanceId = GetInstanceId(model.Path);
		return new FlatWorldInstance
		{
			Id = instanceId,
			Transformation = model.EvaluatedPath.Transform,
			DefinitionId = definitionData.Id,
			FrontMaterialId = SerializeMaterial(model.EvaluatedPath.FrontMaterial),
			BackMaterialId = SerializeMaterial(model.EvaluatedPath.BackMaterial),
			IsReadonly = model.EvaluatedPath.IsReadonly,
			FamilyClass = model.EvaluatedPath.FamilyClass,
			AssetParametricOptionsData = model.EvaluatedPath.AssetParametricOptionsData
		};
	}

	/// <summary>
	/// World and external materials may repeat a key; repeats return the first id instead of being
	/// added twice.
	/// </summary>
	private FlatWorldMaterialId GetFlatWorldMaterialId(KeyValuePair<ExportId, WorldGraphMaterial> material)
	{
		if (!_materialIds.TryGetValue(material.Key, out var flatMaterialId))
		{
			flatMaterialId = _nextMaterialId++;
			_materialIds.Add(material.Key, flatMaterialId);
			_materialIdsReverse.Add(flatMaterialId, material.Key);
		}
		return flatMaterialId;
	}

	private static ExportedModelContent ProcessDefinitionContent(ExportedModelDefinition definition)
	{
		// Only billboard geometry is flattened; other content is returned unchanged.
		if (definition.Content is ExportedGeometry geometry && geometry.BillboardConfiguration != BillboardConfiguration.NotABillboard)
		{
			return FlattenGeometry(geometry, definition.SubInstances);
		}
		return definition.Content;
	}

	/// <summary>
	/// Appends every face reached through the sub-instances, recursively, moved by the product of
	/// the transforms along the path. Example: an outer instance translating by (1,0,0) holding an
	/// inner one scaling by 2 maps inner point (1,1,1) to (3,2,2).
	/// </summary>
	private static ExportedGeometry FlattenGeometry(ExportedGeometry geometry, ExportedModelInstance[] subInstances)
	{
		var result = geometry.Faces.ToList();

		void AddGeometry(ExportedGeometry innerGeometry, dmat4 parentTransformation, ExportId parentFrontMaterial, ExportId parentBackMaterial)
		{
			foreach (var face in innerGeometry.Faces)
			{
				// Points use w = 1 so translation applies; normals use w = 0 so only the linear
				// part applies, and they are not renormalized.
				var points = face.Points.Select(x => (vec3)(parentTransformation * new dvec4((dvec3)x, 1)).xyz).ToArray();
				var normals = face.Normals?.Select(x => (vec3)(parentTransformation * new dvec4((dvec3)x, 0)).xyz).ToArray();
				result.Add(face with
				{
					Points = points,
					Normals = normals,
					MaterialFront = face.MaterialFront == ExportId.UseParentMaterial ? parentFrontMaterial : face.MaterialFront,
					MaterialBack = face.MaterialBack == ExportId.UseParentMaterial ? parentBackMaterial : face.MaterialBack,
				});
			}
		}

		void AddInstances(ExportedModelInstance[] instances, dmat4 transformation, ExportId parentFrontMaterial, ExportId parentBackMaterial)
		{
			foreach (var instance in instances)
			{
				var frontMaterial = instance.FrontMaterial == ExportId.UseParentMaterial ? parentFrontMaterial : instance.FrontMaterial;
				var backMaterial = instance.BackMaterial == ExportId.UseParentMaterial ? parentBackMaterial : instance.BackMaterial;
				var newTransformation = transformation * instance.Transformation;
				var definition = instance.Definition;
				// Content that is not ExportedGeometry adds no faces, but its sub-instances are
				// still visited below.
				if (definition.Content is ExportedGeometry innerGeometry)
				{
					AddGeometry(innerGeometry, newTransformation, frontMaterial, backMaterial);

				}
				AddInstances(definition.SubInstances, newTransformation, frontMaterial, backMaterial);
			}
		}

		// The root passes UseParentMaterial, so faces with no explicit material anywhere along the
		// chain keep UseParentMaterial.
		AddInstances(subInstances, dmat4.Identity, ExportId.UseParentMaterial, ExportId.UseParentMaterial);

		return new ExportedGeometry
		{
			BillboardConfiguration = geometry.BillboardConfiguration,
			Faces = result.ToArray()
		};
	}

	private static Dictionary<ExportId, WorldGraphMaterial> CollectExternalMaterials(PathedModelDefinition[] models)
	{
		// Merges distinct dictionaries by reference; ToDictionary throws ArgumentException if two
		// of them share a key.
		return models.Select(x => x.Definition).Distinct().Select(x => x.Content).OfType<ExportedGeometryFromExternalDocument>().Select(x => x.Materials)
			.Distinct().SelectMany(x => x).ToDictionary(x => x.Key, x => x.Value);
	}

#region Writing
	/// <summary>
	/// Layout: material block, definition count then id and content each, instance count then each
	/// instance's fields in this fixed order, which a reader must follow.
	/// </summary>
	private void WriteData(BinaryWriter writer, FlatWorldData data)
	{
		writer.WriteBlittable(data.Materials);

		writer.Write(data.Definitions.Length);
		foreach (var definition in data.Definitions)
		{
			writer.Write(definition.Id);
			writer.Write(definition.Content, SerializeMaterial);
		}

		writer.Write(data.Instances.Length);
		foreach (var instance in data.Instances)
		{
			writer.Write(instance.Id);
			writer.Write(instance.DefinitionId);
			writer.Write(instance.Transformation);
			writer.Write(instance.FrontMaterialId);
			writer.Write(instance.BackMaterialId);
			writer.Write(instance.IsReadonly);
			writer.Write((int)instance.FamilyClass);
			writer.Write(instance.AssetParametricOptionsData);
		}
	}

	/// <summary>
	/// Any id other than the three special ones must already be in _materialIds.
	/// </summary>
	private FlatWorldMaterialId SerializeMaterial(ExportId id)
	{
		if (id == ExportId.Empty) return 0;
		if (id == ExportId.NoMaterial) return -1;
		if (id == ExportId.UseParentMaterial) return -2;
		return _materialIds[id];
	}
#endregion
}
