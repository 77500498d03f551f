/*
 * Stand-in for the Windows mpr.dll, for running under Mono on Linux: Mono loads this
 * libmpr.so for the program's DllImport("mpr.dll").
 *
 * It does not reach the network. It only keeps, for this process, the list of remote names
 * "connected" with WNetAddConnection2, removes them with WNetCancelConnection2 and lists them
 * through WNetOpenEnum / WNetEnumResource / WNetCloseEnum, with the Windows return codes.
 */
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define NO_ERROR 0
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_NOT_CONNECTED 2250

#define RESOURCE_CONNECTED 1
#define RESOURCETYPE_DISK 1
#define RESOURCEDISPLAYTYPE_SHARE 3
#define RESOURCEUSAGE_CONNECTABLE 1

/* Same layout as the Windows structure (and the C# NETRESOURCE classes): four ints, then four
 * string pointers, so the compiler gives the 64-bit padding. */
typedef struct
{
    int dwScope;
    int dwType;
    int dwDisplayType;
    int dwUsage;
    char *lpLocalName;
    char *lpRemoteName;
    char *lpComment;
    char *lpProvider;
} NETRESOURCE;

/* A connection made in this process. */
typedef struct connection
{
    char *remoteName;
    struct connection *next;
} connection;

/* An open enumeration: a copy of the remote names taken by WNetOpenEnum. */
typedef struct
{
    char **names;
    unsigned count;
    unsigned next;
} enumeration;

static connection *connections = NULL;

/* Remote names are compared without case, as Windows does for UNC names. Returns the link
 * that points to the matching connection, or the final NULL link when there is none. */
static connection **find_connection(const char *name)
{
    connection **c = &connections;
    while (*c != NULL && strcasecmp((*c)->remoteName, name) != 0)
        c = &(*c)->next;
    return c;
}

/* Password, user and flags are ignored. Connecting again to a name already connected returns
 * NO_ERROR and keeps one entry, as Windows does for the same credentials. */
int WNetAddConnection2(NETRESOURCE *netResource, const char *password, const char *user, int flags)
{
    connection **slot;

    if (netResource == NULL || netResource->lpRemoteName == NULL)
        return ERROR_INVALID_PARAMETER;

    /* When the name is not found, slot is the end of the list, so connections keep their
     * order. */
    slot = find_connection(netResource->lpRemoteName);
    if (*slot == NULL)
    {
        /* The C# marshaller frees its copy of the string after the call, so it is copied. */
        *slot = calloc(1, sizeof(connection));
        (*slot)->remoteName = strdup(netResource->lpRemoteName);
    }
    return NO_ERROR;
}

/* Flags and force are ignored (force arrives as a 4-byte BOOL). */
int WNetCancelConnection2(const char *name, int flags, int force)
{
    connection **c;
    connection *removed;

    if (name == NULL)
        return ERROR_INVALID_PARAMETER;

    c = find_connection(name);
    if (*c == NULL)
        return ERROR_NOT_CONNECTED;

    removed = *c;
    *c = removed->next;
    free(removed->remoteName);
    free(removed);
    return NO_ERROR;
}

/* Only connected resources exist here, so scope, type, usage and netResource are ignored. The
 * enumeration works on a snapshot, so later connections do not change it. */
int WNetOpenEnum(int scope, int type, int usage, void *netResource, void **handle)
{
    enumeration *e;
    connection *c;
    unsigned i = 0;

    if (handle == NULL)
        return ERROR_INVALID_PARAMETER;

    e = calloc(1, sizeof(enumeration));
    for (c = connections; c != NULL; c = c->next)
        e->count++;
    e->names = calloc(e->count + 1, sizeof(char *));
    for (c = connections; c != NULL; c = c->next)
        e->names[i++] = strdup(c->remoteName);

    *handle = e;
    return NO_ERROR;
}

/* Writes as many NETRESOURCE structures as asked for in *count (0xFFFFFFFF: as many as fit)
 * at the start of the buffer, followed by their remote name strings. *count receives the
 * number written. When not even one entry fits, *bufferSize receives the size it needs and
 * ERROR_MORE_DATA is returned. */
int WNetEnumResource(void *handle, unsigned *count, void *buffer, unsigned *bufferSize)
{
    enumeration *e = handle;
    unsigned n = 0;
    size_t needed = 0;
    char *strings;
    unsigned i;

    if (e == NULL || count == NULL || bufferSize == NULL)
        return ERROR_INVALID_PARAMETER;

    if (e->next >= e->count)
    {
        *count = 0;
        return ERROR_NO_MORE_ITEMS;
    }

    while (e->next + n < e->count && n < *count)
    {
        size_t entrySize = sizeof(NETRESOURCE) + strlen(e->names[e->next + n]) + 1;
        if (needed + entrySize > *bufferSize)
            break;
        needed += entrySize;
        n++;
    }

    if (n == 0)
    {
        *bufferSize = sizeof(NETRESOURCE) + strlen(e->names[e->next]) + 1;
        return ERROR_MORE_DATA;
    }

    strings = (char *)buffer + n * sizeof(NETRESOURCE);
    for (i = 0; i < n; i++)
    {
        NETRESOURCE *nr = (NETRESOURCE *)buffer + i;
        const char *name = e->names[e->next + i];

        memset(nr, 0, sizeof(NETRESOURCE));
        nr->dwScope = RESOURCE_CONNECTED;
        nr->dwType = RESOURCETYPE_DISK;
        nr->dwDisplayType = RESOURCEDISPLAYTYPE_SHARE;
        nr->dwUsage = RESOURCEUSAGE_CONNECTABLE;
        strcpy(strings, name);
        nr->lpRemoteName = strings;
        strings += strlen(name) + 1;
    }

    e->next += n;
    *count = n;
    return NO_ERROR;
}

int WNetCloseEnum(void *handle)
{
    enumeration *e = handle;
    unsigned i;

    if (e == NULL)
        return ERROR_INVALID_HANDLE;

    for (i = 0; i < e->count; i++)
        free(e->names[i]);
    free(e->names);
    free(e);
    return NO_ERROR;
}
