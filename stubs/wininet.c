/* Stand-in for Windows' wininet.dll, built into libwininet.so beside the exe: InternetSetOption
   says on stderr which option it was given and reports success. */
#include <stdio.h>

int InternetSetOption(void *hInternet, int dwOption, void *lpBuffer, int dwBufferLength)
{
    fprintf(stderr, "InternetSetOption %d\n", dwOption);
    return 1;
}
