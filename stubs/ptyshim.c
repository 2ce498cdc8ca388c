/* Stands for: the modem-control lines of a real serial port (DTR, RTS, DSR, CTS, CD), and a
   machine whose only serial port is the modem.
   The stand-in modem is a pseudo-terminal; since Linux 5.13 TIOCMGET/TIOCMSET on a pty fail
   with ENOTTY, which Mono's SerialPort.Open() does not accept. Loaded with LD_PRELOAD, this
   makes those calls succeed on a pty and report the lines a connected modem raises.
   A listing of /dev (SerialPort.GetPortNames) leaves out the ttyS, ttyUSB and ttyACM entries
   that are not a pseudo-terminal, so the machine's own ports (ttyS0 is often the console) are
   never probed: the modem is the entry that links to its pseudo-terminal.
   Built by stubs/start.sh: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <dirent.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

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

/* A ttyS/ttyUSB/ttyACM entry of /dev that is not a pseudo-terminal (majors 136-143). */
static int hidden(DIR *dir, const char *name)
{
	struct stat d, dev, st;

	if (strncmp(name, "ttyS", 4) && strncmp(name, "ttyUSB", 6) && strncmp(name, "ttyACM", 6))
		return 0;
	if (fstat(dirfd(dir), &d) || stat("/dev", &dev) || d.st_dev != dev.st_dev || d.st_ino != dev.st_ino)
		return 0;
	return fstatat(dirfd(dir), name, &st, 0) || !S_ISCHR(st.st_mode) ||
	       major(st.st_rdev) < 136 || major(st.st_rdev) > 143;
}

/* Mono lists a folder with readdir_r (Directory.GetFiles) or readdir (its runtime). */
int readdir_r(DIR *dir, struct dirent *entry, struct dirent **result)
{
	static int (*real_readdir_r)(DIR *, struct dirent *, struct dirent **);
	int r;

	if (!real_readdir_r)
		real_readdir_r = (int (*)(DIR *, struct dirent *, struct dirent **))dlsym(RTLD_NEXT, "readdir_r");
	while ((r = real_readdir_r(dir, entry, result)) == 0 && *result && hidden(dir, (*result)->d_name))
		;
	return r;
}

struct dirent *readdir(DIR *dir)
{
	static struct dirent *(*real_readdir)(DIR *);
	struct dirent *entry;

	if (!real_readdir)
		real_readdir = (struct dirent *(*)(DIR *))dlsym(RTLD_NEXT, "readdir");
	while ((entry = real_readdir(dir)) && hidden(dir, entry->d_name))
		;
	return entry;
}
