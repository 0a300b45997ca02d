/* STAND-IN for kernel32.dll's Beep, which Mono cannot load outside Windows. EVVOLIN.exe.config
   maps kernel32.dll here (dllmap); EVVOLIN.csproj builds it into libbeep.so beside EVVOLIN.exe.
   It rings the terminal bell and returns true, as Beep does on success. */
#include <stdio.h>

int Beep(int frequency, int duration)
{
    fputc('\a', stderr);
    fflush(stderr);
    return 1;
}
