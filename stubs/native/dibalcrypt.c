/* Stand-in for the crypt DLL that 020_LicenseChecker P/Invokes (GenerateKeys, Encrypt, Decrypt),
 * which is not to be had. Written from its callers (LicenseValidator, ModuleAccess, Licencia):
 * textbook RSA with small keys (N below 2^31, so that E, N, D and each cipher block fit an int),
 * computed for real. Each block packs two characters (first in the low byte) into one number
 * m < 65536 < N and is written as a little-endian 32-bit c = m^E mod N: 128 characters give the
 * 256 bytes that the callers read, and the registry strings decode in 4-byte groups. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

static uint64_t potencia_mod(uint64_t b, uint64_t e, uint64_t n)
{
    uint64_t r = 1;
    b %= n;
    while (e > 0) {
        if (e & 1) r = (r * b) % n;
        b = (b * b) % n;
        e >>= 1;
    }
    return r;
}

static int es_primo(uint32_t n)
{
    if (n < 2) return 0;
    for (uint32_t d = 2; d * d <= n; d++)
        if (n % d == 0) return 0;
    return 1;
}

/* inverse of e modulo phi (extended Euclid); 0 when there is none */
static int64_t inverso(int64_t e, int64_t phi)
{
    int64_t r0 = phi, r1 = e, t0 = 0, t1 = 1;
    while (r1 != 0) {
        int64_t q = r0 / r1, t = t0 - q * t1, r = r0 - q * r1;
        t0 = t1; t1 = t; r0 = r1; r1 = r;
    }
    if (r0 != 1) return 0;
    return t0 < 0 ? t0 + phi : t0;
}

static uint32_t primo_aleatorio(void)
{
    uint32_t n;
    do n = 1000 + (uint32_t)(rand() % 39000); while (!es_primo(n));
    return n;
}

/* New key pair: public (E, N), private D. N = p*q with 1000 <= p, q < 40000 and N < 10^9, so that
 * D has at most nine digits (the caller writes D's length as one digit before it). */
void GenerateKeys(int *myE, int *myN, int *myD)
{
    static int sembrado = 0;
    if (!sembrado) { srand((unsigned)time(NULL) ^ (unsigned)getpid()); sembrado = 1; }
    uint32_t p, q;
    int64_t phi, e, d;
    do {
        p = primo_aleatorio();
        q = primo_aleatorio();
    } while (p == q || (uint64_t)p * q <= 65536 || (uint64_t)p * q >= 1000000000);
    phi = (int64_t)(p - 1) * (q - 1);
    do {
        e = 3 + rand() % (phi - 3 < 60000 ? phi - 3 : 60000);
        d = inverso(e, phi);
    } while (d == 0);
    *myE = (int)e;
    *myN = (int)((uint64_t)p * q);
    *myD = (int)d;
}

/* Encrypts the zero-terminated text with (destE, destN); *ptrLongOutput = bytes written. */
int Encrypt(const char *sBufferIn, unsigned char *sBufferOut, int *ptrLongOutput, int destE, int destN)
{
    size_t largo = strlen(sBufferIn);
    int escritos = 0;
    if (destN <= 65536 || destE <= 0) { *ptrLongOutput = 0; return 0; }
    for (size_t i = 0; i < largo; i += 2) {
        uint32_t m = (unsigned char)sBufferIn[i];
        if (i + 1 < largo) m |= (uint32_t)(unsigned char)sBufferIn[i + 1] << 8;
        uint32_t c = (uint32_t)potencia_mod(m, (uint64_t)destE, (uint64_t)destN);
        for (int k = 0; k < 4; k++) sBufferOut[escritos++] = (unsigned char)(c >> (8 * k));
    }
    *ptrLongOutput = escritos;
    return escritos;
}

/* Decrypts longInput bytes (4 per block) with (myD, myN); *ptrLongOutput = characters written. */
int Decrypt(const unsigned char *sBufferIn, int longInput, unsigned char *bufferOut, int *ptrLongOutput, int myE, int myD, int myN)
{
    int escritos = 0;
    (void)myE;
    if (myN <= 65536 || myD <= 0) { *ptrLongOutput = 0; return 0; }
    for (int i = 0; i + 4 <= longInput; i += 4) {
        uint32_t c = (uint32_t)sBufferIn[i] | (uint32_t)sBufferIn[i + 1] << 8
                   | (uint32_t)sBufferIn[i + 2] << 16 | (uint32_t)sBufferIn[i + 3] << 24;
        uint32_t m = (uint32_t)potencia_mod(c, (uint64_t)myD, (uint64_t)myN);
        bufferOut[escritos++] = (unsigned char)(m & 0xFF);
        bufferOut[escritos++] = (unsigned char)(m >> 8);
    }
    *ptrLongOutput = escritos;
    return escritos;
}
