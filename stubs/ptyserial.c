/*
 * Stand-in for a serial device: a preload library that lets Mono 6.8's SerialPort open a
 * pseudo-terminal (a socat pty pair). Mono sets the DTR and RTS lines when it opens a port; Linux
 * 5.13 and later refuse those modem-line ioctls on a pty with ENOTTY, which this Mono takes for an
 * error. Here they succeed on a pty and report no lines set; every other call is passed on.
 * Build: gcc -shared -fPIC -o ptyserial.so ptyserial.c -ldl    Use: LD_PRELOAD=.../ptyserial.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}
