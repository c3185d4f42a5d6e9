/*
 * Stand-in for the Windows DLLs the program calls (user32, mpr, shlwapi), which do not exist
 * on Linux. Taltero.FS2012.Common.dll.config maps those calls here (Mono dllmap). Each call
 * answers as Windows does on a desktop machine where no window is redrawn or dragged:
 * user32 calls change nothing, mpr keeps the table of connected drive names of this process.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_ALREADY_ASSIGNED 85
#define ERROR_NOT_CONNECTED 2250
#define MAX_CONNECTIONS 64

/* shlwapi #437: this machine is no Windows server (nor any other Windows edition). */
int IsOS(int os)
{
    (void)os;
    return 0;
}

int ReleaseCapture(void)
{
    return 1;
}

intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}

int SetForegroundWindow(void *hWnd)
{
    return hWnd != NULL;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    (void)nCmdShow;
    return hWnd != NULL;
}

typedef struct
{
    int dwScope, dwType, dwDisplayType, dwUsage;
    const char *lpLocalName, *lpRemoteName, *lpComment, *lpProvider;
} NETRESOURCE;

static char *connections[MAX_CONNECTIONS];

static int find_connection(const char *name)
{
    for (int i = 0; i < MAX_CONNECTIONS; i++)
        if (connections[i] != NULL && strcasecmp(connections[i], name) == 0)
            return i;
    return -1;
}

/* A connection without a local name is not recorded, as it takes no drive name. */
int WNetAddConnection2(NETRESOURCE *resource, const char *password, const char *userName, int flags)
{
    (void)password; (void)userName; (void)flags;
    if (resource->lpLocalName == NULL || resource->lpLocalName[0] == '\0')
        return 0;
    if (find_connection(resource->lpLocalName) >= 0)
        return ERROR_ALREADY_ASSIGNED;
    for (int i = 0; i < MAX_CONNECTIONS; i++)
    {
        if (connections[i] == NULL)
        {
            connections[i] = strdup(resource->lpLocalName);
            return 0;
        }
    }
    return ERROR_NOT_ENOUGH_MEMORY;
}

int WNetCancelConnection2(const char *name, int flags, int force)
{
    (void)flags; (void)force;
    int i = find_connection(name);
    if (i < 0)
        return ERROR_NOT_CONNECTED;
    free(connections[i]);
    connections[i] = NULL;
    return 0;
}
