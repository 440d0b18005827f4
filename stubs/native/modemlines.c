/* Stand-in for the modem lines of a real serial port, for the serial instrument stand-in on a
 * pseudo-terminal. Loaded with LD_PRELOAD: ioctl goes to the real one, and when that fails with
 * ENOTTY for TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC (a pty has no modem lines; Mono's SerialPort.Open
 * needs them for RtsEnable/DtrEnable) it answers success, TIOCMGET reporting all lines up. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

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
