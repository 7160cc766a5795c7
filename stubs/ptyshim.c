/*
 * Stand-in for a serial port's modem-control lines, for running against stubs/radio.py.
 * Mono's SerialPort sets DTR and RTS with TIOCMGET and TIOCMSET when it opens a port; a pseudo
 * terminal has no such lines and refuses them with ENOTTY. Loaded with LD_PRELOAD, this answers
 * those two calls with success (TIOCMGET as 0) where the real call fails, and passes every other
 * call on unchanged.
 * Build: gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY) {
        if (request == TIOCMGET) {
            *(int *)arg = 0;
            return 0;
        }
        if (request == TIOCMSET)
            return 0;
    }
    return result;
}
