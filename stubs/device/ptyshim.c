/* Test stand-in helper, not part of the product: preloaded (LD_PRELOAD) under Mono so that
   System.IO.Ports.SerialPort can open a pseudo-terminal.
   - A pty has no modem lines, so TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail with ENOTTY; here
     they succeed on a stored state.
   - A pty ignores parity and character size; glibc's tcsetattr reads the settings back and
     then fails with EINVAL (e.g. "8 even"); on a pty that is reported as success.
   Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int (*real_ioctl)(int, unsigned long, ...);
static int (*real_tcsetattr)(int, int, const struct termios *);
static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

static int no_modem_lines(int fd)
{
	int m;
	return real_ioctl(fd, TIOCMGET, &m) == -1 && errno == ENOTTY;
}

int ioctl(int fd, unsigned long req, ...)
{
	va_list ap;
	va_start(ap, req);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	int rc = real_ioctl(fd, req, arg);
	if (rc != -1 || errno != ENOTTY)
		return rc;
	switch (req) {
	case TIOCMGET: *(int *)arg = lines; return 0;
	case TIOCMSET: lines = *(int *)arg; return 0;
	case TIOCMBIS: lines |= *(int *)arg; return 0;
	case TIOCMBIC: lines &= ~*(int *)arg; return 0;
	}
	errno = ENOTTY;
	return rc;
}

int tcsetattr(int fd, int act, const struct termios *t)
{
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	if (!real_tcsetattr)
		real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
	int rc = real_tcsetattr(fd, act, t);
	if (rc == -1 && errno == EINVAL && no_modem_lines(fd))
		return 0;
	return rc;
}
