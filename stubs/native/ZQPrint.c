/* Stand-in for ZQPrint.dll, the till (receipt) printer driver the cashier program uses for every
 * port whose name does not start with "LPT" (e.g. "USB001", "COM1"): receipts and the cash-drawer
 * kick (ESC p ...) are sent with SendData(port, data, length).
 * There is no printer here: SendData appends the bytes to the spool file <port>.prn in the
 * directory $ZQPRINT_SPOOL, else spool/ under the current directory, and answers the number of
 * bytes written (0 when the file cannot be written). The port counts are fixed small numbers. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

int GetCOMMax(void) { return 2; }

int GetLPTMax(void) { return 1; }

int GetUSBPort(void) { return 1; }

int SendData(const char *port, const char *data, int length)
{
    char path[4096];
    const char *dir = getenv("ZQPRINT_SPOOL");
    FILE *f;
    size_t n;
    if (!port || !data || length <= 0) return 0;
    if (!dir || !*dir) dir = "spool";
    mkdir(dir, 0777);
    snprintf(path, sizeof path, "%s/%s.prn", dir, port);
    f = fopen(path, "ab");
    if (!f) return 0;
    /* The text comes marshalled as a C string, so it ends at its first zero byte (the drawer
     * kick ESC p 0 ... arrives as ESC p); length is the caller's byte count of the whole text. */
    n = strlen(data);
    if ((size_t)length < n) n = (size_t)length;
    n = fwrite(data, 1, n, f);
    fclose(f);
    return (int)n;
}
