/* Stands in for user32.dll's ShowScrollBar, the one Windows call the program makes (Mono has no user32).
   Reports success and changes nothing; the WinForms panels keep their own scroll bars. */
#include <stdint.h>

int ShowScrollBar(intptr_t hwnd, int bar, int show)
{
    return 1;
}
