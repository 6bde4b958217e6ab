/* Stand-in for FingerReader.dll, the pharmacists' fingerprint reader library:
 *   FR_Capture reads the finger on the reader into a template (text);
 *   FR_Match   compares two templates and answers a score from 0 to 100.
 * "A finger on the reader" is a file: $FINGER_FILE, else finger.txt in the current directory,
 * holding the finger's template (its first line). No file: FR_Capture answers -1 (no finger).
 * The score is the share of equal characters at equal places, over the longer template. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Writes the template (zero-terminated) into tmpl of size bytes; answers its length, or -1. */
int FR_Capture(char *tmpl, int size)
{
    const char *path = getenv("FINGER_FILE");
    FILE *f = fopen(path && *path ? path : "finger.txt", "rb");
    if (!f || size <= 0) {
        if (f) fclose(f);
        return -1;
    }
    if (!fgets(tmpl, size, f)) tmpl[0] = 0;
    fclose(f);
    tmpl[strcspn(tmpl, "\r\n")] = 0;
    return tmpl[0] ? (int)strlen(tmpl) : -1;
}

int FR_Match(const char *a, const char *b)
{
    size_t la = a ? strlen(a) : 0, lb = b ? strlen(b) : 0;
    size_t n = la > lb ? la : lb, same = 0;
    if (n == 0) return 0;
    for (size_t i = 0; i < la && i < lb; i++) {
        if (a[i] == b[i]) same++;
    }
    return (int)(same * 100 / n);
}
