/*
 * Stand-in for the native material converter (libeltador_mat_conv), which can't be had here.
 * It does not convert materials: it checks its input the way the converter's callers expect and
 * answers neutral default parameters, reporting no textures through the callback.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef struct { float red, green, blue, alpha; } Color;

typedef struct
{
    uint8_t doubleSided;
    float opacity;
    Color albedoColor;
    float imageFade;
    Color emissiveColor;
    Color tintColor;
    float roughness;
    float bumpAmount;
    float metallic;
    float specular;
    float refraction;
    int32_t materialType;
    int32_t bumpMapType;
    uint8_t solidGlass;
} MaterialParams;

typedef struct
{
    const char *fileName;
    float matrix[9];
    uint8_t inverted;
    float brightness;
    int32_t type;
} TextureParams;

typedef void (*TextureCallback)(const TextureParams *textureParams, void *userData);

enum { Success = 0, ErrorParams = 1, ErrorParsing = 2, ErrorConverting = 3 };

static void set_defaults(MaterialParams *params)
{
    const Color white = { 1.0f, 1.0f, 1.0f, 1.0f };
    const Color black = { 0.0f, 0.0f, 0.0f, 1.0f };
    memset(params, 0, sizeof(*params));
    params->opacity = 1.0f;
    params->albedoColor = white;
    params->emissiveColor = black;
    params->tintColor = white;
    params->roughness = 0.5f;
    params->specular = 0.5f;
    params->refraction = 1.5f;
}

int ProcessVrmatString(const char *content, int length, MaterialParams *params, TextureCallback callback, void *userData)
{
    (void)callback;
    (void)userData;
    /* The length is the byte count of the UTF-8 content. */
    if (content == NULL || params == NULL || length <= 0 || (size_t)length != strlen(content))
        return ErrorParams;
    set_defaults(params);
    return Success;
}

int ProcessVrmatFile(const char *fileName, MaterialParams *params, TextureCallback callback, void *userData)
{
    if (fileName == NULL || params == NULL || fileName[0] == '\0')
        return ErrorParams;
    FILE *file = fopen(fileName, "rb");
    if (file == NULL)
        return ErrorParsing;
    char buffer[4096];
    size_t read = fread(buffer, 1, sizeof(buffer) - 1, file);
    fclose(file);
    if (read == 0)
        return ErrorParsing;
    buffer[read] = '\0';
    return ProcessVrmatString(buffer, (int)strlen(buffer), params, callback, userData);
}
