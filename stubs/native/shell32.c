/* Stand-in for shell32.dll (the Windows shell): SHFileOperationW with FO_DELETE and FOF_ALLOWUNDO,
   which moves files and folders to the recycle bin. The recycle bin here is the freedesktop trash,
   $XDG_DATA_HOME/Trash (default ~/.local/share/Trash): each item goes to files/NAME, its original
   path and deletion time to info/NAME.trashinfo, where the VWundo.exe stand-in finds them. */
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define FO_DELETE 3
#define FOF_ALLOWUNDO 0x40

typedef struct {
	void *hwnd;
	unsigned int wFunc;
	const uint16_t *pFrom;
	const uint16_t *pTo;
	unsigned short fFlags;
	int fAnyOperationsAborted;
	void *hNameMappings;
	const uint16_t *lpszProgressTitle;
} SHFILEOPSTRUCTW;

/* one string of the list from UTF-16 to UTF-8; returns the start of the next one (NULL: too long) */
static const uint16_t *to_utf8(const uint16_t *s, char *out, size_t size)
{
	size_t n = 0;
	for (; *s; s++) {
		uint32_t c = *s;
		if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
		if (n + 5 > size)
			return NULL;
		if (c < 0x80) {
			out[n++] = c;
		} else {
			int k = c < 0x800 ? 1 : c < 0x10000 ? 2 : 3;
			out[n++] = (0xFF80 >> k) | (c >> 6 * k);
			while (k--)
				out[n++] = 0x80 | ((c >> 6 * k) & 0x3F);
		}
	}
	out[n] = 0;
	return s + 1;
}

/* creates dir and its missing parents */
static int make_dirs(char *dir)
{
	for (char *p = dir + 1; ; p++) {
		if (*p == '/' || !*p) {
			char c = *p;
			*p = 0;
			int r = mkdir(dir, 0700);
			*p = c;
			if (r != 0 && errno != EEXIST)
				return errno;
			if (!c)
				return 0;
		}
	}
}

/* moves one file or folder to the trash folder dir */
static int trash(const char *dir, const char *path)
{
	char abs[2 * PATH_MAX + 2], cwd[PATH_MAX], name[NAME_MAX + 1], info[PATH_MAX + NAME_MAX + 32], dst[PATH_MAX + NAME_MAX + 32], url[3 * sizeof abs], date[32];
	struct stat st;
	if (path[0] == '/')
		snprintf(abs, sizeof abs, "%s", path);
	else
		snprintf(abs, sizeof abs, "%s/%s", getcwd(cwd, sizeof cwd) ? cwd : ".", path);
	size_t len = strlen(abs);
	while (len > 1 && abs[len - 1] == '/')
		abs[--len] = 0;
	if (lstat(abs, &st) != 0)
		return errno;
	const char *base = strrchr(abs, '/') + 1;

	/* a free name, reserved by creating its .trashinfo */
	int fd = -1;
	for (int i = 1; fd < 0; i++) {
		snprintf(name, sizeof name, i == 1 ? "%s" : "%s.%d", base, i);
		snprintf(info, sizeof info, "%s/info/%s.trashinfo", dir, name);
		snprintf(dst, sizeof dst, "%s/files/%s", dir, name);
		if (lstat(dst, &st) == 0)
			continue;
		fd = open(info, O_WRONLY | O_CREAT | O_EXCL, 0600);
		if (fd < 0 && errno != EEXIST)
			return errno;
	}
	char *u = url;
	for (const unsigned char *p = (const unsigned char *)abs; *p; p++) {
		if ((*p >= 'a' && *p <= 'z') || (*p >= 'A' && *p <= 'Z') || (*p >= '0' && *p <= '9') || strchr("/-_.~", *p))
			*u++ = *p;
		else
			u += sprintf(u, "%%%02X", *p);
	}
	*u = 0;
	time_t now = time(NULL);
	strftime(date, sizeof date, "%Y-%m-%dT%H:%M:%S", localtime(&now));
	dprintf(fd, "[Trash Info]\nPath=%s\nDeletionDate=%s\n", url, date);
	close(fd);
	if (rename(abs, dst) == 0)
		return 0;
	int err = errno;
	unlink(info);
	return err;
}

int SHFileOperationW(SHFILEOPSTRUCTW *op)
{
	char dir[PATH_MAX], sub[PATH_MAX + 8], path[PATH_MAX];
	const char *data = getenv("XDG_DATA_HOME"), *home = getenv("HOME");
	const uint16_t *p = op->pFrom;
	int err = 0;

	op->fAnyOperationsAborted = 0;
	if (op->wFunc != FO_DELETE || !(op->fFlags & FOF_ALLOWUNDO) || !p)
		return EINVAL;
	if (data && *data)
		snprintf(dir, sizeof dir, "%s/Trash", data);
	else
		snprintf(dir, sizeof dir, "%s/.local/share/Trash", home ? home : "");
	for (int i = 0; i < 2; i++) {
		snprintf(sub, sizeof sub, "%s/%s", dir, i ? "info" : "files");
		if ((err = make_dirs(sub)) != 0)
			return err;
	}

	while (*p && !err) {
		if (!(p = to_utf8(p, path, sizeof path)))
			return ENAMETOOLONG;
		if ((err = trash(dir, path)) != 0)
			fprintf(stderr, "SHFileOperationW: %s: %s\n", path, strerror(err));
	}
	return err;
}
