/*
 * Stand-in for the kernel32.dll call the code makes that Mono does not provide:
 * GetShortPathName (007 ActualizarBD, 021 Ordenes), used to get a path without blanks for
 * mysqldump. Linux has no 8.3 short names, so the short name is the path itself: it is copied
 * into the caller's buffer. Returns the length copied (without the ending zero), or, when the
 * buffer is too small, the size needed (with it), as the Windows call does; 0 for no path.
 * Mono maps it with <dllmap dll="kernel32.dll" target="libkernel32.so"/>.
 */
#include <string.h>

unsigned int GetShortPathName(const char *longPath, char *buffer, unsigned int bufferSize)
{
    size_t l;
    if (longPath == NULL) return 0;
    l = strlen(longPath);
    if (buffer == NULL || bufferSize <= l) return (unsigned int)l + 1;
    memcpy(buffer, longPath, l + 1);
    return (unsigned int)l;
}

unsigned int GetShortPathNameA(const char *longPath, char *buffer, unsigned int bufferSize)
{
    return GetShortPathName(longPath, buffer, bufferSize);
}
