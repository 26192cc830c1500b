/* Stand-in for the modem lines (RTS, DTR, ...) of a serial port, for trying the serial audio controller on a
   pseudo-terminal pair (socat). Mono's SerialPort.Open always sets RTS through TIOCMGET/TIOCMSET, which a
   pseudo-terminal refuses with ENOTTY. Loaded with LD_PRELOAD, this keeps the lines of such a terminal
   in memory instead; every other ioctl, and these on a real port, go to the C library unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int ret = real(fd, request, arg);
    if (ret == -1 && errno == ENOTTY && fd >= 0 && fd < 1024 && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET) *(int *)arg = lines[fd];
        else lines[fd] = *(int *)arg;
        ret = 0;
    }
    return ret;
}
