/* Stand-in for kernel32.dll's ini functions GetPrivateProfileString and WritePrivateProfileString
   (Util/SettingFile.cs) on Linux: reads and writes the ini file itself. SCFiler2.exe.config maps
   kernel32.dll here; Mono looks up the plain name and then the A-suffixed one, so both are exported.
   Strings come and go as UTF-8 bytes, kept as they are; section and entry names match ignoring case. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Reads the file whose Windows path may join folders with '\\'. Returns NULL when it is missing. */
static char *read_file(const char *name, char **path)
{
	char *c, *text;
	long n;
	FILE *f;
	*path = strdup(name);
	for (c = *path; *c; c++)
		if (*c == '\\')
			*c = '/';
	if (!(f = fopen(*path, "rb")))
		return NULL;
	fseek(f, 0, SEEK_END);
	n = ftell(f);
	rewind(f);
	text = malloc(n + 1);
	text[fread(text, 1, n, f)] = 0;
	fclose(f);
	return text;
}

static int same(const char *s, size_t n, const char *name)
{
	return strlen(name) == n && strncasecmp(s, name, n) == 0;
}

/* Finds the entry in the section. Returns its line and its value [*val, +*vlen) and the line after
   it (*next); NULL when it is missing, with *ins where a new entry of the section goes (NULL when
   the section is missing too). */
static const char *find(const char *text, const char *sec, const char *key,
	const char **val, size_t *vlen, const char **next, const char **ins)
{
	const char *p, *e, *b, *eq;
	int in = 0;
	*ins = NULL;
	for (p = text; *p; p = *next) {
		e = strchr(p, '\n');
		*next = e ? e + 1 : p + strlen(p);
		for (b = p; b < *next && (*b == ' ' || *b == '\t'); b++);
		for (e = *next; e > b && (e[-1] == '\n' || e[-1] == '\r' || e[-1] == ' ' || e[-1] == '\t'); e--);
		if (b == e)
			continue;
		if (*b == '[') {
			for (eq = b + 1; eq < e && *eq != ']'; eq++);
			in = same(b + 1, eq - b - 1, sec);
		} else if (in && (eq = memchr(b, '=', e - b)) != NULL) {
			const char *k = eq;
			while (k > b && (k[-1] == ' ' || k[-1] == '\t')) k--;
			if (same(b, k - b, key)) {
				for (eq++; eq < e && (*eq == ' ' || *eq == '\t'); eq++);
				*val = eq;
				*vlen = e - eq;
				return p;
			}
		}
		if (in)
			*ins = *next;
	}
	return NULL;
}

/* Copies the entry's value, or the default when it is missing, into buf of size bytes: cut to
   fit (at a whole UTF-8 character), NUL-terminated. Returns the bytes copied without the NUL, or
   size - 1 when the value was cut, as Windows does. */
unsigned int GetPrivateProfileString(const char *sec, const char *key, const char *def,
	char *buf, unsigned int size, const char *file)
{
	char *path, *text = read_file(file, &path);
	const char *val = def ? def : "", *next, *ins;
	size_t n = strlen(val), whole;
	if (text)
		find(text, sec, key, &val, &n, &next, &ins);
	whole = n;
	if (n >= size)
		for (n = size ? size - 1 : 0; n > 0 && (val[n] & 0xC0) == 0x80; n--);
	if (size) {
		memcpy(buf, val, n);
		buf[n] = 0;
	}
	free(text);
	free(path);
	return size && n < whole ? size - 1 : n;
}

/* Sets the entry, replacing its line, adding it at the end of its section or adding the section at
   the end of the file (created when missing). A NULL value removes the entry. Returns 0 on failure. */
int WritePrivateProfileString(const char *sec, const char *key, const char *value, const char *file)
{
	char *path, *text = read_file(file, &path);
	const char *val, *next, *ins, *line, *rest;
	size_t vlen;
	FILE *f;
	if (!text)
		text = strdup("");
	line = find(text, sec, key, &val, &vlen, &next, &ins);
	rest = line ? next : ins ? ins : text + strlen(text);
	if (!line)
		line = rest;
	if ((f = fopen(path, "wb")) != NULL) {
		fwrite(text, 1, line - text, f);
		if (line > text && line[-1] != '\n')
			fputs("\n", f);
		if (line == rest && !ins && value)
			fprintf(f, "[%s]\n", sec);
		if (value)
			fprintf(f, "%s=%s\n", key, value);
		fputs(rest, f);
	}
	free(text);
	free(path);
	return f != NULL && fclose(f) == 0;
}

unsigned int GetPrivateProfileStringA(const char *, const char *, const char *, char *, unsigned int,
	const char *) __attribute__((alias("GetPrivateProfileString")));
int WritePrivateProfileStringA(const char *, const char *, const char *, const char *)
	__attribute__((alias("WritePrivateProfileString")));
