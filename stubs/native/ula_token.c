/*
 * Stand-in for the native sign-in token library (ula-token), which can't be had here.
 * It mints the token the program shows the local sign-in service: a string naming the issuer, the
 * expiry (Unix seconds) and a random part. InitAuth must come first; DestroyAuth ends the session.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef struct
{
    char *token;
    char *error;
} TokenResponse;

static int initialized;

char *InitAuth(void)
{
    initialized = 1;
    return NULL;
}

TokenResponse CreateToken(const char *issuer, uint32_t seconds)
{
    TokenResponse response = { NULL, NULL };
    if (!initialized)
    {
        response.error = strdup("InitAuth was not called");
        return response;
    }
    if (issuer == NULL || issuer[0] == '\0' || seconds == 0)
    {
        response.error = strdup("An issuer and a validity are required");
        return response;
    }

    unsigned char random[16] = { 0 };
    FILE *source = fopen("/dev/urandom", "rb");
    if (source == NULL || fread(random, 1, sizeof random, source) != sizeof random)
    {
        if (source != NULL)
            fclose(source);
        response.error = strdup("No random source");
        return response;
    }
    fclose(source);

    size_t length = strlen(issuer) + 64;
    response.token = malloc(length);
    int written = snprintf(response.token, length, "%s.%lld.", issuer, (long long)time(NULL) + seconds);
    for (size_t i = 0; i < sizeof random; i++)
        written += snprintf(response.token + written, length - written, "%02x", random[i]);
    return response;
}

void FreeString(char *str)
{
    free(str);
}

void DestroyAuth(void)
{
    initialized = 0;
}
