/* Stand-in for a serial line's modem signals and framing (a device that a pseudo-terminal lacks).
 * An LD_PRELOAD shim for Mono's SerialPort on a pseudo-terminal: Mono sets DTR on open with
 * TIOCMGET and TIOCMSET, which a pseudo-terminal refuses, and glibc's tcsetattr refuses 7 data
 * bits or parity there once the speed is set. On a pseudo-terminal this answers both ioctls as
 * a line with no modem signals and sets the line to 8 bits without parity, as a pseudo-terminal
 * carries it; every other call is passed on.
 * Build: gcc -shared -fPIC -o stubs/pty_modem.so stubs/pty_modem.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int on_pty(int fd) {
    char *name = ttyname(fd);

    return name != NULL && strncmp(name, "/dev/pts/", 9) == 0;
}

int ioctl(int fd, unsigned long request, ...) {
    static int (*next)(int, unsigned long, void *);
    va_list args;
    void *arg;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if ((request == TIOCMGET || request == TIOCMSET) && on_pty(fd)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    if (next == NULL)
        next = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    return next(fd, request, arg);
}

int tcsetattr(int fd, int actions, const struct termios *termios) {
    static int (*next)(int, int, const struct termios *);
    struct termios line = *termios;

    if (on_pty(fd))
        line.c_cflag = (line.c_cflag & ~(CSIZE | PARENB)) | CS8;
    if (next == NULL)
        next = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    return next(fd, actions, &line);
}
