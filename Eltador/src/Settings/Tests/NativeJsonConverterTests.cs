/*
 * Checks that the scene, camera, sun-position and vector types survive System.Text.Json
 * serialization through the source-generated JsonContext without losing or changing data.
 * RunAllTests calls each check in turn. Each check builds or reads JSON, converts it, and compares
 * the results as parsed JsonNode trees rather than as raw text, so formatting, indentation and
 * escaping cannot cause false failures. Objects are built either by hand (GetTestSceneData,
 * CameraTestData, SunPositionTestData) or by reflection over the settings groups (GetAllSettings).
 * Every check reports through LogTest, which prints a PASS or FAIL line and never throws, so one
 * failed comparison does not stop later checks.
 */
using GlmSharp;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;
using Eltador.BasicTypes;
using Eltador.EltadorSettings;
using static Eltador.EltadorSettings.Setting;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Eltador.Settings.Tests
{
    /// <summary>
    /// A console-driven test harness with no test framework: each public static method is one check
    /// and reports its own result, so it can be run directly from RunAllTests.
    /// </summary>
    public sealed class NativeJsonConverterTests
    {
        /// <summary>
        /// Hand-written scene in the current on-disk shape. The reverse round trip compares this
        /// exact tree with serializer output, so each property the serializer writes must appear
        /// here with the same value, and each property here must be written back. Adding, removing
        /// or renaming a serialized member without updating this constant makes that test fail. The
        /// second visual preset deliberately lists only a few settings to cover a sparse preset.
        /// Light dictionary keys are JSON strings because integer dictionary keys are written as
        /// property names. The nulls in light "1" are unset nullable fields.
        /// </summary>
        public const string FullSceneDataJson = @"{
  ""Version"": 3,
  ""Views"": [
    {
      ""Name"": ""Noon Close"",
      ""IsFavorite"": false,
      ""IsDefault"": false,
      ""Camera"": {
        ""$type"": ""PerspectiveCamera"",
        ""FovAngle"": 1.4545034936720007,
        ""FovOrientation"": 1,
        ""AspectRatio"": null,
        ""IsTwoPointPerspective"": false,
        ""Position"": [
          -6.749692440032958,
          5.394536972045898,
          13.281091690063477
        ],
        ""Orientation"": [
          -0.16195478094374338,
          -0.17445710839252895,
          -0.02910302943269979,
          0.9708184072893855
        ]
      },
      ""SunPosition"": {
        ""$type"": ""PlaceAndTimeSunPosition"",
        ""Longitude"": 13.417,
        ""Latitude"": 52.533,
        ""NorthAngle"": 0,
        ""LocalTime"": ""2025-11-08T13:30:00+01:00""
      },
      ""VisualSettingsPreset"": ""3d7429bd-fa35-4954-b1ae-45e03db2f0fd"",
      ""LightPreset"": ""00000000-0000-0000-0000-000000000000""
    },
    {
      ""Name"": ""Evening \u002B Sun (Favorite)"",
      ""IsFavorite"": true,
      ""IsDefault"": false,
      ""Camera"": {
        ""$type"": ""PerspectiveCamera"",
        ""FovAngle"": 1.2151685202390239,
        ""FovOrientation"": 1,
        ""AspectRatio"": null,
        ""IsTwoPointPerspective"": false,
        ""Position"": [
          -3.058946132659912,
          1.5119359493255615,
          8.991720199584961
        ],
        ""Orientation"": [
          -0.04547557040942425,
          -0.19950162598152754,
          -0.009269246492207462,
          0.9787978109889173
        ]
      },
      ""SunPosition"": {
        ""$type"": ""PlaceAndTimeSunPosition"",
        ""Longitude"": 13.417,
        ""Latitude"": 52.533,
        ""NorthAngle"": 0,
        ""LocalTime"": ""2025-11-08T13:30:00+01:00""
      },
      ""VisualSettingsPreset"": ""00000000-0000-0000-0000-000000000000"",
      ""LightPreset"": ""00000000-0000-0000-0000-000000000000""
    },
    {
      ""Name"": ""No Sun"",
      ""IsFavorite"": false,
      ""IsDefault"": false,
      ""Camera"": {
        ""$type"": ""PerspectiveCamera"",
        ""FovAngle"": 1.048295125008308,
        ""FovOrientation"": 1,
        ""AspectRatio"": null,
        ""IsTwoPointPerspective"": false,
        ""Position"": [
          6.117969036102295,
          4.681661605834961,
          3.561927556991577
        ],
        ""Orientation"": [
          -0.2159687337855997,
          0.5251439890433163,
          0.13981240692696975,
          0.8111928185661462
        ]
      },
      ""SunPosition"": {
        ""$type"": ""PlaceAndTimeSunPosition"",
        ""Longitude"": 13.417,
        ""Latitude"": 52.533,
        ""NorthAngle"": 0,
        ""LocalTime"": ""2025-11-08T13:30:00+01:00""
      },
      ""VisualSettingsPreset"": ""00000000-0000-0000-0000-000000000000"",
      ""LightPreset"": ""00000000-0000-0000-0000-000000000000""
    },
    {
      ""Name"": ""WithVisualSettings"",
      ""IsFavorite"": false,
      ""IsDefault"": false,
      ""Camera"": {
        ""$type"": ""PerspectiveCamera"",
        ""FovAngle"": 1.2151685202390239,
        ""FovOrientation"": 1,
        ""AspectRatio"": null,
        ""IsTwoPointPerspective"": false,
        ""Position"": [
          1.887637138366699,
          1.5303373336791992,
          4.478362560272217
        ],
        ""Orientation"": [
          -0.0873433417135641,
          0.26597258213970354,
          0.024206578952740653,
          0.9597102519728392
        ]
      },
      ""SunPosition"": {
        ""$type"": ""PlaceAndTimeSunPosition"",
        ""Longitude"": 13.417,
        ""Latitude"": 52.533,
        ""NorthAngle"": 0,
        ""LocalTime"": ""2025-11-08T13:30:00+01:00""
      },
      ""VisualSettingsPreset"": ""0bb660fe-a190-4150-b26b-028589de6b4b"",
      ""LightPreset"": ""7e37c50a-ba06-4db8-a2d8-47ecb24d607e""
    }
  ],
  ""VisualSettingsPresets"": {
    ""3d7429bd-fa35-4954-b1ae-45e03db2f0fd"": {
      ""Version"": 4,
      ""Settings"": {
        ""OutlineThickness"": {
          ""Value"": 0.12345
        },
        ""RenderingStyle"": {
          ""Value"": 0
        },
        ""PaperModelFilterType"": {
          ""Value"": 0
        },
        ""PaperModelFilterCategories"": {
          ""Value"": 0
        },
        ""PaperModelFilterInstances"": {
          ""Value"": """"
        },
        ""ArtisticMode"": {
          ""Value"": 0
        },
        ""ArtisticOutlines"": {
          ""Value"": 2
        },
        ""Jitter"": {
          ""Value"": 0
        },
        ""ExtendedLines"": {
          ""Value"": 0
        },
        ""Palette"": {
          ""Value"": 0
        },
        ""HatchedShadows"": {
          ""Value"": false
        },
        ""SurfaceDetail"": {
          ""Value"": 50
        },
        ""ColorGradient"": {
          ""Value"": 0
        },
        ""BleedingColor"": {
          ""Value"": 0
        },
        ""TransparentGlass"": {
          ""Value"": true
        },
        ""PolystyrolTransmission"": {
          ""Value"": 50
        },
        ""LightViewAuto"": {
          ""Value"": true
        },
        ""LightViewMinimum"": {
          ""Value"": 500
        },
        ""LightViewMaximum"": {
          ""Value"": 90000
        },
        ""AutoExposure"": {
          ""Value"": true
        },
        ""ExposureBrightness"": {
          ""Value"": 50
        },
        ""DofStrength"": {
          ""Value"": 0
        },
        ""DofAutoFocus"": {
          ""Value"": true
        },
        ""DofFocalPoint"": {
          ""Value"": 2
        },
        ""FieldOfView"": {
          ""Value"": 90
        },
        ""ProjectionMode"": {
          ""Value"": 0
        },
        ""RenderQuality"": {
          ""Value"": 2
        },
        ""AutoContrast"": {
          ""Value"": false
        },
        ""TonemapHighlights"": {
          ""Value"": 0
        },
        ""TonemapShadows"": {
          ""Value"": 0
        },
        ""Saturation"": {
          ""Value"": 100
        },
        ""ColorTemperature"": {
          ""Value"": 6600
        },
        ""AmbientAmount"": {
          ""Value"": 50
        },
        ""MotionBlur"": {
          ""Value"": 50
        },
        ""LensflareIntensity"": {
          ""Value"": 50
        },
        ""BloomIntensity"": {
          ""Value"": 15
        },
        ""VignetteIntensity"": {
          ""Value"": 30
        },
        ""ChromaticAberration"": {
          ""Value"": 25
        },
        ""WhiteBackground"": {
          ""Value"": false
        },
        ""GodraysDensity"": {
          ""Value"": 10
        },
        ""FogHeight"": {
          ""Value"": 70
        },
        ""SunPower"": {
          ""Value"": 80
        },
        ""StarsMoonPower"": {
          ""Value"": 100
        },
        ""ShadowSharpness"": {
          ""Value"": 50
        },
        ""MoonSize"": {
          ""Value"": 100
        },
        ""LightBrightness"": {
          ""Value"": 100
        },
        ""HorizonSource"": {
          ""Value"": ""forest""
        },
        ""HorizonRotation"": {
          ""Value"": 0
        },
        ""SkyboxFile"": {
          ""Value"": """"
        },
        ""SkyboxUseSunSpot"": {
          ""Value"": false
        },
        ""SkyboxNormalize"": {
          ""Value"": true
        },
        ""SkyboxNormalizeBrightness"": {
          ""Value"": 2000
        },
        ""CloudDensity"": {
          ""Value"": 50
        },
        ""CloudVariety"": {
          ""Value"": 50
        },
        ""CloudCirrusAmount"": {
          ""Value"": 50
        },
        ""CloudContrails"": {
          ""Value"": 2
        },
        ""CloudX"": {
          ""Value"": 5000
        },
        ""CloudY"": {
          ""Value"": 5000
        },
        ""ScreenshotResolution"": {
          ""Value"": 3
        },
        ""ScreenshotResolutionX"": {
          ""Value"": 1920
        },
        ""ScreenshotResolutionY"": {
          ""Value"": 1080
        },
        ""ScreenshotViewportAspectRatio"": {
          ""Value"": false
        },
        ""ExportBackgroundMask"": {
          ""Value"": false
        },
        ""ScreenshotDepthRange"": {
          ""Value"": 20
        },
        ""ScreenshotAutoFileNameEnabled"": {
          ""Value"": false
        },
        ""ScreenshotAutoFolder"": {
          ""Value"": """"
        },
        ""ScreenshotDefaultExtension"": {
          ""Value"": ""png""
        },
        ""ApplyAlphaChannelDuringImageExport"": {
          ""Value"": false
        },
        ""RecordBitrateMode"": {
          ""Value"": 3
        },
        ""FramesPerSecond"": {
          ""Value"": 1
        },
        ""PanoramaResolution"": {
          ""Value"": 1
        },
        ""WindIntensity"": {
          ""Value"": 25
        },
        ""WindDirectionAngle"": {
          ""Value"": 0
        },
        ""ScreenshotJsonExport"": {
          ""Value"": false
        },
        ""ScreenshotEdgeDetection"": {
          ""Value"": false
        },
        ""RecordFramesPerSecond"": {
          ""Value"": 30
        }
      }
    },
    ""0bb660fe-a190-4150-b26b-028589de6b4b"": {
      ""Version"": 4,
      ""Settings"": {
        ""OutlineThickness"": {
          ""Value"": 0.2
        },
        ""RenderingStyle"": {
          ""Value"": 0
        },
        ""PaperModelFilterInstances"": {
          ""Value"": """"
        },
        ""HatchedShadows"": {
          ""Value"": false
        },
        ""ColorTemperature"": {
          ""Value"": 6600
        },
        ""HorizonSource"": {
          ""Value"": ""[Skybox]""
        },
        ""SkyboxFile"": {
          ""Value"": """"
        },
        ""ScreenshotDefaultExtension"": {
          ""Value"": ""png""
        }
      }
    }
  },
  ""LightPresets"": {
    ""00000000-0000-0000-0000-000000000000"": {
      ""Name"": ""Default Lights"",
      ""Lights"": {
        ""1"": {
          ""Position"": [
            0,
            0,
            0
          ],
          ""Distribution"": 0,
          ""Shape"": 0,
          ""Rotation"": null,
          ""LightProfilePath"": null,
          ""IsHidden"": false,
          ""IsVisibleInReflections"": null,
          ""Color"": null,
          ""Radius"": null,
          ""Intensity"": null,
          ""Width"": null,
          ""Length"": null,
          ""Angle"": null
        },
        ""2"": {
          ""Position"": [
            0,
            0,
            0
          ],
          ""Distribution"": 0,
          ""Shape"": 0,
          ""Rotation"": null,
          ""LightProfilePath"": null,
          ""IsHidden"": true,
          ""IsVisibleInReflections"": true,
          ""Color"": [ 1, 1, 1, 1 ],
          ""Radius"": 1.1,
          ""Intensity"": 10,
          ""Width"": 1.2,
          ""Length"": 1.4,
          ""Angle"": 30
        }
      }
    },
    ""7e37c50a-ba06-4db8-a2d8-47ecb24d607e"": {
      ""Name"": ""Preset 2"",
      ""Lights"": {
        ""1"": {
          ""Position"": [
            0,
            0,
            0
          ],
          ""Distribution"": 0,
          ""Shape"": 0,
          ""Rotation"": null,
          ""LightProfilePath"": null,
          ""IsHidden"": false,
          ""IsVisibleInReflections"": null,
          ""Color"": null,
          ""Radius"": null,
          ""Intensity"": null,
          ""Width"": null,
          ""Length"": null,
          ""Angle"": null
        },
        ""2"": {
          ""Position"": [
            0,
            0,
            0
          ],
          ""Distribution"": 0,
          ""Shape"": 0,
          ""Rotation"": null,
          ""LightProfilePath"": null,
          ""IsHidden"": true,
          ""IsVisibleInReflections"": true,
          ""Color"": [ 1, 0.5, 0.5, 1 ],
          ""Radius"": 0.1,
          ""Intensity"": 10,
          ""Width"": 0.2,
          ""Length"": 0.4,
          ""Angle"": 45
        }
      }
    }
  },
  ""ActiveLightPreset"": ""00000000-0000-0000-0000-000000000000""
}";

        /// <summary>
        /// Builds a minimal scene one version behind the current one, so the upgrade path runs on
        /// load. The doubled braces are literal braces in the interpolated verbatim string. For
        /// example, if CurrentVersion were 3, the text would be {"Version": 2, "Views": [],
        /// "VisualSettingsPresets": {}}. LightPresets and ActiveLightPreset are absent, so loading
        /// must also tolerate missing members.
        /// </summary>
        static readonly string SceneDataJson_LowerVersion = @$"{{ ""Version"": {(SceneData.CurrentVersion - 1).ToString()}, ""Views"": [], ""VisualSettingsPresets"": {{}} }}";

        /// <summary>
        /// Runs every check in a fixed order. A failed comparison only logs, but an exception
        /// thrown inside a check (for example, JSON that cannot be deserialized) ends this method
        /// and skips the checks after it.
        /// </summary>
        public static void RunAllTests()
        {
            SceneData_RoundTrip();
            SceneData_RoundTrip_Reverse();
            SceneData_VersionUpgrade();
            CameraData_Roundtrip();
            CameraData_Deserialize();
            SunPositionData_Roundtrip();
            SunPositionData_Deserialize();
            Dvec3_Roundtrip();
            Dvec4_Roundtrip();
            DQuat_Roundtrip();
        }

        /// <summary>
        /// Serializes some representative scene data, deserializes and serializes it again, then checks that both serializations are structurally equal.
        /// </summary>
        public static void SceneData_RoundTrip()
        {
            // Starts from objects rather than JSON, so this covers what FullSceneDataJson does
            // not, such as an orthogonal camera and a preset holding every setting.
            var sceneData = GetTestSceneData();
            var serialized = JsonSerializer.Serialize(sceneData, JsonContext.Default.SceneData);
            var deserialized = JsonSerializer.Deserialize<SceneData>(serialized, JsonContext.Default.SceneData)!;
            // The second serialization comes from the deserialized object. Any value that reading
            // drops or alters therefore shows up as a difference from the first serialization.
            var serializedAgain = JsonSerializer.Serialize(deserialized, JsonContext.Default.SceneData);

            // Both strings are parsed because DeepEquals works on trees. The null-forgiving
            // operator relies on the serializer never producing the JSON literal null for a
            // non-null SceneData.
            var jsonNode1 = JsonNode.Parse(serialized)!;
            var jsonNode2 = JsonNode.Parse(serializedAgain)!;

            // The original object is never compared directly. Only the two JSON forms are
            // compared, so the SceneData types do not need their own equality.
            LogTest(JsonNode.DeepEquals(jsonNode1, jsonNode2));
        }

        /// <summary>
        /// Deserializes the known json of FullSceneDataJson, then serializes it twice and checks that the json and both serializations are structurally equal.
        /// </summary>
        public static void SceneData_RoundTrip_Reverse()
        {
            var serialized = FullSceneDataJson;
            // Reads the fixture first, so this check starts from JSON and catches reading problems
            // that an object-first round trip would hide.
            var deserialized1 = JsonSerializer.Deserialize<SceneData>(serialized, JsonContext.Default.SceneData)!;
            var serialized1 = JsonSerializer.Serialize(deserialized1, JsonContext.Default.SceneData);

            // A second pass confirms the output is stable: what the serializer writes must read
            // back to the same thing it wrote.
            var deserialized2 = JsonSerializer.Deserialize<SceneData>(serialized1, JsonContext.Default.SceneData)!;
            var serialized2 = JsonSerializer.Serialize(deserialized2, JsonContext.Default.SceneData);

            var serializedJsonNode = JsonNode.Parse(serialized)!;
            var serializedJsonNode1 = JsonNode.Parse(serialized1)!;
            var serializedJsonNode2 = JsonNode.Parse(serialized2)!;

            // Compares the fixture with the first output. This is the stage that fails when the
            // serialized shape drifts from the hand-written constant.
            var stage1 = JsonNode.DeepEquals(serializedJsonNode, serializedJsonNode1);
            // Compares the first and second outputs. This stage fails if reading the serializer's
            // own output changes values.
            var stage2 = JsonNode.DeepEquals(serializedJsonNode1, serializedJsonNode2);

            // Both stages are combined into one result, so the log does not say which stage
            // failed. Checking stage1 and stage2 separately tells them apart.
            LogTest(stage1 && stage2);
        }

        /// <summary>
        /// A serialized SceneData with a lower version number will be upgraded during deserialization.
        /// </summary>
        public static void SceneData_VersionUpgrade()
        {
            // Only the version number is checked. The scene has no views or presets, so this does
            // not cover upgrade rules that rewrite content.
            var data = JsonSerializer.Deserialize<SceneData>(SceneDataJson_LowerVersion, JsonContext.Default.SceneData)!;

            // Passes only when deserialization replaces the stored lower version with the current
            // one. For example, a stored version 2 must read back as CurrentVersion, not as 2.
            LogTest(data.Version ==  SceneData.CurrentVersion);
        }

        /// <summary>
        /// Tests whether the CameraData serializes to an equivalent json representation.
        /// </summary>
        public static void CameraData_Roundtrip()
        {
            // Each pair holds an object and its expected JSON. Only the object is serialized here,
            // and the string serves as the expected result.
            CameraTestData().ForEach(x =>
            {
                PolymorphicData_Serialize(x);
            });
        }

        /// <summary>
        /// Tests whether the CameraData deserializes and then re-serializes to an equivalent json representation.
        /// Please note: the json representation will be re-serialized to a string first to have a notion of failing context for troubleshooting (in case of failing test).
        /// </summary>
        public static void CameraData_Deserialize()
        {
            // Here only the string of each pair is used. The object half is ignored, and the JSON
            // is read back through the base CameraData contract.
            CameraTestData().ForEach(x =>
            {
                PolymorphicData_Deserialize(x);
            });
        }

        /// <summary>
        /// Tests whether the SunPositionData serializes to an equivalent json representation.
        /// </summary>
        public static void SunPositionData_Roundtrip()
        {
            SunPositionTestData().ForEach(x =>
            {
                PolymorphicData_Serialize(x);
            });
        }

        /// <summary>
        /// Tests whether the SunPositionData deserializes and then re-serializes to an equivalent json representation.
        /// Please note: the json representation will be re-serialized to a string first to have a notion of failing context for troubleshooting (in case of failing test).
        /// </summary>
        public static void SunPositionData_Deserialize()
        {
            SunPositionTestData().ForEach(x =>
            {
                PolymorphicData_Deserialize(x);
            });
        }

        /// <summary>
        /// Checks the vector converter in isolation. Exact equality with == works because
        /// System.Text.Json writes doubles in a form that reads back to the same bits.
        /// </summary>
        public static void Dvec3_Roundtrip()
        {
            // Non-integral components such as 1.1 make this fail if the converter rounds or goes
            // through float.
            var input = new dvec3(1.1, 2.2, 3.3);

            var json = JsonSerializer.Serialize(input, JsonContext.Default.dvec3);
            var result = JsonSerializer.Deserialize<dvec3>(json, JsonContext.Default.dvec3);

            // GlmSharp vectors compare component by component, so any lost, swapped or rounded
            // component fails the check.
            LogTest(result == input);
        }

        public static void Dvec4_Roundtrip()
        {
            // Four distinct components catch swapped or dropped elements in the four-element array
            // form.
            var input = new dvec4(1.1, 2.2, 3.3, 4.4);

            var json = JsonSerializer.Serialize(input, JsonContext.Default.dvec4);
            var result = JsonSerializer.Deserialize<dvec4>(json, JsonContext.Default.dvec4);

            LogTest(result == input);
        }

        public static void DQuat_Roundtrip()
        {
            // This quaternion is not unit length, so the check also requires the converter to
            // store the components exactly as given and never normalize them.
            var input = new dquat(1.1, 2.2, 3.3, 4.4);

            var json = JsonSerializer.Serialize(input, JsonContext.Default.dquat);
            var result = JsonSerializer.Deserialize<dquat>(json, JsonContext.Default.dquat);

            // An exact comparison means the converter must write and read the components in the
            // same order, or the check fails.
            LogTest(result == input);
        }

        /// <summary>
        /// Helper for serialization of polymorphic types: We serialize the object and compare the result structurally against our known, ready-to-use json representation.
        /// We should not compare it against a string because the json may be written in a slightly different style.
        /// Futhermore any diffs will be reported in typical json form instead of C# object-hell.
        /// </summary>
        private static void PolymorphicData_Serialize<T>((T, string) input, [CallerMemberName] string testName = nameof(PolymorphicData_Serialize))
        {
            // The contract comes from the static type T, for example CameraData, not from the
            // runtime type. Only the base contract writes the "$type" discriminator that the
            // expected strings contain. T must be registered in JsonContext, or GetTypeInfo yields
            // null and the serializer throws.
            var jsonObj = JsonSerializer.Serialize(input.Item1, JsonContext.Default.GetTypeInfo(typeof(T))!);

            // Both sides are parsed, so differences in spacing or number style between the
            // generated and the hand-written text do not count.
            var jsonNode = JsonNode.Parse(jsonObj)!;
            var jsonNodeText = JsonNode.Parse(input.Item2)!;

            var success = JsonNode.DeepEquals(jsonNode, jsonNodeText);

            // On failure, the actual and expected JSON are printed on separate indented lines.
            // testName defaults through CallerMemberName to the calling method's name, so inside
            // the lambdas the log shows names such as CameraData_Roundtrip.
            LogTest(success, success ? null : "\r\n    " + jsonObj + "\r\n    " + input.Item2, testName);
        }

        /// <summary>
        /// Helper for roundtrip-deserialization of polymorphic types: We deserialize the json first and then serialize it.
        /// We compare the result structurally against our known, ready-to-use json representation. We should not compare it against a string
        /// because the json may be written in a slightly different style.
        /// Furthermore since passing the intermediate string representation is quite explicit we can report any diffs in typcial json form instead of C# object-hell.
        /// </summary>
        private static void PolymorphicData_Deserialize<T>((T, string) input, [CallerMemberName] string testName = nameof(PolymorphicData_Deserialize))
        {
            // Deserializing through the base contract makes the serializer read "$type" and pick
            // the derived class. The expected strings put the discriminator first, as
            // System.Text.Json by default expects metadata properties first when reading.
            var instance = JsonSerializer.Deserialize(input.Item2, JsonContext.Default.GetTypeInfo(typeof(T))!);
            // Re-serializing with the same base contract brings back "$type", so a correct read
            // reproduces the input tree.
            var intermediateString = JsonSerializer.Serialize(instance, JsonContext.Default.GetTypeInfo(typeof(T))!);
            var jsonNode = JsonNode.Parse(intermediateString)!;
            var jsonNodeText = JsonNode.Parse(input.Item2)!;

            var success = JsonNode.DeepEquals(jsonNode, jsonNodeText);

            // The intermediate string is what gets logged, so a failure shows readable JSON
            // instead of an object dump.
            LogTest(success, success ? null : "\r\n    " + intermediateString + "\r\n    " + input.Item2, testName);
        }

        /// <summary>
        /// Each pair holds a camera object and the exact JSON it must produce. Enums are written as
        /// numbers: Horizontal becomes 0 and Vertical becomes 1. A double such as 45.0 is written
        /// as 45, which is why the strings drop the trailing zero.
        /// </summary>
        private static IEnumerable<(CameraData, string)> CameraTestData()
        {
            yield return (new PerspectiveCameraData()
            {
                Position = new(1, 2, 3),
                Orientation = new(0.1, 0.2, 0.3, 0.4),
                FovAngle = 45.0,
                FovOrientation = PerspectiveCameraData.FieldOfViewOrientation.Horizontal,
                AspectRatio = 1.5,
                IsTwoPointPerspective = false
            },
            @"{""$type"":""PerspectiveCamera"",""FovAngle"":45,""FovOrientation"":0,""AspectRatio"":1.5,""IsTwoPointPerspective"":false,""Position"":[1,2,3],""Orientation"":[0.1,0.2,0.3,0.4]}");

            // Mirrors the first case with negative values, the other enum value and a true flag,
            // so every camera field takes two distinct values.
            yield return (new PerspectiveCameraData()
            {
                Position = new(-4, -5, -6),
                Orientation = new(-0.5, -0.6, -0.7, -0.8),
                FovAngle = 42.0,
                FovOrientation = PerspectiveCameraData.FieldOfViewOrientation.Vertical,
                AspectRatio = 1.25,
                IsTwoPointPerspective = true
            },
            @"{""$type"":""PerspectiveCamera"",""FovAngle"":42,""FovOrientation"":1,""AspectRatio"":1.25,""IsTwoPointPerspective"":true,""Position"":[-4,-5,-6],""Orientation"":[-0.5,-0.6,-0.7,-0.8]}");

            // The orthogonal cases have no field-of-view members. Their window is a four-number
            // array, and the discriminator value differs from the perspective camera.
            yield return (new OrthogonalCameraData()
            {
                Position = new(1, 2, 3),
                Orientation = new(0.1, 0.2, 0.3, 0.4),
                OrthoWindow = new(0, 1, 9, 10),
            },
            @"{""$type"":""OrthogonalCamera"",""OrthoWindow"":[0,1,9,10],""Position"":[1,2,3],""Orientation"":[0.1,0.2,0.3,0.4]}");

            yield return (new OrthogonalCameraData()
            {
                Position = new(-4, -5, -6),
                Orientation = new(-0.5, -0.6, -0.7, -0.8),
                OrthoWindow = new(1, 2, 11, 12),
            },
            @"{""$type"":""OrthogonalCamera"",""OrthoWindow"":[1,2,11,12],""Position"":[-4,-5,-6],""Orientation"":[-0.5,-0.6,-0.7,-0.8]}");
        }

        /// <summary>
        /// Sun-position pairs for both derived types. Each pair is serialized through the base
        /// SunPositionData contract, so every expected string carries its "$type".
        /// </summary>
        private static IEnumerable<(SunPositionData, string)> SunPositionTestData()
        {
            yield return (new ExplicitSunPositionData()
            {
                Altitude = 1.1,
                Azimuth = 1.5
            },
            @"{""$type"":""ExplicitSunPosition"",""Altitude"":1.1,""Azimuth"":1.5}");

            yield return (new ExplicitSunPositionData()
            {
                Altitude = 1.2,
                Azimuth = 1.4
            },
            @"{""$type"":""ExplicitSunPosition"",""Altitude"":1.2,""Azimuth"":1.4}");

            // Uses the constructor that takes milliseconds and microseconds: 7 ms and 8 µs give
            // the fractional seconds .007008 in the expected string. The offset is kept as +01:00,
            // not converted to UTC.
            yield return (new PlaceAndTimeSunPositionData()
            {
                Longitude = 10,
                Latitude = 20,
                NorthAngle = 30,
                LocalTime = new DateTimeOffset(2025, 3, 27, 16, 37, 36, 7, 8, TimeSpan.FromHours(1))
            },
            @"{""$type"":""PlaceAndTimeSunPosition"",""Longitude"":10,""Latitude"":20,""NorthAngle"":30,""LocalTime"":""2025-03-27T16:37:36.007008+01:00""}");

            // A year of 1 must be written zero-padded to four digits, and a +02:00 offset must be
            // kept. This covers the smallest year a DateTimeOffset accepts.
            yield return (new PlaceAndTimeSunPositionData()
            {
                Longitude = 23,
                Latitude = 30,
                NorthAngle = 15,
                LocalTime = new DateTimeOffset(1, 2, 3, 4, 5, 6, 7, 8, TimeSpan.FromHours(2))
            },
            @"{""$type"":""PlaceAndTimeSunPosition"",""Longitude"":23,""Latitude"":30,""NorthAngle"":15,""LocalTime"":""0001-02-03T04:05:06.007008+02:00""}");
        }

        /// <summary>
        /// Builds the scene used by the object-first round trip. Values need not match
        /// FullSceneDataJson, because this scene is only compared with its own serializations.
        /// </summary>
        private static SceneData GetTestSceneData()
        {
            var sceneData = new SceneData();

            // Four views exercise a favorite, a view pointing at a sparse preset, an orthogonal
            // camera and a view that references both a visual preset and a light preset.
            sceneData.Views =
            [
                new()
                {
                    // The plus sign in this name is escaped by the serializer's default encoder.
                    // Because the check compares parsed trees, the escaped and literal forms
                    // compare equal.
                    Name = "Evening + Sun (Favorite)",
                    IsFavorite = true,
                    Camera = new PerspectiveCameraData()
                    {
                        FovAngle = 1.21,
                        FovOrientation = PerspectiveCameraData.FieldOfViewOrientation.Vertical,
                        AspectRatio = null,
                        IsTwoPointPerspective = false,
                        Position = new(-3.05, 1.51, 8.99),
                        Orientation = new(-0.04, -0.19, -0.01, 0.97),
                    },
                    SunPosition = new PlaceAndTimeSunPositionData()
                    {
                        Longitude = 0.23,
                        Latitude = 0.91,
                        NorthAngle = 0.0,
                        LocalTime = DateTimeOffset.Parse("2025-11-08T13:30:00+01:00")
                    },
                    VisualSettingsPreset = Guid.Empty,
                    LightPreset = Guid.Empty
                },
                new()
                {
                    Name = "Sun + Skybox",
                    IsFavorite = false,
                    Camera = new PerspectiveCameraData()
                    {
                        FovAngle = 1.21,
                        FovOrientation = PerspectiveCameraData.FieldOfViewOrientation.Vertical,
                        AspectRatio = null,
                        IsTwoPointPerspective = false,
                        Position = new(1.88, 1.53, 4.47),
                        Orientation = new(-0.08, 0.26, 0.02, 0.95),
                    },
                    SunPosition = new PlaceAndTimeSunPositionData()
                    {
                        Longitude = 0.23,
                        Latitude = 0.91,
                        NorthAngle = 0.0,
                        LocalTime = DateTimeOffset.Parse("2025-11-08T13:30:00+01:00")
                    },
                    VisualSettingsPreset = new Guid("0bb660fe-a190-4150-b26b-028589de6b4b"), // "Sun + Skybox"
                    LightPreset = Guid.Empty
                },
                new()
                {
                    Name = "Ortho",
                    IsFavorite = false,
                    Camera = new OrthogonalCameraData()
                    {
                        OrthoWindow = new(-13.57, 13.57, -9.69, 9.69),
                        Position = new(7.84, 7.07, 13.13),
                        Orientation = new(-0.19, 0.27, 0.05, 0.94),
                    },
                    SunPosition = new PlaceAndTimeSunPositionData()
                    {
                        Longitude = 0.23,
                        Latitude = 0.91,
                        NorthAngle = 0.0,
                        LocalTime = DateTimeOffset.Parse("2025-11-08T13:30:00+01:00")
                    },
                    VisualSettingsPreset = Guid.Empty,
                    LightPreset = Guid.Empty
                },
                new()
                {
                    Name = "TwoPoint + Settings",
                    IsFavorite = false,
                    Camera = new PerspectiveCameraData()
                    {
                        FovAngle = 1.21,
                        FovOrientation = PerspectiveCameraData.FieldOfViewOrientation.Vertical,
                        AspectRatio = null,
                        IsTwoPointPerspective = false,
                        Position = new(3.12, 3.3, 14.77),
                        Orientation = new(-0.16, -0.03, -0.01, 0.98),
                    },
                    SunPosition = new PlaceAndTimeSunPositionData()
                    {
                        Longitude = 0.23,
                        Latitude = 0.91,
                        NorthAngle = 0.0,
                        LocalTime = DateTimeOffset.Parse("2025-11-08T13:30:00+01:00")
                    },
                    VisualSettingsPreset = new Guid("3d7429bd-fa35-4954-b1ae-45e03db2f0fd"), // "Visual Settings".
                    LightPreset = new Guid("7e37c50a-ba06-4db8-a2d8-47ecb24d607e"),
                },
            ];

            // Visual Settings.
            sceneData.VisualSettingsPresets = new Dictionary<Guid, SettingsProjection>()
            {
                [new Guid("0bb660fe-a190-4150-b26b-028589de6b4b")] = GetSettingsData(
                    new ProjectionMode { Value = ProjectionModes.PERSPECTIVE },
                    new HorizonSource { Value = "[Skybox]" },
                    new SkyboxFile { Value = @"Data\Textures\Horizons\custom-skybox.jpg" }),
                // This one is built from all settings to ensure we have full coverage.
                [new Guid("3d7429bd-fa35-4954-b1ae-45e03db2f0fd")] = GetSettingsData(GetAllSettings().ToArray())
            };

            // Light presets.
            sceneData.LightPresets = new Dictionary<Guid, LightPresetData>()
            {
                // This is the default preset for Eltador.
                [new Guid("00000000-0000-0000-0000-000000000000")] =
                    new LightPresetData()
                    {
                        Name = "Default Lights",
                        Lights = new()
                        {
                            [1] = new LightPropertiesData { },
                            [2] = new LightPropertiesData
                            {
                                IsVisibleInReflections = true,
                                IsHidden = true,
                                Color = new(1.0f, 1.0f, 1.0f, 1.0f),
                                Radius = 1.1f,
                                Intensity = 10.0f,
                                Width = 1.2f,
                                Length = 1.4f,
                                Angle = 30.0f
                            }
                        }
                    },
                [new Guid("7e37c50a-ba06-4db8-a2d8-47ecb24d607e")] =
                    new LightPresetData()
                    {
                        Name = "Preset 2",
                        Lights = new()
                        {
                            [1] = new LightPropertiesData { },
                            [2] = new LightPropertiesData
                            {
                                IsVisibleInReflections = true,
                                IsHidden = true,
                                Color = new(1.0f, 0.5f, 0.5f, 1.0f),
                                Radius = 0.1f,
                                Intensity = 10.0f,
                                Width = 0.2f,
                                Length = 0.4f,
                                Angle = 45.0f
                            }
                        },
                    },
            };

            sceneData.ActiveLightPreset = Guid.Empty;

            return sceneData;
        }

        private static SettingsProjection GetSettingsData(params ISingleValueObject[] settings)
        {
            // Collects the given settings into a fresh SettingsData, which is then turned into the
            // projection type the presets dictionary stores.
            var result = new SettingsData();
            settings.ForEach(s =>
            {
                // Each setting is stored under its runtime type, so the caller's array needs no
                // type information beyond ISingleValueObject.
                result.Set(s.GetType(), s);
            });
            // The projection, not the raw SettingsData, is what SceneData keeps per preset. It is
            // the form the round trip actually serializes.
            return SettingsProjector.CreateProjection(result, null);
        }

        /// <summary>
        /// Activator.CreateInstance on types obtained from a collection triggers the trimming
        /// warning IL2072. The warning is suppressed here only for this test helper.
        /// </summary>
        [UnconditionalSuppressMessage("AssemblyLoadTrimming", "IL2072",
        Justification = "Test code")]
        private static List<ISingleValueObject> GetAllSettings()
        {
            // Each setting is created with its parameterless constructor, so it carries its
            // default value.
            var result = new List<ISingleValueObject>();

            // The groups are concatenated so the preset covers every current setting; obsolete
            // ones are left out, as loading skips them. Sorting by name keeps the insertion order
            // the same on every run.
            foreach (var type in SettingsGroups.Visual
                                       .Concat(SettingsGroups.General)
                                       .Concat(SettingsGroups.Collaboration)
                                       .Concat(SettingsGroups.Visual_Camera)
                                       .OrderBy(t => t.Name))
            {
                try
                {
                    // The setting type must have a public parameterless constructor and implement
                    // ISingleValueObject. If it does not, the cast or the creation throws, and the
                    // catch below handles it.
                    var setting = (ISingleValueObject)Activator.CreateInstance(type)!;
                    result.Add(setting);
                }
                catch (Exception ex)
                {
                    // A type that fails is logged to standard error and skipped instead of
                    // aborting. The full preset then simply has fewer entries, and the round trip
                    // can still pass.
                    Console.Error.WriteLine($"Error creating instance for type {type}: {ex.Message}");
                }
            }

            // Returns the settings sorted by type name, without the types that failed to
            // instantiate.
            return result;
        }

        /// <summary>
        /// Central reporting for all checks. It never throws, so a failure does not stop the
        /// remaining checks. The name is filled in by CallerMemberName unless the caller passes
        /// one.
        /// </summary>
        private static void LogTest(bool success, object? result = null, [CallerMemberName] string name = "Test")
        {
            // The optional result is appended after "->" only when given. Callers pass null on
            // success so passing lines stay short.
            var resultString = result is not null ? $"-> {result}" : "";
            if (success)
            {
                // Passes go to standard output.
                Console.WriteLine("++++ PASS: " + name + " " + resultString);
            }
            else
            {
                // Failures go to standard error, so a runner can separate them from passes by
                // stream.
                Console.Error.WriteLine("---- FAIL: " + name + " " + resultString);
            }
        }
    }
}
