/*
 * Part of the serial stand-in, used only for runs and tests against it (LD_PRELOAD=libmodemlines.so).
 * Mono opens a serial port and then sets its DTR/RTS lines with the ioctls TIOCMGET/TIOCMSET, which a
 * pseudo-terminal refuses. This library answers those modem-line ioctls for a terminal that refuses them
 * (lines read as DTR, RTS, CTS and DSR up) and hands every other ioctl to the C library as it is.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, void *) = 0;
    va_list args;
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);
    if (!next) next = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = next(fd, request, argument);
    if (result == -1 && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET) *(int *)argument = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR;
        errno = 0;
        return 0;
    }
    return result;
}
