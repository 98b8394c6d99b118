/* Stand-in for gdi32.dll and coredll.dll under Mono: the GDI calls PSI.cAPI makes, plus GetPixel, on
   memory DCs and bitmaps of 32-bit COLORREF pixels; the brush is always white. */
#include <stdint.h>
#include <stdlib.h>

typedef struct { int w, h; uint32_t *px; } Bitmap;
typedef struct { Bitmap *bmp; } DC;

static Bitmap stock = { 1, 1, (uint32_t[1]){ 0 } }; /* the 1x1 black bitmap of a new DC */

DC *CreateCompatibleDC(DC *hdc) {
    DC *dc = malloc(sizeof *dc);
    dc->bmp = &stock;
    return dc;
}

int DeleteDC(DC *dc) {
    free(dc);
    return dc != NULL;
}

Bitmap *CreateCompatibleBitmap(DC *dc, int w, int h) {
    Bitmap *b = w > 0 && h > 0 ? malloc(sizeof *b) : NULL;
    if (b) *b = (Bitmap){ w, h, calloc((size_t)w * h, 4) };
    return b;
}

Bitmap *SelectObject(DC *dc, Bitmap *b) {
    Bitmap *old = dc && b ? dc->bmp : NULL;
    if (old) dc->bmp = b;
    return old;
}

int DeleteObject(Bitmap *b) {
    if (b && b != &stock) { free(b->px); free(b); }
    return b != NULL;
}

static uint32_t *At(DC *dc, int x, int y) {
    Bitmap *b = dc->bmp;
    return x >= 0 && y >= 0 && x < b->w && y < b->h ? &b->px[y * b->w + x] : NULL;
}

uint32_t GetPixel(DC *dc, int x, int y) {
    uint32_t *p = At(dc, x, y);
    return p ? *p : 0xFFFFFFFF;
}

/* Bits 16-23 of rop are the truth table, indexed by pattern*4 + source*2 + destination. */
int BitBlt(DC *dest, int x, int y, int w, int h, DC *src, int sx, int sy, uint32_t rop) {
    unsigned table = rop >> 16 & 0xFF, p = 0xFFFFFF;
    int usesSource = ((table >> 2 ^ table) & 0x33) != 0;
    if (!dest || (usesSource && !src)) return 0;
    for (int j = 0; j < h; j++)
        for (int i = 0; i < w; i++) {
            uint32_t *d = At(dest, x + i, y + j), *s = usesSource ? At(src, sx + i, sy + j) : d;
            if (!d || !s) continue;
            uint32_t r = 0;
            for (int k = 0; k < 8; k++)
                if (table >> k & 1)
                    r |= (k & 4 ? p : ~p) & (k & 2 ? *s : ~*s) & (k & 1 ? *d : ~*d);
            *d = r & 0xFFFFFF;
        }
    return 1;
}
