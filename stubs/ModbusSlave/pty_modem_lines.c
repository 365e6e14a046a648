/* Stand-in for what a serial adapter has and a pseudo-terminal lacks, for the simulated Modbus
 * slave's pty (see modbus_slave.c), preloaded into Mono (LD_PRELOAD, set by env.sh):
 *  - modem-control lines: Mono's SerialPort.Open sets DTR and RTS with TIOCMGET/TIOCMSET, which a
 *    pty refuses (ENOTTY); here they succeed on a pty as on an adapter without lines;
 *  - character format: a pty keeps only 8 data bits without parity, so setting 8E1 fails
 *    (EINVAL, from glibc's check of the settings read back); here a pty takes and reports the
 *    format last set on it, as a UART does.
 * Everything else goes through unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

#define FORMAT (CSIZE | CSTOPB | PARENB | PARODD)

static dev_t pty_of(int fd)
{
    struct stat st;
    if (fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
        return st.st_rdev;
    return 0;
}

static struct { dev_t pty; tcflag_t format; } formats[64];

static tcflag_t *format_of(dev_t pty, int create)
{
    for (int i = 0; i < 64; i++)
        if (formats[i].pty == pty || (create && !formats[i].pty)) {
            formats[i].pty = pty;
            return &formats[i].format;
        }
    return 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && pty_of(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int action, const struct termios *tio)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    dev_t pty = pty_of(fd);
    struct termios line = *tio;
    if (pty)
        line.c_cflag = (line.c_cflag & ~FORMAT) | CS8;
    int result = real_tcsetattr(fd, action, &line);
    tcflag_t *format = pty && result == 0 ? format_of(pty, 1) : 0;
    if (format)
        *format = tio->c_cflag & FORMAT;
    return result;
}

int tcgetattr(int fd, struct termios *tio)
{
    static int (*real_tcgetattr)(int, struct termios *);
    if (!real_tcgetattr)
        real_tcgetattr = (int (*)(int, struct termios *))dlsym(RTLD_NEXT, "tcgetattr");
    int result = real_tcgetattr(fd, tio);
    dev_t pty = pty_of(fd);
    tcflag_t *format = pty && result == 0 ? format_of(pty, 0) : 0;
    if (format)
        tio->c_cflag = (tio->c_cflag & ~FORMAT) | *format;
    return result;
}
