/* Test stand-in helper, not part of the product: preloaded (LD_PRELOAD) under Mono so that
   System.IO.Ports.SerialPort can open a pseudo-terminal. A pty has no modem lines, so
   TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail with ENOTTY; here they succeed on a stored state.
   Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, ...);
	static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
	va_list ap;
	va_start(ap, req);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	int rc = real(fd, req, arg);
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
