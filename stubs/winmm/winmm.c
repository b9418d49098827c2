/* Stand-in for Windows' winmm.dll: only the mmio* functions that WaveFile
 * (ZaldaNo.Utilities/Sound/WaveFile.cs) imports, walking RIFF chunks
 * of a file with stdio. Mono maps winmm.dll to this library (libwinmm.so). */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define MMIOERR_FILENOTFOUND 257
#define MMIOERR_CANNOTSEEK 263
#define MMIOERR_CHUNKNOTFOUND 265
#define MMIO_FINDCHUNK 0x0010
#define MMIO_FINDRIFF 0x0020
#define MMIO_FINDLIST 0x0040

#pragma pack(push, 2)
typedef struct { uint32_t dwFlags; uint32_t fccIOProc; void *pIOProc; uint32_t wErrorRet; } MMIOINFO_HEAD;
typedef struct { uint32_t ckid; uint32_t cksize; uint32_t fccType; uint32_t dwDataOffset; uint32_t dwFlags; } MMCKINFO;
#pragma pack(pop)

static uint32_t fourcc(const char *s) {
    return (uint32_t)(uint8_t)s[0] | (uint32_t)(uint8_t)s[1] << 8 | (uint32_t)(uint8_t)s[2] << 16 | (uint32_t)(uint8_t)s[3] << 24;
}

/* A UTF-16 name to UTF-8. */
static char *utf8(const uint16_t *w) {
    size_t n = 0;
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1), *p = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = (char)(0xC0 | c >> 6); *p++ = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { *p++ = (char)(0xE0 | c >> 12); *p++ = (char)(0x80 | (c >> 6 & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
        else { *p++ = (char)(0xF0 | c >> 18); *p++ = (char)(0x80 | (c >> 12 & 0x3F)); *p++ = (char)(0x80 | (c >> 6 & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
    }
    *p = 0;
    return s;
}

FILE *mmioOpen(const uint16_t *szFileName, MMIOINFO_HEAD *info, int32_t flags) {
    char *name = utf8(szFileName);
    FILE *f = fopen(name, "rb");
    free(name);
    if (!f && info) info->wErrorRet = MMIOERR_FILENOTFOUND;
    return f;
}

uint32_t mmioClose(FILE *h, int32_t flags) {
    return fclose(h) == 0 ? 0 : 260; /* MMIOERR_CANNOTCLOSE */
}

uint32_t mmioStringToFOURCC(const uint16_t *sz, uint32_t flags) {
    char c[4] = {' ', ' ', ' ', ' '};
    for (int i = 0; i < 4 && sz[i]; i++) c[i] = (char)sz[i];
    return fourcc(c);
}

int32_t mmioSeek(FILE *h, int32_t offset, int32_t origin) {
    if (fseek(h, offset, origin) != 0) return -1;
    return (int32_t)ftell(h);
}

int32_t mmioRead(FILE *h, void *buf, int32_t cch) {
    size_t n = fread(buf, 1, (size_t)cch, h);
    return ferror(h) ? -1 : (int32_t)n;
}

/* Finds, from the current position and inside the parent's data, the chunk that
 * the flags ask for, and leaves the position at its data (after the form type of RIFF/LIST). */
uint32_t mmioDescend(FILE *h, MMCKINFO *ck, const MMCKINFO *parent, int32_t flags) {
    long end = parent ? (long)parent->dwDataOffset + parent->cksize : -1;
    for (;;) {
        long pos = ftell(h);
        uint32_t head[3];
        if (end >= 0 && pos + 8 > end) return MMIOERR_CHUNKNOTFOUND;
        if (fread(head, 4, 2, h) != 2) return MMIOERR_CHUNKNOTFOUND;
        int form = head[0] == fourcc("RIFF") || head[0] == fourcc("LIST");
        head[2] = 0;
        if (form && fread(&head[2], 4, 1, h) != 1) return MMIOERR_CHUNKNOTFOUND;
        int found = (flags & MMIO_FINDRIFF) ? head[0] == fourcc("RIFF") && head[2] == ck->fccType
                  : (flags & MMIO_FINDLIST) ? head[0] == fourcc("LIST") && head[2] == ck->fccType
                  : (flags & MMIO_FINDCHUNK) ? head[0] == ck->ckid
                  : 1;
        if (found) {
            ck->ckid = head[0];
            ck->cksize = head[1];
            ck->fccType = head[2];
            ck->dwDataOffset = (uint32_t)pos + 8;
            ck->dwFlags = 0;
            return 0;
        }
        if (fseek(h, pos + 8 + (long)((head[1] + 1) & ~1u), SEEK_SET) != 0) return MMIOERR_CANNOTSEEK;
    }
}

/* Leaves the chunk: the position goes to its end (padded to an even size). */
uint32_t mmioAscend(FILE *h, MMCKINFO *ck, int32_t flags) {
    return fseek(h, (long)ck->dwDataOffset + (long)((ck->cksize + 1) & ~1u), SEEK_SET) == 0 ? 0 : MMIOERR_CANNOTSEEK;
}
