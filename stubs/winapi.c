/*
 * Stand-in for the Windows API functions the program imports from kernel32.dll and user32.dll.
 * kernel32: GetPrivateProfileString / WritePrivateProfileString do real INI file work
 * ([section] headers, key=value lines, names matched case-insensitively as Windows does).
 * user32: SendMessage / ReleaseCapture do nothing and return 0 (the window manager is the host).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
	char *end;
	while (isspace((unsigned char)*s)) s++;
	end = s + strlen(s);
	while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
	return s;
}

/* Reads the whole file into memory; NULL when it cannot be opened. */
static char *read_all(const char *path)
{
	FILE *f = fopen(path, "rb");
	char *buf;
	long n;
	if (!f) return NULL;
	fseek(f, 0, SEEK_END);
	n = ftell(f);
	fseek(f, 0, SEEK_SET);
	buf = malloc(n + 1);
	n = (long)fread(buf, 1, n, f);
	buf[n] = '\0';
	fclose(f);
	return buf;
}

/* True when the line is the header of the named section. */
static int is_section(char *line, const char *section)
{
	char *t = trim(line), *close;
	if (*t != '[' || !(close = strchr(t, ']'))) return 0;
	*close = '\0';
	return strcasecmp(trim(t + 1), section) == 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *out, int size, const char *path)
{
	char *text = read_all(path), *line, *save = NULL, *eq;
	const char *value = def ? def : "";
	int in_section = 0, n;
	if (text)
	{
		for (line = strtok_r(text, "\r\n", &save); line; line = strtok_r(NULL, "\r\n", &save))
		{
			char *t = trim(line);
			if (*t == '[') { in_section = is_section(t, section); continue; }
			if (!in_section || !(eq = strchr(t, '='))) continue;
			*eq = '\0';
			if (strcasecmp(trim(t), key) == 0) { value = trim(eq + 1); break; }
		}
	}
	n = 0;
	if (size > 0)
	{
		n = (int)strlen(value);
		if (n > size - 1) n = size - 1;
		memcpy(out, value, n);
		out[n] = '\0';
	}
	free(text);
	return n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
	char *text = read_all(path), *line, *save = NULL, *copy;
	FILE *f;
	int in_section = 0, found_section = 0, written = 0;
	f = fopen(path, "wb");
	if (!f) { free(text); return 0; }
	if (text)
	{
		for (line = strtok_r(text, "\r\n", &save); line; line = strtok_r(NULL, "\r\n", &save))
		{
			copy = strdup(line);
			if (*trim(copy) == '[')
			{
				if (in_section && !written && value) { fprintf(f, "%s=%s\r\n", key, value); written = 1; }
				in_section = is_section(copy, section);
				found_section |= in_section;
			}
			else if (in_section && !written && strchr(copy, '='))
			{
				*strchr(copy, '=') = '\0';
				if (strcasecmp(trim(copy), key) == 0)
				{
					/* A null value deletes the key, as on Windows. */
					if (value) fprintf(f, "%s=%s\r\n", key, value);
					written = 1;
					free(copy);
					continue;
				}
			}
			free(copy);
			fprintf(f, "%s\r\n", line);
		}
	}
	if (!written && value)
	{
		if (!found_section) fprintf(f, "[%s]\r\n", section);
		fprintf(f, "%s=%s\r\n", key, value);
	}
	fclose(f);
	free(text);
	return 1;
}

int SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
	return 0;
}

int ReleaseCapture(void)
{
	return 0;
}
