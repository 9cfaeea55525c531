/*
 * Stand-in for the Windows path handling that the programs assume (Mono 6 no longer has its own
 * MONO_IOMAP): the code builds its paths with backslashes (Application.StartupPath + "\\Config\\x.xml",
 * "..\\RGI\\LineData.xml"), and GDI+ (libgdiplus) opens picture files itself. Loaded with
 * LD_PRELOAD=.../libiomap.so (run-tests.sh and the README's start commands do this), it turns each
 * backslash of a path into a slash before the C library's file calls see it, so that Mono's file
 * classes and libgdiplus both reach the real folder; a path rooted with a backslash or a drive
 * ("c:\\schedule.xml") starts at the root. Paths without a backslash pass untouched.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <ctype.h>
#include <dirent.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <errno.h>
#include <unistd.h>

static __thread char bufA[4096], bufB[4096];

static const char *ruta(const char *p, char *buf)
{
	if (p == NULL || strchr(p, '\\') == NULL || strlen(p) >= sizeof bufA) return p;
	/* "\\x" is rooted on Windows; Mono, which does not know it, puts the current folder before it. */
	const char *raiz = strstr(p, "/\\");
	if (raiz != NULL) p = raiz + 1;
	/* So is "c:\\x": a drive is the root of this machine's one file system. */
	for (const char *c = strstr(p, ":\\"); c != NULL; c = strstr(c + 1, ":\\"))
		if (c - p >= 1 && isalpha((unsigned char)c[-1]) && (c - p == 1 || c[-2] == '/')) { p = c + 1; break; }
	char *d = buf;
	for (; *p; p++, d++) *d = *p == '\\' ? '/' : *p;
	*d = 0;
	return buf;
}

