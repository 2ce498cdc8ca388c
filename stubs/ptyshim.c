/* Stands for: the modem-control lines of a real serial port (DTR, RTS, DSR, CTS, CD).
   The stand-in modem is a pseudo-terminal; since Linux 5.13 TIOCMGET/TIOCMSET on a pty fail
   with ENOTTY, which Mono's SerialPort.Open() does not accept. Loaded with LD_PRELOAD, this
   makes those calls succeed on a pty and report the lines a connected modem raises.
   Built by stubs/start.sh: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = real_ioctl(fd, req, arg);
	if (r == -1 && (errno == ENOTTY || errno == EINVAL) &&
	    (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
		if (req == TIOCMGET && arg)
			*(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
		errno = 0;
		return 0;
	}
	return r;
}
