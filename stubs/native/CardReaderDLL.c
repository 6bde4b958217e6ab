/* Stand-in for CardReaderDLL.dll, the Zhejiang medical-insurance card reader library:
 *   ZJ_Hmac_SM3          signs a request to the insurance centre (x-ca-signature);
 *   ZJ_ReadCardInfo_NoPin reads the card in the reader.
 * The signature is not SM3: it is a keyed hash the stub insurance centre recomputes
 * (StubServer Server.Sign): 64-bit FNV-1a over secret, 0, key, 0, body, 0, secret, then 75 steps
 * of the LCG h = h * 6364136223846793005 + 1442695040888963407, each writing the base64 character
 * of the top 6 bits of h. The timestamp (always "0" from the caller) is not used. Like the real
 * library it reads key, secret and body as zero-terminated strings; one with no terminating zero
 * within its array leaves outMsg untouched and returns -1.
 * "A card in the reader" is a file: $CARD_READER_FILE, else card.json in the current directory,
 * holding the reader's JSON answer, e.g. {"Success":true,"CardNum":"...","CardIDCode":"...","Name":"..."}.
 * No file answers {"Success":false,"Message":"未检测到卡片"}. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* The C# side passes each string as a byte[]. Mono (and the CLR) hands over a pointer to the
 * array's first element, and on 64-bit the array's length is the 8 bytes just before it. */
static size_t arrlen(const unsigned char *p)
{
    return p ? (size_t)*((const uint64_t *)p - 1) : 0;
}

/* The length of the zero-terminated string in array p, or (size_t)-1 when it has no zero. */
static size_t arrstr(const unsigned char *p)
{
    size_t n = arrlen(p), l = strnlen((const char *)p, n);
    return l == n ? (size_t)-1 : l;
}

static uint64_t fnv(uint64_t h, const unsigned char *p, size_t n)
{
    for (size_t i = 0; i < n; i++) {
        h ^= p[i];
        h *= 1099511628211ULL;
    }
    return h;
}

int ZJ_Hmac_SM3(const unsigned char *key, const unsigned char *secret, const unsigned char *unix_timestamp,
                const unsigned char *request_body, unsigned char *outMsg)
{
    static const char B64[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    static const unsigned char zero = 0;
    uint64_t h = 14695981039346656037ULL;
    size_t ls = arrstr(secret), lk = arrstr(key), lb = arrstr(request_body);
    if (ls == (size_t)-1 || lk == (size_t)-1 || lb == (size_t)-1) return -1;
    h = fnv(h, secret, ls);
    h = fnv(h, &zero, 1);
    h = fnv(h, key, lk);
    h = fnv(h, &zero, 1);
    h = fnv(h, request_body, lb);
    h = fnv(h, &zero, 1);
    h = fnv(h, secret, ls);
    for (int i = 0; i < 75; i++) {
        h = h * 6364136223846793005ULL + 1442695040888963407ULL;
        outMsg[i] = (unsigned char)B64[h >> 58];
    }
    return 0;
}

int ZJ_ReadCardInfo_NoPin(const unsigned char *reader_type, unsigned char *outMsg)
{
    size_t cap = arrlen(outMsg);
    const char *path = getenv("CARD_READER_FILE");
    FILE *f = fopen(path && *path ? path : "card.json", "rb");
    if (!f) {
        snprintf((char *)outMsg, cap, "%s", "{\"Success\":false,\"Message\":\"未检测到卡片\"}");
        return -1;
    }
    size_t n = fread(outMsg, 1, cap - 1, f);
    outMsg[n] = 0;
    fclose(f);
    return 0;
}
