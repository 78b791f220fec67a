#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SupportedFeatures : pb::IMessage<SupportedFeatures>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<SupportedFeatures> _parser = new pb::MessageParser<SupportedFeatures>(() => new SupportedFeatures());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<SupportedFeatures> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Content.V1Beta2.ImportTypesReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public SupportedFeatures() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public SupportedFeatures(SupportedFeatures other) : this() {
      presets_ = other.presets_;
      materials_ = other.materials_;
      decals_ = other.decals_;
      proceduralMaterials_ = other.proceduralMaterials_;
      enmesh_ = other.enmesh_;
      vrscene_ = other.vrscene_;
      ixrarixLights_ = other.ixrarixLights_;
      displacementMaterials_ = other.displacementMaterials_;
      assetSet_ = other.assetSet_;
      customAssets_ = other.customAssets_;
      nonStandardAssets_ = other.nonStandardAssets_;
      multipleImport_ = other.multipleImport_ != null ? other.multipleImport_.Clone() : null;
      animation_ = other.animation_ != null ? other.animation_.Clone() : null;
      requireRelatedPackages_ = other.requireRelatedPackages_;
      materialVariants_ = other.materialVariants_;
      scans_ = other.scans_;
      aiMaterials_ = other.aiMaterials_;
      sets_ = other.sets_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public SupportedFeatures Clone() {
      return new SupportedFeatures(this);
    }

    /// <summary>Field number for the "presets" field.</summary>
    public const int PresetsFieldNumber = 1;
    private bool presets_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Presets {
      get { return presets_; }
      set {
        presets_ = value;
      }
    }

    /// <summary>Field number for the "materials" field.</summary>
    public const int MaterialsFieldNumber = 2;
    private bool materials_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Materials {
      get { return materials_; }
      set {
        materials_ = value;
      }
    }

    /// <summary>Field number for the "decals" field.</summary>
    public const int DecalsFieldNumber = 3;
    private bool decals_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Decals {
      get { return decals_; }
      set {
        decals_ = value;
      }
    }

    /// <summary>Field number for the "proceduralMaterials" field.</summary>
    public const int ProceduralMaterialsFieldNumber = 4;
    private bool proceduralMaterials_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool ProceduralMaterials {
      get { return proceduralMaterials_; }
      set {
        proceduralMaterials_ = value;
      }
    }

    /// <summary>Field number for the "enmesh" field.</summary>
    public const int EnmeshFieldNumber = 5;
    private bool enmesh_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Enmesh {
      get { return enmesh_; }
      set {
        enmesh_ = value;
      }
    }

    /// <summary>Field number for the "vrscene" field.</summary>
    public const int VrsceneFieldNumber = 6;
    private bool vrscene_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Vrscene {
      get { return vrscene_; }
      set {
        vrscene_ = value;
      }
    }

    /// <summary>Field number for the "ixrarixLights" field.</summary>
    public const int IxrarixLightsFieldNumber = 7;
    private bool ixrarixLights_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IxrarixLights {
      get { return ixrarixLights_; }
      set {
        ixrarixLights_ = value;
      }
    }

    /// <summary>Field number for the "displacementMaterials" field.</summary>
    public const int DisplacementMaterialsFieldNumber = 8;
    private bool displacementMaterials_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool DisplacementMaterials {
      get { return displacementMaterials_; }
      set {
        displacementMaterials_ = value;
      }
    }

    /// <summary>Field number for the "assetSet" field.</summary>
    public const int AssetSetFieldNumber = 9;
    private bool assetSet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool AssetSet {
      get { return assetSet_; }
      set {
        assetSet_ = value;
      }
    }

    /// <summary>Field number for the "customAssets" field.</summary>
    public const int CustomAssetsFieldNumber = 10;
    private bool customAssets_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool CustomAssets {
      get { return customAssets_; }
      set {
        customAssets_ = value;
      }
    }

    /// <summary>Field number for the "nonStandardAssets" field.</summary>
    public const int NonStandardAssetsFieldNumber = 11;
    private bool nonStandardAssets_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool NonStandardAssets {
      get { return nonStandardAssets_; }
      set {
        nonStandardAssets_ = value;
      }
    }

    /// <summary>Field number for the "multipleImport" field.</summary>
    public const int MultipleImportFieldNumber = 12;
    private global::Content.V1Beta2.MultipleImport multipleImport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.MultipleImport MultipleImport {
      get { return multipleImport_; }
      set {
        multipleImport_ = value;
      }
    }

    /// <summary>Field number for the "animation" field.</summary>
    public const int AnimationFieldNumber = 13;
    private global::Content.V1Beta2.Animation animation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.Animation Animation {
      get { return animation_; }
      set {
        animation_ = value;
      }
    }

    /// <summary>Field number for the "requireRelatedPackages" field.</summary>
    public const int RequireRelatedPackagesFieldNumber = 14;
    private bool requireRelatedPackages_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool RequireRelatedPackages {
      get { return requireRelatedPackages_; }
      set {
        requireRelatedPackages_ = value;
      }
    }

    /// <summary>Field number for the "materialVariants" field.</summary>
    public const int MaterialVariantsFieldNumber = 15;
    private bool materialVariants_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool MaterialVariants {
      get { return materialVariants_; }
      set {
        materialVariants_ = value;
      }
    }

    /// <summary>Field number for the "scans" field.</summary>
    public const int ScansFieldNumber = 16;
    private bool scans_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Scans {
      get { return scans_; }
      set {
        scans_ = value;
      }
    }

    /// <summary>Field number for the "aiMaterials" field.</summary>
    public const int AiMaterialsFieldNumber = 17;
    private bool aiMaterials_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool AiMaterials {
      get { return aiMaterials_; }
      set {
        aiMaterials_ = value;
      }
    }

    /// <summary>Field number for the "sets" field.</summary>
    public const int SetsFieldNumber = 18;
    private bool sets_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Sets {
      get { return sets_; }
      set {
        sets_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as SupportedFeatures);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(SupportedFeatures other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Presets != other.Presets) return false;
      if (Materials != other.Materials) return false;
      if (Decals != other.Decals) return false;
      if (ProceduralMaterials != other.ProceduralMaterials) return false;
      if (Enmesh != other.Enmesh) return false;
      if (Vrscene != other.Vrscene) return false;
      if (IxrarixLights != other.IxrarixLights) return false;
      if (DisplacementMaterials != other.DisplacementMaterials) return false;
      if (AssetSet != other.AssetSet) return false;
      if (CustomAssets != other.CustomAssets) return false;
      if (NonStandardAssets != other.NonStandardAssets) return false;
      if (!object.Equals(MultipleImport, other.MultipleImport)) return false;
      if (!object.Equals(Animation, other.Animation)) return false;
      if (RequireRelatedPackages != other.RequireRelatedPackages) return false;
      if (MaterialVariants != other.MaterialVariants) return false;
      if (Scans != other.Scans) return false;
      if (AiMaterials != other.AiMaterials) return false;
      if (Sets != other.Sets) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Presets != false) hash ^= Presets.GetHashCode();
      if (Materials != false) hash ^= Materials.GetHashCode();
      if (Decals != false) hash ^= Decals.GetHashCode();
      if (ProceduralMaterials != false) hash ^= ProceduralMaterials.GetHashCode();
      if (Enmesh != false) hash ^= Enmesh.GetHashCode();
      if (Vrscene != false) hash ^= Vrscene.GetHashCode();
      if (IxrarixLights != false) hash ^= IxrarixLights.GetHashCode();
      if (DisplacementMaterials != false) hash ^= DisplacementMaterials.GetHashCode();
      if (AssetSet != false) hash ^= AssetSet.GetHashCode();
      if (CustomAssets != false) hash ^= CustomAssets.GetHashCode();
      if (NonStandardAssets != false) hash ^= NonStandardAssets.GetHashCode();
      if (multipleImport_ != null) hash ^= MultipleImport.GetHashCode();
      if (animation_ != null) hash ^= Animation.GetHashCode();
      if (RequireRelatedPackages != false) hash ^= RequireRelatedPackages.GetHashCode();
      if (MaterialVariants != false) hash ^= MaterialVariants.GetHashCode();
      if (Scans != false) hash ^= Scans.GetHashCode();
      if (AiMaterials != false) hash ^= AiMaterials.GetHashCode();
      if (Sets != false) hash ^= Sets.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      output.WriteRawMessage(this);
    #else
      if (Presets != false) {
        output.WriteRawTag(8);
        output.WriteBool(Presets);
      }
      if (Materials != false) {
        output.WriteRawTag(16);
        output.WriteBool(Materials);
      }
      if (Decals != false) {
        output.WriteRawTag(24);
        output.WriteBool(Decals);
      }
      if (ProceduralMaterials != false) {
        output.WriteRawTag(32);
        output.WriteBool(ProceduralMaterials);
      }
      if (Enmesh != false) {
        output.WriteRawTag(40);
        output.WriteBool(Enmesh);
      }
      if (Vrscene != false) {
        output.WriteRawTag(48);
        output.WriteBool(Vrscene);
      }
      if (IxrarixLights != false) {
        output.WriteRawTag(56);
        output.WriteBool(IxrarixLights);
      }
      if (DisplacementMaterials != false) {
        output.WriteRawTag(64);
        output.WriteBool(DisplacementMaterials);
      }
      if (AssetSet != false) {
        output.WriteRawTag(72);
        output.WriteBool(AssetSet);
      }
      if (CustomAssets != false) {
        output.WriteRawTag(80);
        output.WriteBool(CustomAssets);
      }
      if (NonStandardAssets != false) {
        output.WriteRawTag(88);
        output.WriteBool(NonStandardAssets);
      }
      if (multipleImport_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(MultipleImport);
      }
      if (animation_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(Animation);
      }
      if (RequireRelatedPackages != false) {
        output.WriteRawTag(112);
        output.WriteBool(RequireRelatedPackages);
      }
      if (MaterialVariants != false) {
        output.WriteRawTag(120);
        output.WriteBool(MaterialVariants);
      }
      if (Scans != false) {
        output.WriteRawTag(128, 1);
        output.WriteBool(Scans);
      }
      if (AiMaterials != false) {
        output.WriteRawTag(136, 1);
        output.WriteBool(AiMaterials);
      }
      if (Sets != false) {
        output.WriteRawTag(144, 1);
        output.WriteBool(Sets);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    #endif
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Presets != false) {
        output.WriteRawTag(8);
        output.WriteBool(Presets);
      }
      if (Materials != false) {
        output.WriteRawTag(16);
        output.WriteBool(Materials);
      }
      if (Decals != false) {
        output.WriteRawTag(24);
        output.WriteBool(Decals);
      }
      if (ProceduralMaterials != false) {
        output.WriteRawTag(32);
        output.WriteBool(ProceduralMaterials);
      }
      if (Enmesh != false) {
        output.WriteRawTag(40);
        output.WriteBool(Enmesh);
      }
      if (Vrscene != false) {
        output.WriteRawTag(48);
        output.WriteBool(Vrscene);
      }
      if (IxrarixLights != false) {
        output.WriteRawTag(56);
        output.WriteBool(IxrarixLights);
      }
      if (DisplacementMaterials != false) {
        output.WriteRawTag(64);
        output.WriteBool(DisplacementMaterials);
      }
      if (AssetSet != false) {
        output.WriteRawTag(72);
        output.WriteBool(AssetSet);
      }
      if (CustomAssets != false) {
        output.WriteRawTag(80);
        output.WriteBool(CustomAssets);
      }
      if (NonStandardAssets != false) {
        output.WriteRawTag(88);
        output.WriteBool(NonStandardAssets);
      }
      if (multipleImport_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(MultipleImport);
      }
      if (animation_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(Animation);
      }
      if (RequireRelatedPackages != false) {
        output.WriteRawTag(112);
        output.WriteBool(RequireRelatedPackages);
      }
      if (MaterialVariants != false) {
        output.WriteRawTag(120);
        output.WriteBool(MaterialVariants);
      }
      if (Scans != false) {
        output.WriteRawTag(128, 1);
        output.WriteBool(Scans);
      }
      if (AiMaterials != false) {
        output.WriteRawTag(136, 1);
        output.WriteBool(AiMaterials);
      }
      if (Sets != false) {
        output.WriteRawTag(144, 1);
        output.WriteBool(Sets);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Presets != false) {
        size += 1 + 1;
      }
      if (Materials != false) {
        size += 1 + 1;
      }
      if (Decals != false) {
        size += 1 + 1;
      }
      if (ProceduralMaterials != false) {
        size += 1 + 1;
      }
      if (Enmesh != false) {
        size += 1 + 1;
      }
      if (Vrscene != false) {
        size += 1 + 1;
      }
      if (IxrarixLights != false) {
        size += 1 + 1;
      }
      if (DisplacementMaterials != false) {
        size += 1 + 1;
      }
      if (AssetSet != false) {
        size += 1 + 1;
      }
      if (CustomAssets != false) {
        size += 1 + 1;
      }
      if (NonStandardAssets != false) {
        size += 1 + 1;
      }
      if (multipleImport_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MultipleImport);
      }
      if (animation_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Animation);
      }
      if (RequireRelatedPackages != false) {
        size += 1 + 1;
      }
      if (MaterialVariants != false) {
        size += 1 + 1;
      }
      if (Scans != false) {
        size += 2 + 1;
      }
      if (AiMaterials != false) {
        size += 2 + 1;
      }
      if (Sets != false) {
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(SupportedFeatures other) {
      if (other == null) {
        return;
      }
      if (other.Presets != false) {
        Presets = other.Presets;
      }
      if (other.Materials != false) {
        Materials = other.Materials;
      }
      if (other.Decals != false) {
        Decals = other.Decals;
      }
      if (other.ProceduralMaterials != false) {
        ProceduralMaterials = other.ProceduralMaterials;
      }
      if (other.Enmesh != false) {
        Enmesh = other.Enmesh;
      }
      if (other.Vrscene != false) {
        Vrscene = other.Vrscene;
      }
      if (other.IxrarixLights != false) {
        IxrarixLights = other.IxrarixLights;
      }
      if (other.DisplacementMaterials != false) {
        DisplacementMaterials = other.DisplacementMaterials;
      }
      if (other.AssetSet != false) {
        AssetSet = other.AssetSet;
      }
      if (other.CustomAssets != false) {
        CustomAssets = other.CustomAssets;
      }
      if (other.NonStandardAssets != false) {
        NonStandardAssets = other.NonStandardAssets;
      }
      if (other.multipleImport_ != null) {
        if (multipleImport_ == null) {
          MultipleImport = new global::Content.V1Beta2.MultipleImport();
        }
        MultipleImport.MergeFrom(other.MultipleImport);
      }
      if (other.animation_ != null) {
        if (animation_ == null) {
          Animation = new global::Content.V1Beta2.Animation();
        }
        Animation.MergeFrom(other.Animation);
      }
      if (other.RequireRelatedPackages != false) {
        RequireRelatedPackages = other.RequireRelatedPackages;
      }
      if (other.MaterialVariants != false) {
        MaterialVariants = other.MaterialVariants;
      }
      if (other.Scans != false) {
        Scans = other.Scans;
      }
      if (other.AiMaterials != false) {
        AiMaterials = other.AiMaterials;
      }
      if (other.Sets != false) {
        Sets = other.Sets;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      input.ReadRawMessage(this);
    #else
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Presets = input.ReadBool();
            break;
          }
          case 16: {
            Materials = input.ReadBool();
            break;
          }
          case 24: {
            Decals = input.ReadBool();
            break;
          }
          case 32: {
            ProceduralMaterials = input.ReadBool();
            break;
          }
          case 40: {
            Enmesh = input.ReadBool();
            break;
          }
          case 48: {
            Vrscene = input.ReadBool();
            break;
          }
          case 56: {
            IxrarixLights = input.ReadBool();
            break;
          }
          case 64: {
            DisplacementMaterials = input.ReadBool();
            break;
          }
          case 72: {
            AssetSet = input.ReadBool();
            break;
          }
          case 80: {
            CustomAssets = input.ReadBool();
            break;
          }
          case 88: {
            NonStandardAssets = input.ReadBool();
            break;
          }
          case 98: {
            if (multipleImport_ == null) {
              MultipleImport = new global::Content.V1Beta2.MultipleImport();
            }
            input.ReadMessage(MultipleImport);
            break;
          }
          case 106: {
            if (animation_ == null) {
              Animation = new global::Content.V1Beta2.Animation();
            }
            input.ReadMessage(Animation);
            break;
          }
          case 112: {
            RequireRelatedPackages = input.ReadBool();
            break;
          }
          case 120: {
            MaterialVariants = input.ReadBool();
            break;
          }
          case 128: {
            Scans = input.ReadBool();
            break;
          }
          case 136: {
            AiMaterials = input.ReadBool();
            break;
          }
          case 144: {
            Sets = input.ReadBool();
            break;
          }
        }
      }
    #endif
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Presets = input.ReadBool();
            break;
          }
          case 16: {
            Materials = input.ReadBool();
            break;
          }
          case 24: {
            Decals = input.ReadBool();
            break;
          }
          case 32: {
            ProceduralMaterials = input.ReadBool();
            break;
          }
          case 40: {
            Enmesh = input.ReadBool();
            break;
          }
          case 48: {
            Vrscene = input.ReadBool();
            break;
          }
          case 56: {
            IxrarixLights = input.ReadBool();
            break;
          }
          case 64: {
            DisplacementMaterials = input.ReadBool();
            break;
          }
          case 72: {
            AssetSet = input.ReadBool();
            break;
          }
          case 80: {
            CustomAssets = input.ReadBool();
            break;
          }
          case 88: {
            NonStandardAssets = input.ReadBool();
            break;
          }
          case 98: {
            if (multipleImport_ == null) {
              MultipleImport = new global::Content.V1Beta2.MultipleImport();
            }
            input.ReadMessage(MultipleImport);
            break;
          }
          case 106: {
            if (animation_ == null) {
              Animation = new global::Content.V1Beta2.Animation();
            }
            input.ReadMessage(Animation);
            break;
          }
          case 112: {
            RequireRelatedPackages = input.ReadBool();
            break;
          }
          case 120: {
            MaterialVariants = input.ReadBool();
            break;
          }
          case 128: {
            Scans = input.ReadBool();
            break;
          }
          case 136: {
            AiMaterials = input.ReadBool();
            break;
          }
          case 144: {
            Sets = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class MultipleImport : pb::IMessage<MultipleImport>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<MultipleImport> _parser = new pb::MessageParser<MultipleImport>(() => new MultipleImport());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<MultipleImport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Content.V1Beta2.ImportTypesReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MultipleImport() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MultipleImport(MultipleImport other) : this() {
      models_ = other.models_;
      materials_ = other.materials_;
      hdris_ = other.hdris_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MultipleImport Clone() {
      return new MultipleImport(this);
    }

    /// <summary>Field number for the "models" field.</summary>
    public const int ModelsFieldNumber = 1;
    private bool models_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Models {
      get { return models_; }
      set {
        models_ = value;
      }
    }

    /// <summary>Field number for the "materials" field.</summary>
    public const int MaterialsFieldNumber = 2;
    private bool materials_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Materials {
      get { return materials_; }
      set {
        materials_ = value;
      }
    }

    /// <summary>Field number for the "hdris" field.</summary>
    public const int HdrisFieldNumber = 3;
    private bool hdris_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Hdris {
      get { return hdris_; }
      set {
        hdris_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MultipleImport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(MultipleImport other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Models != other.Models) return false;
      if (Materials != other.Materials) return false;
      if (Hdris != other.Hdris) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Models != false) hash ^= Models.GetHashCode();
      if (Materials != false) hash ^= Materials.GetHashCode();
      if (Hdris != false) hash ^= Hdris.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      output.WriteRawMessage(this);
    #else
      if (Models != false) {
        output.WriteRawTag(8);
        output.WriteBool(Models);
      }
      if (Materials != false) {
        output.WriteRawTag(16);
        output.WriteBool(Materials);
      }
      if (Hdris != false) {
        output.WriteRawTag(24);
        output.WriteBool(Hdris);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    #endif
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Models != false) {
        output.WriteRawTag(8);
        output.WriteBool(Models);
      }
      if (Materials != false) {
        output.WriteRawTag(16);
        output.WriteBool(Materials);
      }
      if (Hdris != false) {
        output.WriteRawTag(24);
        output.WriteBool(Hdris);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Models != false) {
        size += 1 + 1;
      }
      if (Materials != false) {
        size += 1 + 1;
      }
      if (Hdris != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(MultipleImport other) {
      if (other == null) {
        return;
      }
      if (other.Models != false) {
        Models = other.Models;
      }
      if (other.Materials != false) {
        Materials = other.Materials;
      }
      if (other.Hdris != false) {
        Hdris = other.Hdris;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      input.ReadRawMessage(this);
    #else
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Models = input.ReadBool();
            break;
          }
          case 16: {
            Materials = input.ReadBool();
            break;
          }
          case 24: {
            Hdris = input.ReadBool();
            break;
          }
        }
      }
    #endif
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Models = input.ReadBool();
            break;
          }
          case 16: {
            Materials = input.ReadBool();
            break;
          }
          case 24: {
            Hdris = input.ReadBool();
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
