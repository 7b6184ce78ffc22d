/* Stand-in for the serial cable: an LD_PRELOAD library that lets Mono's SerialPort open the stand-in
 * printer's pseudo-terminal. A pty rejects the modem-control ioctls (TIOCMGET/TIOCMSET/TIOCMBIS/
 * TIOCMBIC) with ENOTTY; this answers those with success, and TIOCMGET with DTR, RTS, CTS, DSR and CD set.
 * A pty also keeps 8 data bits and no parity whatever it is set to, and SerialPort reads the settings
 * back and refuses the change (IOException) when they differ: the data bits and parity last set on a
 * pty are kept here and read back as set, as a serial port does (the bytes pass the pty as they are).
 * Build: gcc -shared -fPIC -o ptyserial.so ptyserial.c -ldl
 * Use:   LD_PRELOAD=stubs/ptyserial/ptyserial.so mono <program>.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

#define LINE (CSIZE | PARENB | PARODD)
static tcflag_t line[1024]; /* per pty fd: the LINE bits last set on it, with CREAD once set */

/* Unix98 pty slaves have the majors 136-143. */
static int pty(int fd)
{
    struct stat st;
    return fd >= 0 && fd < 1024 && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) &&
           major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

static int real_tcgetattr(int fd, struct termios *t)
{
    static int (*real)(int, struct termios *);
    if (!real)
        real = (int (*)(int, struct termios *))dlsym(RTLD_NEXT, "tcgetattr");
    return real(fd, t);
}

int tcsetattr(int fd, int when, const struct termios *t)
{
    static int (*real)(int, int, const struct termios *);
    if (!real)
        real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int r = real(fd, when, t);
    if (pty(fd)) {
        struct termios now;
        /* libc reads the settings back and says EINVAL when the data bits or parity did not take */
        if (r == -1 && errno == EINVAL && real_tcgetattr(fd, &now) == 0 && ((now.c_cflag ^ t->c_cflag) & ~LINE) == 0)
            r = 0;
        if (r == 0)
            line[fd] = (t->c_cflag & LINE) | CREAD;
    }
    return r;
}

int tcgetattr(int fd, struct termios *t)
{
    int r = real_tcgetattr(fd, t);
    if (r == 0 && pty(fd) && line[fd])
        t->c_cflag = (t->c_cflag & ~LINE) | (line[fd] & LINE);
    return r;
}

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
