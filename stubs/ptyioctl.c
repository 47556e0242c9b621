/*
 * Stand-in for a serial adapter's modem lines (LD_PRELOAD): Mono's SerialPort sets DTR/RTS with
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pseudo-terminal refuses. When the real ioctl fails
 * with ENOTTY/EINVAL for one of those four requests, the modem bits are kept per file descriptor
 * in memory and 0 is returned, so a socat pty pair can be opened as a serial port.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_bits[4096];

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	va_start(ap, request);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = dlsym(RTLD_NEXT, "ioctl");
	int res = real_ioctl(fd, request, arg);
	if (res == 0 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= 4096)
		return res;
	int *bits = arg;
	switch (request) {
	case TIOCMGET: *bits = modem_bits[fd]; break;
	case TIOCMSET: modem_bits[fd] = *bits; break;
	case TIOCMBIS: modem_bits[fd] |= *bits; break;
	case TIOCMBIC: modem_bits[fd] &= ~*bits; break;
	default: return res;
	}
	errno = 0;
	return 0;
}

