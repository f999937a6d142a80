/*
 * Stand-in for psgetver.dll, which is a Windows DLL and is not here.  Built as
 * libpsgetver.so for Mono, which finds it for [DllImport("psgetver.dll")].
 *
 * GetFileData reads the file named by FileName, finds its version resource
 * (the VS_VERSION_INFO block, whose fixed part starts with 0xFEEF04BD) and
 * writes its file version to FileVer as "major.minor.build.revision".
 * Returns 0 on success; leaves FileVer empty and returns non-zero where the
 * file can't be read or has no version resource.
 */
#include <stdio.h>
#include <stdlib.h>

static unsigned int word32(const unsigned char *p)
{
    return p[0] | (p[1] << 8) | (p[2] << 16) | ((unsigned int)p[3] << 24);
}

int GetFileData(const char *FileName, char *FileVer)
{
    static const char key[] = "VS_VERSION_INFO";
    const size_t keylen = sizeof(key) * 2; /* UTF-16 with its terminating null */
    unsigned char *data;
    long size, i, j;
    size_t k;
    int found = 0;
    FILE *f;

    FileVer[0] = '\0';
    f = fopen(FileName, "rb");
    if (f == NULL)
        return 1;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    data = malloc(size > 0 ? size : 1);
    if (data == NULL || fread(data, 1, size, f) != (size_t)size) {
        free(data);
        fclose(f);
        return 1;
    }
    fclose(f);

    for (i = 0; !found && i + (long)keylen + 4 + 16 <= size; i++) {
        for (k = 0; k < sizeof(key); k++)
            if (data[i + 2 * k] != (unsigned char)key[k] || data[i + 2 * k + 1] != 0)
                break;
        if (k < sizeof(key))
            continue;
        /* the fixed part follows the key, padded to a 32-bit boundary */
        for (j = i + keylen; j <= i + (long)keylen + 3; j++) {
            if (word32(data + j) == 0xFEEF04BD) {
                unsigned int ms = word32(data + j + 8), ls = word32(data + j + 12);
                sprintf(FileVer, "%u.%u.%u.%u", ms >> 16, ms & 0xFFFF, ls >> 16, ls & 0xFFFF);
                found = 1;
                break;
            }
        }
    }
    free(data);
    return found ? 0 : 2;
}
