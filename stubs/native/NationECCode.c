/* Stand-in for NationECCode.dll, the scanner library that reads a national medical-insurance
 * e-voucher (QR code): NationEcTrans(url, request, OutData) writes the voucher query's JSON answer
 * into OutData.
 * "A scanned voucher" is a file: $NATION_EC_FILE, else ecvoucher.json in the current directory,
 * holding that answer, e.g. {"code":0,"data":{"ecToken":"...","idType":"01","userName":"...","idNo":"..."}}.
 * No file answers {"code":-1,"message":"未扫描到电子凭证"}. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Byte arrays come as a pointer to their first element; on 64-bit Mono (and the CLR) the array's
 * length is the 8 bytes just before it. */
static size_t arrlen(const unsigned char *p)
{
    return p ? (size_t)*((const uint64_t *)p - 1) : 0;
}

/* The C# declares a string return, which Mono copies and then frees with free(), so the answer
 * is returned in a malloc'd copy. */
char *NationEcTrans(const unsigned char *strUrl, const unsigned char *InData, unsigned char *OutData)
{
    size_t cap = arrlen(OutData);
    const char *path = getenv("NATION_EC_FILE");
    FILE *f = fopen(path && *path ? path : "ecvoucher.json", "rb");
    if (!f) {
        snprintf((char *)OutData, cap, "%s", "{\"code\":-1,\"message\":\"未扫描到电子凭证\"}");
    } else {
        size_t n = fread(OutData, 1, cap - 1, f);
        OutData[n] = 0;
        fclose(f);
    }
    return strdup((const char *)OutData);
}
