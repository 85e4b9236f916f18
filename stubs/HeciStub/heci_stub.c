/*
 * Stand-in for the management-engine driver library (HeciWrapper32.dll / HeciWrapper64.dll).
 * No engine is here: this library answers the requests of ManageabilityStack.HeciWrapper
 * (see HeciWrapper.cs for the message layout) from the fixed device state below.
 * Build: see build.sh. Mono finds it as libHeciWrapper64.so, the name it probes for HeciWrapper64.dll.
 */
#include <stdint.h>
#include <string.h>

static const unsigned char client_guid[16] = { 17, 74, 167, 50, 155, 145, 223, 66, 130, 35, 0, 143, 239, 45, 107, 59 };

/* Fixed device state */
static const char *versions[][2] = { { "AMT", "9.5.10" }, { "Flash", "9.5.10" }, { "Netstack", "9.5.10" }, { "AMTApps", "9.5.10" }, { "Build Number", "1234" }, { "Sku", "16392" } };
static uint32_t prov_state = 2, prov_mode = 1, control_mode = 1;     /* post-provisioning, enterprise, client control */
static const unsigned char mac_host[6] = { 2, 0, 0, 0, 0, 1 }, mac_dedicated[6] = { 2, 0, 0, 0, 0, 2 };
static const char *hash_names[] = { "Stand-in Root A", "Stand-in Root B", "Stand-in Root C" };

#define RESPONSE_FLAG 0x800000
#define NOT_PERMITTED 0x10
#define INVALID_HANDLE 0x803

static int opened = 0;
static unsigned char response[4096];
static int response_len = 0, ptr = 0;

static void put(const void *data, int len) { memcpy(response + ptr, data, len); ptr += len; }
static void put8(uint8_t v) { put(&v, 1); }
static void put16(uint16_t v) { put8(v & 0xFF); put8(v >> 8); }
static void put32(uint32_t v) { put16(v & 0xFFFF); put16(v >> 16); }
static void putstr(const char *s) { put16((uint16_t)strlen(s)); put(s, (int)strlen(s)); }
static uint32_t get32(const unsigned char *p) { return p[0] | (p[1] << 8) | (p[2] << 16) | ((uint32_t)p[3] << 24); }

int HECI_Init(unsigned char *guid) { opened = (memcmp(guid, client_guid, 16) == 0); response_len = 0; return opened; }
void HECI_Deinit(void) { opened = 0; response_len = 0; }
uint64_t HECI_GetBufferSize(void) { return sizeof(response); }
void *HECI_GetHandle(void) { return opened ? (void *)&opened : NULL; }

/* Only the driver version request (code 1): major, minor, hotfix, build */
int HECI_doIoctl(int code, void *inbuf, int inlen, void *outbuf, int outlen)
{
    static const unsigned char version[5] = { 9, 5, 2, 0xE8, 0x03 };
    if (!opened || code != 1 || outlen < 5) return -1;
    memcpy(outbuf, version, 5);
    return 5;
}

int HECI_SendMessage(void *buffer, int len, int timeout)
{
    const unsigned char *req = buffer;
    uint32_t command, status = 0, i;
    if (!opened || len < 12 || req[0] != 1 || 12 + get32(req + 8) != (uint32_t)len) return -1;
    command = get32(req + 4);
    ptr = 16;
    switch (command) {
    case 1: /* code versions */
        putstr("STANDIN.86B.0042.2010");
        put32(sizeof(versions) / sizeof(versions[0]));
        for (i = 0; i < sizeof(versions) / sizeof(versions[0]); i++) { putstr(versions[i][0]); putstr(versions[i][1]); }
        break;
    case 2: /* provisioning state, mode, random generator status, remote configuration enabled */
        put32(prov_state); put32(prov_mode); put32(0); put8(1);
        break;
    case 3: put(mac_host, 6); put(mac_dedicated, 6); break;
    case 4: putstr("example.com"); break;
    case 5: putstr("setup.example.com"); break;
    case 6: /* audit record: PKI, 2010-01-01, 127.0.0.1, secure DNS, not OEM default, host initiated */
        put8(2); put32(1262304000); put8(127); put8(0); put8(0); put8(1); put8(1); put8(0); put8(1); putstr("setup.example.com");
        break;
    case 7: put32(3); put32(1); put32(2); put32(3); break;
    case 8: /* one hash entry: default, active, SHA256, name, hash */
        i = (len >= 16) ? get32(req + 12) : 0;
        if (i < 1 || i > 3) { status = INVALID_HANDLE; break; }
        put8(1); put8(i != 3); put8(1); putstr(hash_names[i - 1]);
        put16(32); for (int b = 0; b < 32; b++) put8((uint8_t)(i * 16 + b));
        break;
    case 9: putstr("$$OsAdmin"); putstr("Stand-in-P4ss"); break;
    case 10: put8((uint8_t)control_mode); put8(2); put8(1); put8(2); break;
    case 11: /* unprovision: only from client control mode */
        if (control_mode != 1) { status = NOT_PERMITTED; break; }
        prov_state = 0; prov_mode = 0; control_mode = 0;
        break;
    default: status = NOT_PERMITTED;
    }
    if (status != 0) ptr = 16;
    response_len = ptr;
    ptr = 0;
    put8(1); put8(1); put16(0); put32(command | RESPONSE_FLAG); put32(response_len - 12); put32(status);
    return len;
}

int HECI_ReceiveMessage(void *buffer, int len, int timeout)
{
    int n = response_len;
    if (!opened || n == 0 || len < n) return -1;
    memcpy(buffer, response, n);
    response_len = 0;
    return n;
}
