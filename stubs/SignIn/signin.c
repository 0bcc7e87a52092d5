/*
 * Stands in for the Windows sign-in that Obrotro.Dmc.Common's NativeMethods calls: LogonUserW of advapi32.dll and
 * CloseHandle of kernel32.dll (mapped to this library for Obrotro.Dmc.Common.dll by the dllmap that
 * build.sh writes). LogonUserW checks the user and password against the directory data file named
 * by the environment variable DIRECTORY_STANDIN_FILE (stubs/Directory.xml): the user is found by
 * sAMAccountName in the named domain (DNS or NetBIOS name), or in any domain by sAMAccountName or
 * userPrincipalName when no domain is given. It fails as Windows does, with the Windows error in errno (which Mono's
 * Marshal.GetLastWin32Error returns for a SetLastError call): 1326 (ERROR_LOGON_FAILURE) for an
 * unknown user or domain or a wrong password, 1909 (ERROR_ACCOUNT_LOCKED_OUT) for an account with
 * a non-zero lockoutTime, 1311 (ERROR_NO_LOGON_SERVERS) when the data file cannot be read. On
 * success the token is the uid of this process: Mono's WindowsIdentity takes a token as a uid
 * (its name comes from the passwd entry) and impersonating it leaves the process as it is.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

#define ERROR_LOGON_FAILURE 1326
#define ERROR_NO_LOGON_SERVERS 1311
#define ERROR_ACCOUNT_LOCKED_OUT 1909
#define VALUE_MAX 512

/* Appends one code point to buf as UTF-8. */
static size_t put_utf8(char *buf, size_t at, uint32_t c)
{
    if (c < 0x80) {
        buf[at++] = (char)c;
    } else if (c < 0x800) {
        buf[at++] = (char)(0xC0 | (c >> 6));
        buf[at++] = (char)(0x80 | (c & 0x3F));
    } else if (c < 0x10000) {
        buf[at++] = (char)(0xE0 | (c >> 12));
        buf[at++] = (char)(0x80 | ((c >> 6) & 0x3F));
        buf[at++] = (char)(0x80 | (c & 0x3F));
    } else {
        buf[at++] = (char)(0xF0 | (c >> 18));
        buf[at++] = (char)(0x80 | ((c >> 12) & 0x3F));
        buf[at++] = (char)(0x80 | ((c >> 6) & 0x3F));
        buf[at++] = (char)(0x80 | (c & 0x3F));
    }
    return at;
}

/* Converts a UTF-16 string (NULL gives an empty string) to a new UTF-8 string. */
static char *from_utf16(const uint16_t *s)
{
    size_t n = 0, at = 0;
    while (s && s[n])
        n++;
    char *out = malloc(n * 3 + 1);
    if (!out)
        return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        at = put_utf8(out, at, c);
    }
    out[at] = 0;
    return out;
}

static char *read_file(const char *path)
{
    FILE *f = path && *path ? fopen(path, "rb") : NULL;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = size >= 0 ? malloc((size_t)size + 1) : NULL;
    if (text && fread(text, 1, (size_t)size, f) == (size_t)size) {
        text[size] = 0;
    } else {
        free(text);
        text = NULL;
    }
    fclose(f);
    return text;
}

/* Decodes an attribute value (XML entities included) from [p, end) into out. */
static void decode(const char *p, const char *end, char *out)
{
    size_t at = 0;
    while (p < end && at < VALUE_MAX - 5) {
        if (*p != '&') {
            out[at++] = *p++;
            continue;
        }
        const char *semi = memchr(p, ';', (size_t)(end - p));
        if (!semi)
            break;
        if (p[1] == '#')
            at = put_utf8(out, at, (uint32_t)(p[2] == 'x' ? strtoul(p + 3, NULL, 16) : strtoul(p + 2, NULL, 10)));
        else if (!strncmp(p, "&amp;", 5))
            out[at++] = '&';
        else if (!strncmp(p, "&lt;", 4))
            out[at++] = '<';
        else if (!strncmp(p, "&gt;", 4))
            out[at++] = '>';
        else if (!strncmp(p, "&quot;", 6))
            out[at++] = '"';
        else if (!strncmp(p, "&apos;", 6))
            out[at++] = '\'';
        p = semi + 1;
    }
    out[at] = 0;
}

