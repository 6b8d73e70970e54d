/* Stand-in for a real serial port's modem lines, loaded with LD_PRELOAD: Mono's SerialPort.Open sets
 * DTR and RTS with the TIOCMGET and TIOCMSET ioctls, which a pseudo-terminal (the Pro 4 stand-in's
 * port) refuses with ENOTTY. Where, and only where, the kernel says ENOTTY to one of those two
 * requests, this answers success with no lines set. Build: gcc -shared -fPIC -o ptyfix.so ptyfix.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        result = 0;
    }
    return result;
}
