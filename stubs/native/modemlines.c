/* Stand-in for the modem lines of a real serial port, for the serial instrument stand-in on a
 * pseudo-terminal. Loaded with LD_PRELOAD: ioctl goes to the real one, and when that fails with
 * ENOTTY for TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC (a pty has no modem lines; Mono's SerialPort.Open
 * needs them for RtsEnable/DtrEnable) it answers success, TIOCMGET reporting all lines up.
 *
 * It also keeps a closed serial port's descriptor number bound to /dev/null for a while. Mono's
 * SerialPort.Close does not wake a read that is waiting in poll (up to ReadTimeout); if the next
 * opening of a port got the same number, that read would take the new port's data. Now it reads
 * nothing, and the number is let go at a later opening, once no such read can be waiting. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <time.h>
#include <unistd.h>

#define MAX_FD 4096
#define HOLD_SECONDS 30

static char serial[MAX_FD];   /* descriptor opened on /dev/tty* */
static time_t parked[MAX_FD]; /* when a closed serial descriptor was bound to /dev/null */

static int real_close(int fd)
{
    static int (*close_fn)(int);
    if (!close_fn)
        close_fn = (int (*)(int))dlsym(RTLD_NEXT, "close");
    return close_fn(fd);
}

int open(const char *path, int flags, ...)
{
    static int (*real_open)(const char *, int, ...);
    va_list ap;
    va_start(ap, flags);
    mode_t mode = va_arg(ap, mode_t);
    va_end(ap);
    if (!real_open)
        real_open = (int (*)(const char *, int, ...))dlsym(RTLD_NEXT, "open");
    int fd = real_open(path, flags, mode);
    if (fd >= 0 && fd < MAX_FD && strncmp(path, "/dev/tty", 8) == 0) {
        serial[fd] = 1;
        time_t now = time(NULL);
        for (int i = 0; i < MAX_FD; i++)
            if (parked[i] && now - parked[i] > HOLD_SECONDS) {
                parked[i] = 0;
                real_close(i);
            }
    }
    return fd;
}

int close(int fd)
{
    if (fd >= 0 && fd < MAX_FD && serial[fd]) {
        serial[fd] = 0;
        int null = open("/dev/null", O_RDWR);
        if (null >= 0 && dup2(null, fd) == fd) {
            real_close(null);
            parked[fd] = time(NULL);
            return 0;
        }
        if (null >= 0)
            real_close(null);
    }
    return real_close(fd);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        return 0;
    }
    return result;
}
