/* Stand-in for a serial port's modem lines, loaded with LD_PRELOAD by serial-port. A pseudo-terminal has
   no modem lines and refuses their ioctls with ENOTTY; there they are answered from the folder named by
   SERIAL_LINES, which holds one empty file for each line that is on. DCD and DSR are inputs: a person or
   a test creates or deletes them. DTR and RTS are outputs: this library creates or deletes them as the
   program sets them. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <unistd.h>

static const struct { int bit; const char *name; } lines[] = {
    { TIOCM_CD, "DCD" }, { TIOCM_DSR, "DSR" }, { TIOCM_DTR, "DTR" }, { TIOCM_RTS, "RTS" } };

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    const char *folder = getenv("SERIAL_LINES");
    if (result != -1 || errno != ENOTTY || !folder ||
        (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC))
        return result;

    int *bits = arg;
    if (request == TIOCMGET) *bits = 0;
    for (size_t i = 0; i < sizeof lines / sizeof lines[0]; i++) {
        char path[4096];
        snprintf(path, sizeof path, "%s/%s", folder, lines[i].name);
        if (request == TIOCMGET) {
            if (access(path, F_OK) == 0) *bits |= lines[i].bit;
        } else if ((lines[i].bit & (TIOCM_DTR | TIOCM_RTS)) && (request == TIOCMSET || (*bits & lines[i].bit))) {
            int on = request == TIOCMSET ? (*bits & lines[i].bit) != 0 : request == TIOCMBIS;
            if (on) close(open(path, O_WRONLY | O_CREAT, 0644));
            else unlink(path);
        }
    }
    return 0;
}
