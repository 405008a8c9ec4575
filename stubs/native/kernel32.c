/*
 * Stand-in for the few functions of the Windows system library kernel32.dll that the suite calls
 * through P/Invoke (ANSI forms; Mono hands strings over as UTF-8):
 *  - GetPrivateProfileString / WritePrivateProfileString: real INI file reading and writing
 *    (MiriLia.IniFile).
 *  - GetFirmwareType / GetFirmwareEnvironmentVariable / SetFirmwareEnvironmentVariable: a stand-in
 *    UEFI firmware (JaltaRen). Its variables are files "<Name>-<vendor guid>" (e.g.
 *    "BootOrder-8be4df61-93ca-11d2-aa0d-00e098032b8c") holding the variable's raw bytes, in the
 *    folder named by the environment variable FIRMWARE_VARS_DIR. Without that setting the machine
 *    reports BIOS firmware and the variable calls fail. The machine's own firmware is never used.
 * Built with gcc into libkernel32.so by stubs/native/native.targets; the calling assembly's
 * .config maps the library name kernel32 onto it with <dllmap>.
 * Errors are handed back as Windows error codes in errno, which Mono's SetLastError reads.
 */
#include <ctype.h>
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))
typedef int BOOL;
typedef unsigned int DWORD;

#define ERROR_INVALID_FUNCTION 1
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_ENVVAR_NOT_FOUND 203

/* ---------- paths ---------- */

/* The path as given; a Windows path (with backslashes) that names no file is mapped the way
 * MONO_IOMAP=all maps managed paths: "\\tmp\x\a.ini" -> "/tmp/x/a.ini". */
static char *map_path(const char *path)
{
	char *p = strdup(path);
	if (!p || !strchr(p, '\\') || access(p, F_OK) == 0) return p;
	for (char *c = p; *c; c++)
		if (*c == '\\') *c = '/';
	size_t skip = 0;
	while (p[skip] == '/' && p[skip + 1] == '/') skip++;
	memmove(p, p + skip, strlen(p + skip) + 1);
	return p;
}

/* Whole file, NUL-terminated; NULL if it can't be read. */
static char *read_file(const char *path)
{
	FILE *f = fopen(path, "rb");
	if (!f) return NULL;
	size_t cap = 4096, n = 0, r;
	char *buf = malloc(cap + 1);
	while (buf && (r = fread(buf + n, 1, cap - n, f)) > 0) {
		n += r;
		if (n == cap) buf = realloc(buf, (cap *= 2) + 1);
	}
	fclose(f);
	if (buf) buf[n] = 0;
	return buf;
}

/* ---------- INI files ---------- */

enum { L_OTHER, L_SECTION, L_KEY };
typedef struct {
	int kind;
	const char *ns, *ne; /* section or key name */
	const char *vs, *ve; /* value */
} line_t;

/* Next line of *pos: [*ls, *le) with its line end. */
static int next_line(const char **pos, const char **ls, const char **le)
{
	if (!**pos) return 0;
	*ls = *pos;
	const char *e = strchr(*pos, '\n');
	*le = *pos = e ? e + 1 : *ls + strlen(*ls);
	return 1;
}

