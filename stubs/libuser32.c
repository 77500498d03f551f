/*
 * Stand-in for the Windows user32.dll, for running under Mono on Linux: Mono loads this
 * libuser32.so for the program's DllImport("user32.dll").
 *
 * TextView sends EM_SETCHARFORMAT with SendMessage to turn selected text into rich edit links.
 * Here SendMessage does nothing and returns 0, so the links stay plain text.
 *
 * TextView imports it with CharSet.Auto; on Linux Mono looks for "SendMessage" first, then
 * "SendMessageA", so the plain name is enough.
 */
#include <stdint.h>

intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}
