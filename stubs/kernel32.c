/* Stand-in for Windows' Kernel32.dll: CreateThread on POSIX threads. */
#include <pthread.h>
#include <stdlib.h>

typedef void (*routine)(unsigned *);
struct start { routine fn; unsigned *param; };

static void *run(void *arg)
{
    struct start s = *(struct start *)arg;
    free(arg);
    s.fn(s.param);
    return NULL;
}

unsigned CreateThread(unsigned *attributes, unsigned stackSize, routine fn,
    unsigned *param, unsigned flags, unsigned *threadId)
{
    static unsigned last;
    pthread_t thread;
    struct start *s = malloc(sizeof *s);
    if (!s)
        return 0;
    s->fn = fn;
    s->param = param;
    if (pthread_create(&thread, NULL, run, s)) {
        free(s);
        return 0;
    }
    pthread_detach(thread);
    return *threadId = __sync_add_and_fetch(&last, 1);
}
