/* Stand-in for the Windows renderer gdi32.dll, which Mono lacks: the calls that class GDI
   (GlobalObjects.cs) makes for the XOR rubber bands return as if they had drawn, and draw
   nothing. The windows' own painting goes on through System.Drawing. */
#include <stdint.h>

typedef intptr_t HANDLE;
static int rop2 = 13;       /* R2_COPYPEN */
static int32_t bkcolor = 0xFFFFFF;

int Rectangle(HANDLE hdc, int l, int t, int r, int b) { return 1; }
HANDLE MoveToEx(HANDLE hdc, int x, int y, int oldp) { return 0; }
int LineTo(HANDLE hdc, int x, int y) { return 1; }
HANDLE CreatePen(int style, int width, int color) { return 1; }
int DeleteObject(HANDLE obj) { return 1; }
HANDLE SelectObject(HANDLE hdc, HANDLE obj) { return 1; }
HANDLE GetStockObject(int kind) { return 1; }
int SetROP2(HANDLE hdc, int mode) { int old = rop2; rop2 = mode; return old; }
int32_t SetBkColor(HANDLE hdc, int32_t color) { int32_t old = bkcolor; bkcolor = color; return old; }
