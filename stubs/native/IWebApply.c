/* Stand-in for IWebApply.dll, the medical-insurance client library the WN tasks and the cashier
 * program call: WebApply, WebApply2 and EWebApply send a transaction (InstCode, TransCode, Data1)
 * and return the reply. The reply is built from the input:
 *   {"infcode":0,"InstCode":"..","TransCode":"..",["CardStr" or "CardType":"..",]"output":Data1}
 * (Data1 as it is when it is a JSON object or array, else as a string), or
 *   {"infcode":-1,"err_msg":"机构编号为空"} when InstCode is empty, or
 *   {"infcode":-1,"err_msg":"参数未以零结尾"} when a WebApply or EWebApply argument has no
 *   terminating zero within its array.
 * Like the real library it reads each argument as a zero-terminated string.
 * The returned pointer is this library's buffer, valid until the next call. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

static char *reply;
static size_t used, size;

/* WebApply and EWebApply get byte arrays; on 64-bit Mono (and the CLR) the array's length is the
 * 8 bytes just before its first element. The string is read up to its zero, but only within the
 * array: with no zero there the length is NOZERO. */
#define NOZERO ((size_t)-1)
static size_t arrstr(const char *p)
{
    if (!p) return 0;
    size_t n = (size_t)*((const uint64_t *)p - 1), l = strnlen(p, n);
    return l == n ? NOZERO : l;
}

static void put(const char *s, size_t n)
{
    if (used + n + 1 > size) {
        size = (used + n + 1) * 2;
        reply = realloc(reply, size);
    }
    memcpy(reply + used, s, n);
    used += n;
    reply[used] = 0;
}

static void text(const char *s)
{
    put(s, strlen(s));
}

/* A JSON string of n bytes of s. */
static void quoted(const char *s, size_t n)
{
    text("\"");
    for (size_t i = 0; i < n; i++) {
        unsigned char c = (unsigned char)s[i];
        if (c == '"' || c == '\\') {
            put("\\", 1);
            put(s + i, 1);
        } else if (c < 0x20) {
            put(" ", 1);
        } else {
            put(s + i, 1);
        }
    }
    text("\"");
}

static const char *answer(const char *inst, size_t li, const char *trans, size_t lt,
                          const char *data, size_t ld, const char *cardName, const char *card, size_t lc)
{
    used = 0;
    if (li == NOZERO || lt == NOZERO || ld == NOZERO || lc == NOZERO) {
        text("{\"infcode\":-1,\"err_msg\":\"参数未以零结尾\"}");
        return reply;
    }
    if (li == 0) {
        text("{\"infcode\":-1,\"err_msg\":\"机构编号为空\"}");
        return reply;
    }
    text("{\"infcode\":0,\"InstCode\":");
    quoted(inst, li);
    text(",\"TransCode\":");
    quoted(trans, lt);
    if (card) {
        text(",\"");
        text(cardName);
        text("\":");
        quoted(card, lc);
    }
    text(",\"output\":");
    size_t i = 0;
    while (i < ld && (data[i] == ' ' || data[i] == '\r' || data[i] == '\n' || data[i] == '\t')) i++;
    if (i < ld && (data[i] == '{' || data[i] == '[')) put(data, ld);
    else quoted(data, ld);
    text("}");
    return reply;
}

const char *WebApply(const char *InstCode, const char *TransCode, const char *Data1, const char *Data2)
{
    return answer(InstCode, arrstr(InstCode), TransCode, arrstr(TransCode), Data1, arrstr(Data1), NULL, NULL, 0);
}

/* WebApply2 gets zero-terminated strings (Data2 may be a null pointer). */
const char *WebApply2(const char *InstCode, const char *TransCode, const char *Data1, const char *Data2, const char *CardStr)
{
    return answer(InstCode, InstCode ? strlen(InstCode) : 0, TransCode, TransCode ? strlen(TransCode) : 0,
                  Data1, Data1 ? strlen(Data1) : 0, "CardStr", CardStr, CardStr ? strlen(CardStr) : 0);
}

const char *EWebApply(const char *InstCode, const char *TransCode, const char *Data1, const char *Data2, const char *CardType)
{
    return answer(InstCode, arrstr(InstCode), TransCode, arrstr(TransCode), Data1, arrstr(Data1), "CardType", CardType, arrstr(CardType));
}
