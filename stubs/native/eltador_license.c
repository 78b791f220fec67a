/*
 * Stand-in for the native licence library (Eltador.License.Chaos.Native), which can't be had here.
 * It grants no licence: every engage is refused with NoLicenseAtAll, so no handle is ever handed out;
 * disengaging succeeds and no handle has statistics.
 */
#include <stdint.h>
#include <string.h>

#define NO_LICENSE_AT_ALL (-98)

typedef struct
{
    uint32_t id0;
    uint32_t id1;
} ProductId;

typedef struct
{
    intptr_t handle;
    uint64_t expiration_unix;
    int32_t error_code;
    uint8_t license_type;
    uint8_t product_code[32];
    uint8_t license_server_url[128];
} EngageLicenseResult;

EngageLicenseResult EngageLicense(ProductId product, const void *auth_info, const void *client_info, void (*revoke)(ProductId))
{
    EngageLicenseResult result;
    memset(&result, 0, sizeof result);
    result.error_code = NO_LICENSE_AT_ALL;
    return result;
}

int32_t DisengageLicense(intptr_t handle, const void *client_info)
{
    return 0;
}

int32_t GetStatisticsInfo(intptr_t handle, uint64_t counts[4])
{
    memset(counts, 0, 4 * sizeof counts[0]);
    return -1;
}
