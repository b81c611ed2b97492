/* Stand-in for the phone's coredll.dll: SendMessage only prints the message it gets. */
#include <stdio.h>

int SendMessage(void *hWnd, unsigned msg, int wParam, int lParam)
{
    printf("SendMessage(%p, %#x, %d, %d)\n", hWnd, msg, wParam, lParam);
    fflush(stdout);
    return 0;
}