/*
 * Reads the attributes of the tag whose name ends at p; copies the value of each name in names
 * into the matching values slot (empty when absent). Returns the position after the tag.
 */
static const char *read_tag(const char *p, const char **names, char (*values)[VALUE_MAX], int count)
{
    for (int i = 0; i < count; i++)
        values[i][0] = 0;
    for (;;) {
        while (*p == ' ' || *p == '\t' || *p == '\r' || *p == '\n')
            p++;
        if (!*p)
            return p;
        if (*p == '>' || *p == '/')
            return strchr(p, '>') ? strchr(p, '>') + 1 : p + strlen(p);
        const char *name = p;
        while (*p && *p != '=' && *p != ' ' && *p != '>')
            p++;
        size_t length = (size_t)(p - name);
        while (*p == ' ' || *p == '=')
            p++;
        char quote = *p;
        if (quote != '"' && quote != '\'')
            return p;
        const char *value = ++p;
        while (*p && *p != quote)
            p++;
        for (int i = 0; i < count; i++)
            if (strlen(names[i]) == length && !strncmp(names[i], name, length))
                decode(value, p, values[i]);
        if (*p)
            p++;
    }
}

/* Gets whether a tag named name starts at p (just after its '<'). */
static int is_tag(const char *p, const char *name)
{
    size_t n = strlen(name);
    return !strncmp(p, name, n) && (p[n] == ' ' || p[n] == '\t' || p[n] == '\r' || p[n] == '\n' || p[n] == '>' || p[n] == '/');
}

/* Returns 0 when the account is known and the password right, else the Windows error. */
static int check(const char *text, const char *user, const char *domain, const char *password)
{
    static const char *domain_names[] = { "dnsName", "netbiosName" };
    static const char *user_names[] = { "sAMAccountName", "userPrincipalName", "password", "lockoutTime" };
    char domain_values[2][VALUE_MAX], user_values[4][VALUE_MAX];
    int in_domain = 0;

    for (const char *p = strchr(text, '<'); p; p = strchr(p, '<')) {
        p++;
        if (!strncmp(p, "!--", 3)) {
            p = strstr(p, "-->");
            if (!p)
                break;
        } else if (is_tag(p, "Domain")) {
            p = read_tag(p + 6, domain_names, domain_values, 2);
            in_domain = !*domain || !strcasecmp(domain, domain_values[0]) || !strcasecmp(domain, domain_values[1]);
        } else if (is_tag(p, "/Domain")) {
            in_domain = 0;
        } else if (in_domain && is_tag(p, "User")) {
            p = read_tag(p + 4, user_names, user_values, 4);
            if (strcasecmp(user, user_values[0]) && (*domain || strcasecmp(user, user_values[1])))
                continue;
            if (user_values[3][0] && strtoll(user_values[3], NULL, 10) != 0)
                return ERROR_ACCOUNT_LOCKED_OUT;
            return strcmp(password, user_values[2]) ? ERROR_LOGON_FAILURE : 0;
        }
    }
    return ERROR_LOGON_FAILURE;
}

int LogonUserW(const uint16_t *user_name, const uint16_t *domain_name, const uint16_t *password_text,
               int logon_type, int logon_provider, void **token)
{
    (void)logon_type;
    (void)logon_provider;
    *token = NULL;
    char *text = read_file(getenv("DIRECTORY_STANDIN_FILE"));
    if (!text) {
        errno = ERROR_NO_LOGON_SERVERS;
        return 0;
    }
    char *user = from_utf16(user_name), *domain = from_utf16(domain_name), *password = from_utf16(password_text);
    int error = user && domain && password ? check(text, user, domain, password) : ERROR_LOGON_FAILURE;
    if (password)
        memset(password, 0, strlen(password));
    free(user);
    free(domain);
    free(password);
    free(text);
    if (error) {
        errno = error;
        return 0;
    }
    *token = (void *)(intptr_t)geteuid();
    return 1;
}

/* The token is a uid: there is nothing to release. */
int CloseHandle(void *handle)
{
    (void)handle;
    return 1;
}
