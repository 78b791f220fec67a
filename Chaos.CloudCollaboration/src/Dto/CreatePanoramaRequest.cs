/*
 * Same fields and JSON names as PanoramaMetadata, sent to finish an upload.
 */
namespace Chaos.CloudCollaboration.Adapter.Dto;

public class CreatePanoramaRequest : PanoramaMetadata;