static void trim(const char **s, const char **e)
{
	while (*s < *e && isspace((unsigned char)**s)) (*s)++;
	while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static void classify(const char *s, const char *e, line_t *l)
{
	if (e - s >= 3 && !memcmp(s, "\xEF\xBB\xBF", 3)) s += 3; /* UTF-8 byte order mark */
	trim(&s, &e);
	l->kind = L_OTHER;
	if (s == e || *s == ';') return;
	if (*s == '[') {
		const char *c = memchr(s, ']', e - s);
		l->ns = s + 1;
		l->ne = c ? c : e;
		trim(&l->ns, &l->ne);
		l->kind = L_SECTION;
		return;
	}
	const char *eq = memchr(s, '=', e - s);
	if (!eq) return;
	l->ns = s; l->ne = eq;
	l->vs = eq + 1; l->ve = e;
	trim(&l->ns, &l->ne);
	trim(&l->vs, &l->ve);
	l->kind = L_KEY;
}

static int is_blank(const char *s, const char *e)
{
	trim(&s, &e);
	return s == e;
}

static int name_is(const char *s, const char *e, const char *name)
{
	size_t n = strlen(name);
	return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* A list of NUL-terminated names ending with an extra NUL; cut off as Windows does. */
typedef struct { char *buf; DWORD size, n; int full; } list_t;

static void list_add(list_t *o, const char *s, size_t len)
{
	if (o->full) return;
	if (o->n + len + 2 > o->size) {
		memcpy(o->buf + o->n, s, o->size - 2 - o->n);
		o->buf[o->size - 2] = o->buf[o->size - 1] = 0;
		o->n = o->size - 2;
		o->full = 1;
		return;
	}
	memcpy(o->buf + o->n, s, len);
	o->n += len;
	o->buf[o->n++] = 0;
}

static DWORD copy_value(char *buf, DWORD size, const char *s, size_t len)
{
	if (len >= size) len = size - 1;
	memcpy(buf, s, len);
	buf[len] = 0;
	return (DWORD)len;
}

/* section NULL: the section names; key NULL: the key names of the section; else the key's value
 * or the default. Returns the characters copied, without the final NUL. */
EXPORT DWORD GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *buf, DWORD size, const char *file)
{
	if (!buf || size == 0) return 0;
	char *path = file ? map_path(file) : NULL;
	char *text = path ? read_file(path) : NULL;
	free(path);
	if (!text) errno = ERROR_FILE_NOT_FOUND;

	const char *pos = text ? text : "", *ls, *le;
	line_t l;
	int in_section = 0;
	if (!section || !key) {
		if (size < 2) { buf[0] = 0; free(text); return 0; }
		list_t o = { buf, size, 0, 0 };
		while (next_line(&pos, &ls, &le)) {
			classify(ls, le, &l);
			if (l.kind == L_SECTION) {
				in_section = section && name_is(l.ns, l.ne, section);
				if (!section) list_add(&o, l.ns, l.ne - l.ns);
			} else if (l.kind == L_KEY && in_section) {
				list_add(&o, l.ns, l.ne - l.ns);
			}
		}
		if (!o.full) buf[o.n] = 0;
		free(text);
		return o.n;
	}
	while (next_line(&pos, &ls, &le)) {
		classify(ls, le, &l);
		if (l.kind == L_SECTION) in_section = name_is(l.ns, l.ne, section);
		else if (l.kind == L_KEY && in_section && name_is(l.ns, l.ne, key)) {
			size_t len = l.ve - l.vs;
			if (len >= 2 && (*l.vs == '"' || *l.vs == '\'') && l.ve[-1] == *l.vs) { l.vs++; len -= 2; }
			DWORD n = copy_value(buf, size, l.vs, len);
			free(text);
			return n;
		}
	}
	free(text);
	if (!def) def = "";
	size_t len = strlen(def);
	while (len > 0 && def[len - 1] == ' ') len--;
	return copy_value(buf, size, def, len);
}

/* Sets key=value in the section (creating both as needed); value NULL deletes the key, key NULL
 * deletes the whole section. */
EXPORT BOOL WritePrivateProfileString(const char *section, const char *key, const char *value,
                                      const char *file)
{
	if (!section || !file) {
		errno = ERROR_INVALID_PARAMETER;
		return !section && !key && !value; /* all NULL: a flush, nothing to do */
	}
	char *path = map_path(file);
	char *text = read_file(path);
	if (!text && (!key || !value)) { free(path); return 1; } /* nothing to delete */
	const char *eol = !text || strstr(text, "\r\n") || !strchr(text, '\n') ? "\r\n" : "\n";

	char *out = NULL;
	size_t outlen = 0;
	FILE *m = open_memstream(&out, &outlen);
	const char *pos = text ? text : "", *ls, *le, *blank = NULL;
	line_t l;
	int in_section = 0, done = 0, section_seen = 0;
	while (next_line(&pos, &ls, &le)) {
		classify(ls, le, &l);
		if (l.kind == L_SECTION) {
			if (in_section && key && value && !done) { /* key not found: add it at the section's end */
				fprintf(m, "%s=%s%s", key, value, eol);
				done = 1;
			}
			if (blank) { fwrite(blank, 1, ls - blank, m); blank = NULL; }
			in_section = name_is(l.ns, l.ne, section);
			section_seen |= in_section;
		}
		if (in_section && !key) continue; /* deleting the section */
		if (in_section && is_blank(ls, le)) {
			if (!blank) blank = ls; /* hold back blank lines so a new key goes before them */
			continue;
		}
		if (blank) { fwrite(blank, 1, ls - blank, m); blank = NULL; }
		if (in_section && l.kind == L_KEY && !done && name_is(l.ns, l.ne, key)) {
			done = 1;
			if (value) fprintf(m, "%s=%s%s", key, value, eol);
			continue;
		}
		fwrite(ls, 1, le - ls, m);
	}
	if (key && value && !done) {
		fflush(m);
		if (outlen && out[outlen - 1] != '\n') fputs(eol, m);
		if (!section_seen) fprintf(m, "[%s]%s", section, eol);
		fprintf(m, "%s=%s%s", key, value, eol);
	}
	if (blank) fwrite(blank, 1, pos - blank, m);
	fclose(m);

	FILE *f = fopen(path, "wb");
	BOOL ok = f && fwrite(out, 1, outlen, f) == outlen;
	if (f && fclose(f)) ok = 0;
	if (!ok) errno = ERROR_FILE_NOT_FOUND;
	free(out);
	free(text);
	free(path);
	return ok;
}

/* ---------- stand-in UEFI firmware ---------- */

#define FIRMWARE_TYPE_BIOS 1
#define FIRMWARE_TYPE_UEFI 2

static const char *vars_dir(void)
{
	const char *d = getenv("FIRMWARE_VARS_DIR");
	struct stat st;
	return d && *d && stat(d, &st) == 0 && S_ISDIR(st.st_mode) ? d : NULL;
}

/* File of the variable name in vendor namespace guid ("{8be4df61-...}", braces optional). */
static int var_path(const char *name, const char *guid, char *out, size_t n)
{
	const char *dir = vars_dir();
	if (!dir) { errno = ERROR_INVALID_FUNCTION; return 0; }
	errno = ERROR_INVALID_PARAMETER;
	if (!name || !*name || strchr(name, '/') || !guid) return 0;
	size_t gl = strlen(guid);
	if (gl == 38 && guid[0] == '{' && guid[37] == '}') { guid++; gl = 36; }
	if (gl != 36) return 0;
	char g[37];
	for (int i = 0; i < 36; i++) {
		int dash = i == 8 || i == 13 || i == 18 || i == 23;
		if (dash ? guid[i] != '-' : !isxdigit((unsigned char)guid[i])) return 0;
		g[i] = tolower((unsigned char)guid[i]);
	}
	g[36] = 0;
	return snprintf(out, n, "%s/%s-%s", dir, name, g) < (int)n;
}

EXPORT BOOL GetFirmwareType(DWORD *type)
{
	if (!type) { errno = ERROR_INVALID_PARAMETER; return 0; }
	*type = vars_dir() ? FIRMWARE_TYPE_UEFI : FIRMWARE_TYPE_BIOS;
	return 1;
}

/* Copies the variable into buf; returns its size, or 0 on failure. */
EXPORT DWORD GetFirmwareEnvironmentVariable(const char *name, const char *guid, void *buf, DWORD size)
{
	char path[4096];
	if (!var_path(name, guid, path, sizeof path)) return 0;
	FILE *f = fopen(path, "rb");
	if (!f) { errno = ERROR_ENVVAR_NOT_FOUND; return 0; }
	struct stat st;
	DWORD n = 0;
	if (fstat(fileno(f), &st) != 0) errno = ERROR_ENVVAR_NOT_FOUND;
	else if ((unsigned long long)st.st_size > size || !buf) errno = ERROR_INSUFFICIENT_BUFFER;
	else n = (DWORD)fread(buf, 1, st.st_size, f);
	fclose(f);
	return n;
}

/* Writes the variable; size 0 deletes it. */
EXPORT BOOL SetFirmwareEnvironmentVariable(const char *name, const char *guid, const void *buf, DWORD size)
{
	char path[4096], tmp[4200];
	if (!var_path(name, guid, path, sizeof path)) return 0;
	if (size == 0) {
		if (unlink(path) == 0) return 1;
		errno = ERROR_ENVVAR_NOT_FOUND;
		return 0;
	}
	if (!buf) { errno = ERROR_INVALID_PARAMETER; return 0; }
	snprintf(tmp, sizeof tmp, "%s.new", path);
	FILE *f = fopen(tmp, "wb");
	BOOL ok = f && fwrite(buf, 1, size, f) == size;
	if (f && fclose(f)) ok = 0;
	if (ok && rename(tmp, path) != 0) ok = 0;
	if (!ok) { unlink(tmp); errno = ERROR_INVALID_FUNCTION; }
	return ok;
}
