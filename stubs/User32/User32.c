/* Stand-in for the clipboard-viewer chain of Windows' User32.dll, which Mono does not have: built on
   other systems as libUser32.dll.so, the name Mono looks for beside the program for "User32.dll".
   It keeps the chain of viewer windows of this process; it sends no clipboard messages. */
#include <stdint.h>

static intptr_t first_viewer;

/* Puts the window at the head of the chain; returns the window that was there (0: none). */
int SetClipboardViewer(int new_viewer)
{
    intptr_t next = first_viewer;
    first_viewer = new_viewer;
    return (int)next;
}

/* Takes the window out of the chain, handing the head on to the one after it. */
int ChangeClipboardChain(intptr_t removed, intptr_t next)
{
    if (first_viewer != removed)
        return 0;
    first_viewer = next;
    return 1;
}
