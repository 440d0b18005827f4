/* Stand-in for winmm.dll (the sound device), built as libwinmm.so beside the exe: the waveOut
 * functions that NAudio 1.10.0's WaveOut calls, all answering success and making no sound.
 * Written buffers are held for the time they would take to play. With a callback function
 * (CALLBACK_FUNCTION: WaveOut made on a thread without a SynchronizationContext) each is then handed
 * back with WOM_DONE, so playback goes on. With a callback window (WaveOut made on a WinForms
 * thread, as the 2026 page does) nothing is handed back, since native code can't post to Mono's
 * windows: WaveOut then writes only its first buffers, without an error. */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define WOM_DONE 0x3BD
#define CALLBACK_TYPEMASK 0x70000
#define CALLBACK_FUNCTION 0x30000
#define WHDR_DONE 0x01
#define WHDR_PREPARED 0x02
#define WHDR_INQUEUE 0x10
#define TIME_BYTES 4

typedef struct header { /* WAVEHDR */
    char *data;
    uint32_t length, recorded;
    uintptr_t user;
    uint32_t flags, loops;
    struct header *next;
    uintptr_t reserved;
} header;

typedef void (*callback_fn)(void *wave, uint32_t msg, uintptr_t instance, header *hdr, uintptr_t reserved);

typedef struct wave {
    pthread_mutex_t lock;
    pthread_cond_t wake;
    pthread_t thread;
    callback_fn callback; /* NULL unless CALLBACK_FUNCTION */
    uintptr_t instance;
    uint32_t bytes_per_second, volume, played;
    header *first, *last; /* written, not yet done */
    header *timing;       /* the first one, once its playing time is counted */
    struct timespec due;  /* when it is done */
    int paused, reset, closing;
} wave;

/* Hands back the written buffers in order, each after its playing time (at once after a reset). */
static void *player(void *arg)
{
    wave *w = arg;
    pthread_mutex_lock(&w->lock);
    while (!w->closing) {
        header *h = w->first;
        if (!h || (w->paused && !w->reset)) {
            w->reset = 0;
            w->timing = NULL;
            pthread_cond_wait(&w->wake, &w->lock);
            continue;
        }
        if (!w->reset) {
            struct timespec now;
            clock_gettime(CLOCK_REALTIME, &now);
            if (w->timing != h) {
                uint64_t ns = now.tv_nsec + (uint64_t)h->length * 1000000000u / (w->bytes_per_second ? w->bytes_per_second : 1);
                w->timing = h;
                w->due.tv_sec = now.tv_sec + ns / 1000000000u;
                w->due.tv_nsec = ns % 1000000000u;
            }
            if (now.tv_sec < w->due.tv_sec || (now.tv_sec == w->due.tv_sec && now.tv_nsec < w->due.tv_nsec)) {
                pthread_cond_timedwait(&w->wake, &w->lock, &w->due);
                continue;
            }
        }
        w->first = h->next;
        if (!w->first)
            w->last = NULL;
        w->played += h->length;
        h->flags = (h->flags & ~WHDR_INQUEUE) | WHDR_DONE;
        pthread_mutex_unlock(&w->lock);
        if (w->callback)
            w->callback(w, WOM_DONE, w->instance, h, 0);
        pthread_mutex_lock(&w->lock);
    }
    pthread_mutex_unlock(&w->lock);
    return NULL;
}

uint32_t waveOutGetNumDevs(void) { return 1; }

uint32_t waveOutGetDevCaps(uintptr_t device, void *caps, uint32_t size)
{
    memset(caps, 0, size);
    return 0;
}

uint32_t waveOutOpen(wave **result, uintptr_t device, const void *format, uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    wave *w = calloc(1, sizeof *w);
    pthread_mutex_init(&w->lock, NULL);
    pthread_cond_init(&w->wake, NULL);
    if ((flags & CALLBACK_TYPEMASK) == CALLBACK_FUNCTION)
        w->callback = (callback_fn)callback;
    w->instance = instance;
    memcpy(&w->bytes_per_second, (const char *)format + 8, 4); /* WAVEFORMATEX.nAvgBytesPerSec */
    w->volume = 0xFFFFFFFF;
    pthread_create(&w->thread, NULL, player, w);
    *result = w;
    return 0;
}

uint32_t waveOutPrepareHeader(wave *w, header *h, uint32_t size)
{
    h->flags |= WHDR_PREPARED;
    return 0;
}

uint32_t waveOutUnprepareHeader(wave *w, header *h, uint32_t size)
{
    h->flags &= ~WHDR_PREPARED;
    return 0;
}

uint32_t waveOutWrite(wave *w, header *h, uint32_t size)
{
    pthread_mutex_lock(&w->lock);
    h->flags = (h->flags & ~WHDR_DONE) | WHDR_INQUEUE;
    h->next = NULL;
    if (w->last)
        w->last->next = h;
    else
        w->first = h;
    w->last = h;
    pthread_cond_signal(&w->wake);
    pthread_mutex_unlock(&w->lock);
    return 0;
}

static uint32_t set(wave *w, int *field, int value)
{
    pthread_mutex_lock(&w->lock);
    *field = value;
    pthread_cond_signal(&w->wake);
    pthread_mutex_unlock(&w->lock);
    return 0;
}

uint32_t waveOutPause(wave *w) { return set(w, &w->paused, 1); }
uint32_t waveOutRestart(wave *w) { return set(w, &w->paused, 0); }

/* Like winmm, hands back every written buffer at once and starts over at position 0. */
uint32_t waveOutReset(wave *w)
{
    pthread_mutex_lock(&w->lock);
    w->played = 0;
    w->paused = 0;
    w->reset = 1;
    pthread_cond_signal(&w->wake);
    pthread_mutex_unlock(&w->lock);
    return 0;
}

uint32_t waveOutClose(wave *w)
{
    set(w, &w->closing, 1);
    pthread_join(w->thread, NULL);
    pthread_cond_destroy(&w->wake);
    pthread_mutex_destroy(&w->lock);
    free(w);
    return 0;
}

uint32_t waveOutGetPosition(wave *w, uint32_t *mmtime, uint32_t size)
{
    pthread_mutex_lock(&w->lock);
    mmtime[0] = TIME_BYTES; /* MMTIME.wType, then MMTIME.u.cb */
    mmtime[1] = w->played;
    pthread_mutex_unlock(&w->lock);
    return 0;
}

uint32_t waveOutSetVolume(wave *w, uint32_t volume)
{
    if (w)
        w->volume = volume;
    return 0;
}

uint32_t waveOutGetVolume(wave *w, uint32_t *volume)
{
    *volume = w ? w->volume : 0xFFFFFFFF;
    return 0;
}
