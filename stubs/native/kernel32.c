/*
 * Stand-in for KERNEL32.DLL's ini reading (GetPrivateProfileStringA / GetPrivateProfileString),
 * which the key import (OkoshiyasuBase) calls on the other transcription tool's ini file.
 * Reads the file for real: the first [section] of that name (names case-insensitive), "key=value"
 * lines trimmed, ';' comments skipped; a null key lists the section's key names, each ending in
 * '\0', the list ending in a second '\0'. Mapped by the dllmap KERNEL32.DLL -> libkernel32.so.
 */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s))
		s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1]))
		*--e = '\0';
	return s;
}

/* copies src into out (n bytes, always terminated); returns the characters copied */
static unsigned copy(char *out, unsigned n, const char *src)
{
	unsigned len = strlen(src);
	if (n == 0)
		return 0;
	if (len > n - 1)
		len = n - 1;
	memcpy(out, src, len);
	out[len] = '\0';
	return len;
}

unsigned GetPrivateProfileStringA(const char *section, const char *key, const char *def,
				  char *out, unsigned size, const char *file)
{
	char line[4096];
	unsigned used = 0;
	int in = 0, seen = 0;
	FILE *f = fopen(file, "r");

	while (f && fgets(line, sizeof line, f)) {
		char *s = trim(line), *eq;
		if (*s == '[') {
			char *end = strchr(s, ']');
			if (in)
				break;
			if (end) {
				*end = '\0';
				in = seen = strcasecmp(trim(s + 1), section) == 0;
			}
			continue;
		}
		if (!in || *s == ';' || !(eq = strchr(s, '=')))
			continue;
		*eq = '\0';
		s = trim(s);
		if (key == NULL) {
			unsigned len = strlen(s);
			if (size < 2 || used + len + 2 > size) {
				/* too small: as much as fits, still double-terminated */
				if (size >= 2) {
					if (used + 2 < size)
						memcpy(out + used, s, size - 2 - used);
					out[size - 2] = out[size - 1] = '\0';
				}
				fclose(f);
				return size < 2 ? 0 : size - 2;
			}
			memcpy(out + used, s, len + 1);
			used += len + 1;
		} else if (strcasecmp(s, key) == 0) {
			fclose(f);
			return copy(out, size, trim(eq + 1));
		}
	}
	if (f)
		fclose(f);
	if (key == NULL && seen) {
		if (size > 0)
			out[used] = '\0';
		return used;
	}
	return copy(out, size, def ? def : "");
}

unsigned GetPrivateProfileString(const char *section, const char *key, const char *def,
				 char *out, unsigned size, const char *file)
{
	return GetPrivateProfileStringA(section, key, def, out, size, file);
}