#define SIG(nombre, tipo, ...) static tipo (*real_##nombre)(__VA_ARGS__); \
	if (!real_##nombre) real_##nombre = dlsym(RTLD_NEXT, #nombre)

#define UNA(tipo, nombre, decl, args) \
	tipo nombre decl { static tipo (*real) (); if (!real) real = (tipo (*)())dlsym(RTLD_NEXT, #nombre); return real args; }

static mode_t modo(int flags, va_list ap)
{
	return (flags & (O_CREAT | O_TMPFILE)) ? va_arg(ap, mode_t) : 0;
}

int open(const char *p, int f, ...) { va_list ap; va_start(ap, f); mode_t m = modo(f, ap); va_end(ap);
	SIG(open, int, const char *, int, ...); return real_open(ruta(p, bufA), f, m); }
int open64(const char *p, int f, ...) { va_list ap; va_start(ap, f); mode_t m = modo(f, ap); va_end(ap);
	SIG(open64, int, const char *, int, ...); return real_open64(ruta(p, bufA), f, m); }
int openat(int d, const char *p, int f, ...) { va_list ap; va_start(ap, f); mode_t m = modo(f, ap); va_end(ap);
	SIG(openat, int, int, const char *, int, ...); return real_openat(d, ruta(p, bufA), f, m); }
int openat64(int d, const char *p, int f, ...) { va_list ap; va_start(ap, f); mode_t m = modo(f, ap); va_end(ap);
	SIG(openat64, int, int, const char *, int, ...); return real_openat64(d, ruta(p, bufA), f, m); }
int __open_2(const char *p, int f) { SIG(__open_2, int, const char *, int); return real___open_2(ruta(p, bufA), f); }
int __open64_2(const char *p, int f) { SIG(__open64_2, int, const char *, int); return real___open64_2(ruta(p, bufA), f); }

UNA(FILE *, fopen, (const char *p, const char *m), (ruta(p, bufA), m))
UNA(FILE *, fopen64, (const char *p, const char *m), (ruta(p, bufA), m))
UNA(FILE *, freopen, (const char *p, const char *m, FILE *s), (ruta(p, bufA), m, s))
UNA(int, stat, (const char *p, struct stat *s), (ruta(p, bufA), s))
UNA(int, lstat, (const char *p, struct stat *s), (ruta(p, bufA), s))
UNA(int, stat64, (const char *p, struct stat64 *s), (ruta(p, bufA), s))
UNA(int, lstat64, (const char *p, struct stat64 *s), (ruta(p, bufA), s))
UNA(int, __xstat, (int v, const char *p, struct stat *s), (v, ruta(p, bufA), s))
UNA(int, __lxstat, (int v, const char *p, struct stat *s), (v, ruta(p, bufA), s))
UNA(int, __xstat64, (int v, const char *p, struct stat64 *s), (v, ruta(p, bufA), s))
UNA(int, __lxstat64, (int v, const char *p, struct stat64 *s), (v, ruta(p, bufA), s))
UNA(int, fstatat, (int d, const char *p, struct stat *s, int f), (d, ruta(p, bufA), s, f))
UNA(int, fstatat64, (int d, const char *p, struct stat64 *s, int f), (d, ruta(p, bufA), s, f))
UNA(int, access, (const char *p, int m), (ruta(p, bufA), m))
UNA(int, faccessat, (int d, const char *p, int m, int f), (d, ruta(p, bufA), m, f))
UNA(int, rmdir, (const char *p), (ruta(p, bufA)))
UNA(int, unlink, (const char *p), (ruta(p, bufA)))
UNA(int, remove, (const char *p), (ruta(p, bufA)))
UNA(int, chdir, (const char *p), (ruta(p, bufA)))
UNA(int, chmod, (const char *p, mode_t m), (ruta(p, bufA), m))
UNA(int, truncate, (const char *p, off_t l), (ruta(p, bufA), l))
UNA(int, utimes, (const char *p, const struct timeval *t), (ruta(p, bufA), t))
UNA(int, utimensat, (int d, const char *p, const struct timespec t[2], int f), (d, ruta(p, bufA), t, f))
UNA(ssize_t, readlink, (const char *p, char *b, size_t n), (ruta(p, bufA), b, n))
UNA(char *, realpath, (const char *p, char *r), (ruta(p, bufA), r))
UNA(DIR *, opendir, (const char *p), (ruta(p, bufA)))
UNA(int, rename, (const char *a, const char *b), (ruta(a, bufA), ruta(b, bufB)))
UNA(int, link, (const char *a, const char *b), (ruta(a, bufA), ruta(b, bufB)))
UNA(int, symlink, (const char *a, const char *b), (ruta(a, bufA), ruta(b, bufB)))

/* Mono creates the missing parents of a folder by its own separators, which a backslash is not:
   a folder whose parents are missing is created with them, as Windows' path would be. */
int mkdir(const char *p, mode_t m)
{
	SIG(mkdir, int, const char *, mode_t);
	const char *r = ruta(p, bufA);
	int n = real_mkdir(r, m);
	if (n == 0 || errno != ENOENT || r == p) return n;
	for (char *c = bufA + 1; *c; c++)
		if (*c == '/') { *c = 0; real_mkdir(bufA, m); *c = '/'; }
	return real_mkdir(bufA, m);
}

/* A program started by its Windows path (Application.StartupPath + "\\SchedulerComs.exe", which Mono
   hands to itself as an argument) would get the folder above as its own: each argument that names an
   existing file through backslashes is passed with slashes. */
int execve(const char *p, char *const argv[], char *const envp[])
{
	SIG(execve, int, const char *, char *const[], char *const[]);
	static char args[8][4096];
	char *nuevos[256];
	int i, k = 0;
	for (i = 0; argv[i] != NULL && i < 255; i++) {
		const char *r = ruta(argv[i], bufA);
		nuevos[i] = argv[i];
		if (r != argv[i] && k < 8 && access(r, F_OK) == 0) nuevos[i] = strcpy(args[k++], r);
	}
	nuevos[i] = NULL;
	return real_execve(ruta(p, bufB), nuevos, envp);
}
