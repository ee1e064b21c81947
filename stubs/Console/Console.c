/* Stand-in for the console and window calls of Windows' user32 and kernel32 that the command-line
   modes make (GetForegroundWindow, GetWindowThreadProcessId, AttachConsole, AllocConsole,
   GetConsoleWindow), which Mono does not have: built on other systems as libConsole.dll.so, beside
   the program, and named for these five in the program's .config (stubs/Console/Console.config).
   A window stands for the process that owns it: the window in front is the one of the shell the
   program was started from (its parent process). A process here already writes to the terminal or
   pipe it was given by its parent: that is its console. */
#include <stdint.h>
#include <fcntl.h>
#include <unistd.h>

intptr_t GetForegroundWindow(void)
{
    return getppid();
}

/* The owner's process id; the thread id returned is the same (its main thread). */
uint32_t GetWindowThreadProcessId(intptr_t window, int32_t *process_id)
{
    *process_id = (int32_t)window;
    return (uint32_t)window;
}

/* The console is there when standard output is open. */
int AttachConsole(int32_t process_id)
{
    return fcntl(STDOUT_FILENO, F_GETFD) != -1;
}

int AllocConsole(void)
{
    return fcntl(STDOUT_FILENO, F_GETFD) != -1;
}

/* The console's window: the process in front on the terminal standard output goes to; none (0)
   when it goes to a pipe or file. */
intptr_t GetConsoleWindow(void)
{
    pid_t front = isatty(STDOUT_FILENO) ? tcgetpgrp(STDOUT_FILENO) : -1;
    return front > 0 ? front : 0;
}
