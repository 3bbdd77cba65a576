/*
 * Stand-in for a serial device: a preload library that lets Mono 6.8's SerialPort open a
 * pseudo-terminal (a socat pty pair). Mono sets the DTR and RTS lines when it opens a port; Linux
 * 5.13 and later refuse those modem-line ioctls on a pty with ENOTTY, which this Mono takes for an
 * error. Here they succeed on a pty, which keeps the lines that were set, as a device would, and
 * reports them back; every other call is passed on.
 * The rig's lines: with PTYSERIAL_LINES=<file> set, each change of DTR or RTS on a pty is appended
 * to that file as "<seconds since the epoch, microseconds> DTR=<0|1> RTS=<0|1>".
 * Build: gcc -shared -fPIC -o ptyserial.so ptyserial.c -ldl    Use: LD_PRELOAD=.../ptyserial.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <time.h>
#include <unistd.h>

static int lines[1024];

static void log_lines(int old, int now)
{
    const char *fn = getenv("PTYSERIAL_LINES");
    if (!fn || !*fn || ((old ^ now) & (TIOCM_DTR | TIOCM_RTS)) == 0)
        return;
    FILE *f = fopen(fn, "a");
    if (!f)
        return;
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    fprintf(f, "%ld.%06ld DTR=%d RTS=%d\n", (long)ts.tv_sec, ts.tv_nsec / 1000,
            (now & TIOCM_DTR) != 0, (now & TIOCM_RTS) != 0);
    fclose(f);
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
    int rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        int *state = fd >= 0 && fd < 1024 ? &lines[fd] : NULL, old = state ? *state : 0;
        if (request == TIOCMGET)
            *(int *)arg = old;
        else if (state)
        {
            int bits = *(int *)arg;
            *state = request == TIOCMSET ? bits : request == TIOCMBIS ? old | bits : old & ~bits;
            log_lines(old, *state);
        }
        return 0;
    }
    return rc;
}

int close(int fd)
{
    static int (*real_close)(int);
    if (!real_close)
        real_close = (int (*)(int))dlsym(RTLD_NEXT, "close");
    if (fd >= 0 && fd < 1024)
        lines[fd] = 0;
    return real_close(fd);
}
