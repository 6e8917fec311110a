/* Stand-in for GetShortPathName of Windows' kernel32.dll, which CErrLog.PathHelper calls.
 * Mono is pointed at it by the dllmap in CErrLog.dll.config. On Linux a path's short name
 * is the path itself: an existing path is copied into the buffer and its length returned;
 * a missing one returns 0 with errno ENOENT (2, as Windows' ERROR_FILE_NOT_FOUND). */
#include <errno.h>
#include <string.h>
#include <unistd.h>

int GetShortPathName(const char *path, char *shortPath, int shortPathLength)
{
    size_t len;
    if (path == NULL || access(path, F_OK) != 0)
    {
        errno = ENOENT;
        return 0;
    }
    len = strlen(path);
    if (shortPath == NULL || (int)len >= shortPathLength)
        return (int)len + 1;
    memcpy(shortPath, path, len + 1);
    return (int)len;
}
