/*
 * Stand-in for DranodorCrypt.dll, the maker's native crypt library that LanriRia.DRANODORCrypt
 * calls (cdecl, ANSI strings). Not the maker's algorithm: a plain reversible encryption. Each
 * byte of the text is XORed with a byte of the key (the given one, or a built-in one for the
 * calls without key) plus its position, and written as two hex digits; decrypting reverses it.
 * The calls return the length of the text written to out, 0 when out (maxLen bytes with the
 * closing 0) is too small or the text to decrypt is no such hex text.
 */
#include <string.h>

static const char KEY_DEFAULT[] = "DranodorCrypt";

static unsigned char key_byte(const char *key, size_t i)
{
    return (unsigned char)(key[i % strlen(key)] + i);
}

static const char *key_or_default(const char *key)
{
    return (key == NULL || *key == '\0') ? KEY_DEFAULT : key;
}

static int crypt_text(char *out, int maxLen, const char *in, const char *key)
{
    static const char hex[] = "0123456789ABCDEF";
    size_t n = strlen(in), i;
    if (maxLen < 0 || (size_t)maxLen < 2 * n + 1) return 0;
    for (i = 0; i < n; i++) {
        unsigned char c = (unsigned char)in[i] ^ key_byte(key, i);
        out[2 * i] = hex[c >> 4];
        out[2 * i + 1] = hex[c & 15];
    }
    out[2 * n] = '\0';
    return (int)(2 * n);
}

static int hex_digit(char c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'A' && c <= 'F') return c - 'A' + 10;
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    return -1;
}

static int decrypt_text(char *out, int maxLen, const char *in, const char *key)
{
    size_t n = strlen(in) / 2, i;
    if (strlen(in) % 2 != 0 || maxLen < 0 || (size_t)maxLen < n + 1) return 0;
    for (i = 0; i < n; i++) {
        int hi = hex_digit(in[2 * i]), lo = hex_digit(in[2 * i + 1]);
        unsigned char c;
        if (hi < 0 || lo < 0) return 0;
        c = (unsigned char)(hi * 16 + lo) ^ key_byte(key, i);
        if (c == 0) return 0;
        out[i] = (char)c;
    }
    out[n] = '\0';
    return (int)n;
}

int DranodorCryptTextA(char *oStr, int maxLen, const char *iStr)
{
    return crypt_text(oStr, maxLen, iStr, KEY_DEFAULT);
}

int DranodorCryptText0A(char *oStr, int maxLen, const char *iStr, const char *kStr)
{
    return crypt_text(oStr, maxLen, iStr, key_or_default(kStr));
}

int DranodorDecryptTextA(char *oStr, int maxLen, const char *iStr)
{
    return decrypt_text(oStr, maxLen, iStr, KEY_DEFAULT);
}

int DranodorDecryptText0A(char *oStr, int maxLen, const char *iStr, const char *kStr)
{
    return decrypt_text(oStr, maxLen, iStr, key_or_default(kStr));
}
