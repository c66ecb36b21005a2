/*
 * Stand-in for the modem lines a pseudo-terminal does not have. Loaded with LD_PRELOAD, it lets
 * Mono's SerialPort open a pty: TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC, which a pty refuses
 * with ENOTTY, succeed instead, TIOCMGET reporting no lines. Every other ioctl is passed on.
 * Needed only against the controller stand-in's pty, never with a real serial port.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int res;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	res = real_ioctl(fd, request, arg);
	if (res == -1 && errno == ENOTTY &&
	    (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return res;
}
