/* Stands for: the Windows shell opening a document with the program its type is associated with,
   as Process.Start("x.pdf") does on Windows (the PDF viewer, Acrobat Reader there).
   Mono 6.8's shell-execute runs the file itself: a PDF has no execute permission, so it stops
   with "Access denied" and, as built in Debian, never hands the file to xdg-open. Loaded with
   LD_PRELOAD, this lets a .pdf pass Mono's execute check (access X_OK) and turns its exec into
   "xdg-open file", which opens it in the desktop's PDF viewer.
   Built by stubs/start.sh: gcc -shared -fPIC -o shellopen.so shellopen.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

/* A regular file named *.pdf. */
static int document(const char *path)
{
	struct stat st;
	size_t n = strlen(path);

	return n > 4 && strcasecmp(path + n - 4, ".pdf") == 0 && stat(path, &st) == 0 && S_ISREG(st.st_mode);
}

int access(const char *path, int mode)
{
	static int (*real_access)(const char *, int);

	if (!real_access)
		real_access = (int (*)(const char *, int))dlsym(RTLD_NEXT, "access");
	if (mode == X_OK && document(path))
		return 0;
	return real_access(path, mode);
}

int execve(const char *path, char *const argv[], char *const envp[])
{
	static int (*real_execve)(const char *, char *const[], char *const[]);

	if (!real_execve)
		real_execve = (int (*)(const char *, char *const[], char *const[]))dlsym(RTLD_NEXT, "execve");
	if (document(path)) {
		char *const opener[] = { "xdg-open", (char *)path, NULL };
		return execvpe("xdg-open", opener, envp);
	}
	return real_execve(path, argv, envp);
}
