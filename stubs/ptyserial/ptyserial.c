/* Stand-in for the serial cable: an LD_PRELOAD library that lets Mono's SerialPort open the stand-in
 * printer's pseudo-terminal. A pty rejects the modem-control ioctls (TIOCMGET/TIOCMSET/TIOCMBIS/
 * TIOCMBIC) with ENOTTY; this answers those with success, and TIOCMGET with DTR, RTS, CTS, DSR and CD set.
 * Build: gcc -shared -fPIC -o ptyserial.so ptyserial.c -ldl
 * Use:   LD_PRELOAD=stubs/ptyserial/ptyserial.so mono <program>.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return r;
}
