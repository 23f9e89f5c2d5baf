/*
 * picdb.c - stand-in for mivenia's picdb.dll, for running and testing soltaLio
 * under Mono on Linux. It keeps the data in a plain text file instead of the
 * mivenia database.
 *
 * Build:  gcc -Wall -shared -fPIC -o picdb.dll picdb.c -ldl
 *
 * Data file: $PICDB_DATA if set (looked up at every call), else picdb.dat in
 * the directory of this library. Every exported function re-reads the file;
 * every changing function writes the whole file back at once (temporary file
 * + rename). There is no locking: calls must not run concurrently (neither
 * from several threads nor as overlapping read-modify-write in processes).
 *
 * File format (UTF-8): one record per line, fields separated by TAB, so
 * values can't contain TABs. Unknown lines (e.g. "# comments") are kept.
 *   version      <text returned by VBgetPicdbVersion>
 *   schema       <login of the schema owner (superuser, can't be deleted)>
 *   sortlastname <0|1>
 *   credentials  <text returned by getADSCredentials>    (optional)
 *   user     <login> <password> <id> <classic rights, comma-separated>
 *   webuser  <id> <login> <name> <lastname> <email> <password> <language>
 *            <lastlogin> <countLogins> <isAdmin> <mayDownload> <mayUpload>
 *            <maySeeIPTC> <countDownloads> <countUploads>
 *   vis      <visibility group>
 *   visfor   <mode: 1 = classic user id, 2 = web user id> <id> <group>
 *   person   <Vorname> <Nachname>
 * addUser gives the new classic user its login as password. Logins, rights
 * and list prefixes compare case-insensitively (ASCII only), everything else
 * exactly. TAB, CR and LF in stored values become blanks. Lists come sorted.
 *
 * Marshalling (Mono on Linux): String parameters arrive as UTF-8 char*.
 * Output strings marshalled as BStr are uint16_t** : we return a malloc'd
 * block [uint32 byte length][UTF-16LE chars][0] pointing at the chars;
 * Mono frees it. Incoming BSTRs are never freed here (Mono owns them).
 * VBgetSchema's plain "ref String" gets a malloc'd UTF-8 string (char **).
 * get/setSichtbarFuer fail for an unknown group or an unknown user id.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

#define MAXF 16 /* fields per record (webuser needs 16) */

typedef struct { char *f[MAXF]; int n; } Rec; /* n == 0: deleted */

static Rec *db;
static int ndb, capdb;
static char path[4096];
static char curUser[256]; /* login of the connected user, "" = none */
static int quiet;

/* ---------- data file ---------- */

static const char *datapath(void)
{
    const char *env = getenv("PICDB_DATA");
    Dl_info info;
    if (env && *env)
        return env;
    if (dladdr((void *)datapath, &info) && info.dli_fname) {
        const char *slash = strrchr(info.dli_fname, '/');
        int len = slash ? (int)(slash - info.dli_fname) : 1;
        snprintf(path, sizeof path, "%.*s/picdb.dat", len, slash ? info.dli_fname : ".");
    } else
        snprintf(path, sizeof path, "picdb.dat");
    return path;
}

static char *clean(const char *s) /* copy without TAB/CR/LF */
{
    char *c = strdup(s ? s : "");
    for (char *p = c; c && *p; p++)
        *p = strchr("\t\r\n", *p) ? ' ' : *p;
    return c;
}

static void del(Rec *r) /* deleted records (n == 0) aren't saved */
{
    for (int j = 0; j < r->n; j++)
        free(r->f[j]);
    r->n = 0;
}

static Rec *newrec(void)
{
    if (ndb == capdb) {
        Rec *n = realloc(db, (capdb ? capdb * 2 : 64) * sizeof(Rec));
        if (!n)
            return NULL;
        db = n;
        capdb = capdb ? capdb * 2 : 64;
    }
    db[ndb].n = 0;
    return &db[ndb++];
}

/* Reads the whole data file into db. 0 on success. */
static int load(void)
{
    FILE *fp = fopen(datapath(), "r");
    char line[8192];
    while (ndb > 0)
        del(&db[--ndb]);
    if (!fp)
        return -1;
    while (fgets(line, sizeof line, fp)) {
        char *s = line, *tab;
        Rec *r = newrec();
        line[strcspn(line, "\r\n")] = 0;
        if (!r)
            break;
        while (r->n < MAXF - 1 && (tab = strchr(s, '\t'))) {
            *tab = 0;
            r->f[r->n++] = strdup(s);
            s = tab + 1;
        }
        r->f[r->n++] = strdup(s);
    }
    fclose(fp);
    return 0;
}

/* Writes db back: to a temporary file that then replaces the data file. */
static int save(void)
{
    const char *p = datapath();
    char tmp[4200];
    FILE *fp;
    int err = 0;
    snprintf(tmp, sizeof tmp, "%s.%ld.tmp", p, (long)getpid());
    if (!(fp = fopen(tmp, "w")))
        return -1;
    for (int i = 0; i < ndb; i++) {
        if (db[i].n == 0)
            continue;
        for (int j = 0; j < db[i].n; j++)
            fprintf(fp, "%s%s", j ? "\t" : "", db[i].f[j]);
        fputc('\n', fp);
    }
    err = ferror(fp);
    if (fclose(fp) != 0 || err || rename(tmp, p) != 0) {
        remove(tmp);
        return -1;
    }
    return 0;
}

/* ---------- record helpers ---------- */

static const char *F(const Rec *r, int i) { return i < r->n ? r->f[i] : ""; }
static int isType(const Rec *r, const char *type) { return r->n > 0 && strcmp(r->f[0], type) == 0; }

static void set(Rec *r, int i, const char *v)
{
    while (r->n <= i)
        r->f[r->n++] = strdup("");
    free(r->f[i]);
    r->f[i] = clean(v);
}

static void setnum(Rec *r, int i, long long v)
{
    char buf[32];
    snprintf(buf, sizeof buf, "%lld", v);
    set(r, i, buf);
}

/* First record of the type whose field i equals v (ci: ignoring case). */
static Rec *find(const char *type, int i, const char *v, int ci)
{
    v = v ? v : "";
    for (int k = 0; k < ndb; k++)
        if (isType(&db[k], type) && (ci ? strcasecmp(F(&db[k], i), v) : strcmp(F(&db[k], i), v)) == 0)
            return &db[k];
    return NULL;
}

static Rec *findId(const char *type, int i, long long id)
{
    char buf[32];
    snprintf(buf, sizeof buf, "%lld", id);
    return find(type, i, buf, 0);
}

static const char *value(const char *key) /* field 1 of a single-value line */
{
    Rec *r = find(key, 0, key, 0);
    return r ? F(r, 1) : NULL;
}

static long long maxId(const char *type, int i)
{
    long long m = 0;
    for (int k = 0; k < ndb; k++)
        if (isType(&db[k], type) && atoll(F(&db[k], i)) > m)
            m = atoll(F(&db[k], i));
    return m;
}

static Rec *add(const char *type)
{
    Rec *r = newrec();
    return r ? (set(r, 0, type), r) : NULL;
}

static void removeVisFor(int mode, long long id)
{
    for (int k = 0; k < ndb; k++)
        if (isType(&db[k], "visfor") && atoi(F(&db[k], 1)) == mode && atoll(F(&db[k], 2)) == id)
            del(&db[k]);
}

/* Is right in the comma-separated list? */
static int inList(const char *list, const char *right)
{
    size_t len = strlen(right);
    for (const char *p = list; *p;) {
        size_t n = strcspn(p, ",");
        if (n == len && strncasecmp(p, right, len) == 0)
            return 1;
        p += n + (p[n] == ',');
    }
    return 0;
}

/* ---------- string output ---------- */

/* Returns a UTF-8 string as a BSTR (UTF-16) in *out. */
static int retBstr(uint16_t **out, const char *s)
{
    const unsigned char *p = (const unsigned char *)(s ? s : "");
    size_t n = 0;
    unsigned char *block;
    uint16_t *w;
    if (!out)
        return 1;
    if (!(block = malloc(4 + 4 * strlen((const char *)p) + 2))) /* enough for any input */
        return 1;
    w = (uint16_t *)(block + 4);
    while (*p) {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (c >= 0x80 && c < 0xC0)
            c = 0xFFFD; /* stray continuation byte */
        else if (more)
            c &= 0x3F >> more;
        for (; more > 0; more--) {
            if ((*p & 0xC0) != 0x80) {
                c = 0xFFFD;
                break;
            }
            c = (c << 6) | (*p++ & 0x3F);
        }
        if (c >= 0x10000 && c <= 0x10FFFF) {
            c -= 0x10000;
            w[n++] = (uint16_t)(0xD800 | (c >> 10));
            w[n++] = (uint16_t)(0xDC00 | (c & 0x3FF));
        } else
            w[n++] = (uint16_t)(c > 0xFFFF ? 0xFFFD : c);
    }
    w[n] = 0;
    uint32_t bytes = (uint32_t)(n * 2);
    memcpy(block, &bytes, 4);
    *out = w;
    return 0;
}

static int cmpStr(const void *a, const void *b) { return strcasecmp(*(char *const *)a, *(char *const *)b); }

/* Returns the records of the type as entries built by fmt (digit = field, other chars literal),
 * keeping those that start with prefix, sorted and joined by '~'. */
static int list(uint16_t **out, const char *prefix, const char *type, const char *fmt)
{
    char **item = calloc(ndb + 1, sizeof(char *)), *all;
    size_t n = 0, len = 1, plen = strlen(prefix ? prefix : "");
    int rc;
    if (!item)
        return 1;
    for (int k = 0; k < ndb; k++) {
        size_t size = 1;
        if (!isType(&db[k], type))
            continue;
        for (const char *f = fmt; *f; f++)
            size += isdigit((unsigned char)*f) ? strlen(F(&db[k], *f - '0')) : 1;
        if (!(item[n] = malloc(size)))
            continue;
        item[n][0] = 0;
        for (const char *f = fmt; *f; f++)
            if (isdigit((unsigned char)*f))
                strcat(item[n], F(&db[k], *f - '0'));
            else
                strncat(item[n], f, 1);
        if (strncasecmp(item[n], prefix ? prefix : "", plen) == 0)
            len += size, n++;
        else
            free(item[n]);
    }
    qsort(item, n, sizeof(char *), cmpStr);
    if ((all = malloc(len)))
        all[0] = 0;
    for (size_t i = 0; i < n; i++) {
        if (all)
            strcat(strcat(all, i ? "~" : ""), item[i]);
        free(item[i]);
    }
    free(item);
    rc = all ? retBstr(out, all) : 1;
    free(all);
    return rc;
}

/* ---------- connection and classic users ---------- */

int WebConnectToDB(const char *user, const char *password)
{
    Rec *r;
    curUser[0] = 0;
    if (load() || !(r = find("user", 1, user, 1)) || strcmp(F(r, 2), password ? password : "") != 0)
        return 1;
    snprintf(curUser, sizeof curUser, "%s", F(r, 1));
    return 0;
}

int WebUnConnectFromDB(void)
{
    load();
    curUser[0] = 0;
    return 0;
}

int hasUserRight(const char *login, const char *right)
{
    Rec *r;
    if (load() || !(r = find("user", 1, login, 1)) || !right || !*right)
        return 1;
    return inList(F(r, 4), right) ? 0 : 1;
}

int hasCurrentUserRight(const char *right)
{
    return curUser[0] ? hasUserRight(curUser, right) : (load(), 1);
}

int setUserRight(const char *login, const char *right, int hasRight)
{
    Rec *r;
    char rights[4096] = "";
    const char *p = NULL;
    if (load() || !(r = find("user", 1, login, 1)) || !right || !*right || strpbrk(right, ","))
        return 1;
    /* rebuild the list without right, then append it if wanted */
    for (p = F(r, 4); *p;) {
        size_t len = strcspn(p, ",");
        if (len && !(len == strlen(right) && strncasecmp(p, right, len) == 0))
            snprintf(rights + strlen(rights), sizeof rights - strlen(rights), "%s%.*s", rights[0] ? "," : "", (int)len, p);
        p += len + (p[len] == ',');
    }
    if (hasRight)
        snprintf(rights + strlen(rights), sizeof rights - strlen(rights), "%s%s", rights[0] ? "," : "", right);
    set(r, 4, rights);
    return save();
}

int addUser(const char *login)
{
    Rec *r;
    if (load() || !login || !*login || find("user", 1, login, 1) || !(r = add("user")))
        return 1;
    set(r, 1, login);
    set(r, 2, login); /* password = login */
    setnum(r, 3, maxId("user", 3) + 1);
    set(r, 4, "");
    return save();
}

int deleteUser(const char *login)
{
    Rec *r;
    const char *schema;
    if (load() || !(r = find("user", 1, login, 1)))
        return 1;
    if ((schema = value("schema")) && strcasecmp(schema, login) == 0)
        return 1; /* the schema owner can't be deleted */
    removeVisFor(1, atoll(F(r, 3)));
    del(r);
    return save();
}

int getUserId(const char *login, int *id)
{
    Rec *r;
    if (load() || !id)
        return 1;
    r = find("user", 1, login, 1);
    *id = r ? atoi(F(r, 3)) : 0;
    return 0;
}

int VBgetSchema(char **schema)
{
    const char *s;
    if (load() || !schema || !(s = value("schema")))
        return 1;
    *schema = strdup(s);
    return *schema ? 0 : 1;
}

int VBgetPicdbVersion(uint16_t **v)
{
    const char *s;
    if (load() || !(s = value("version")))
        return 1;
    return retBstr(v, s);
}

/* ---------- lists ---------- */

int getUserList(uint16_t **values, const char *prefix)
{
    return load() ? 1 : list(values, prefix, "user", "1");
}

int getWebUserList(uint16_t **values, const char *prefix)
{
    return load() ? 1 : list(values, prefix, "webuser", "3 4@2");
}

int getSichtbarkeitList(uint16_t **values, const char *prefix)
{
    return load() ? 1 : list(values, prefix, "vis", "1");
}

static int byLastName(void) { return value("sortlastname") && atoi(value("sortlastname")) != 0; }

int NachNachnamenSortieren(void) { return load() == 0 && byLastName(); }

int getPersonList(uint16_t **values, const char *prefix)
{
    return load() ? 1 : list(values, prefix, "person", byLastName() ? "2,1" : "1,2");
}

void ignoreMaxListLen(int ignore) { (void)ignore; load(); }

/* ---------- web users ---------- */

int isLoginUnique(const char *login, int *unique)
{
    if (load() || !unique)
        return 1;
    *unique = find("webuser", 2, login, 1) == NULL;
    return 0;
}

int saveWebUser(uint32_t *id, const char *login, const char *name, const char *lastname, const char *email,
                const char *password, const char *language, int isadmin, int mayDownload, int mayUpload,
                int maySeeIPTC, uint32_t countDownloads, uint32_t countUploads)
{
    Rec *r, *other;
    if (load() || !id || !login || !*login)
        return 1;
    other = find("webuser", 2, login, 1);
    if (*id == 0) {
        if (other || !(r = add("webuser")))
            return 1;
        *id = (uint32_t)maxId("webuser", 1) + 1;
        setnum(r, 1, *id);
        set(r, 8, "");  /* lastlogin */
        set(r, 9, "0"); /* countLogins */
    } else if (!(r = findId("webuser", 1, *id)) || (other && other != r))
        return 1;
    set(r, 2, login), set(r, 3, name), set(r, 4, lastname), set(r, 5, email), set(r, 6, password);
    set(r, 7, language), setnum(r, 10, isadmin != 0), setnum(r, 11, mayDownload != 0);
    setnum(r, 12, mayUpload != 0), setnum(r, 13, maySeeIPTC != 0);
    setnum(r, 14, countDownloads), setnum(r, 15, countUploads);
    return save();
}

int readWebUser(const char *login, uint32_t *id, uint16_t **name, uint16_t **lastname, uint16_t **email,
                uint16_t **password, uint16_t **language, uint16_t **lastlogin, uint32_t *countLogins,
                int *isAdmin, int *mayDownload, int *mayUpload, int *maySeeIPTC, uint32_t *countDownloads,
                uint32_t *countUploads)
{
    Rec *r;
    if (load() || !(r = find("webuser", 2, login, 1)) || !id || !countLogins || !isAdmin || !mayDownload ||
        !mayUpload || !maySeeIPTC || !countDownloads || !countUploads)
        return 1;
    *id = (uint32_t)strtoul(F(r, 1), NULL, 10);
    *countLogins = (uint32_t)strtoul(F(r, 9), NULL, 10);
    *isAdmin = atoi(F(r, 10));
    *mayDownload = atoi(F(r, 11));
    *mayUpload = atoi(F(r, 12));
    *maySeeIPTC = atoi(F(r, 13));
    *countDownloads = (uint32_t)strtoul(F(r, 14), NULL, 10);
    *countUploads = (uint32_t)strtoul(F(r, 15), NULL, 10);
    return retBstr(name, F(r, 3)) | retBstr(lastname, F(r, 4)) | retBstr(email, F(r, 5)) |
           retBstr(password, F(r, 6)) | retBstr(language, F(r, 7)) | retBstr(lastlogin, F(r, 8));
}

int readWebUserToID(uint32_t id, uint16_t **login, uint16_t **name, uint16_t **lastname)
{
    Rec *r;
    if (load() || !(r = findId("webuser", 1, id)))
        return 1;
    return retBstr(login, F(r, 2)) | retBstr(name, F(r, 3)) | retBstr(lastname, F(r, 4));
}

int deleteWebUser(uint32_t id)
{
    Rec *r;
    if (load() || !(r = findId("webuser", 1, id)))
        return 1;
    removeVisFor(2, id);
    del(r);
    return save();
}

/* ---------- visibility ---------- */

/* The visfor record for mode/id/group, or NULL; *ok = 0 if group, mode or id is invalid. */
static Rec *visFor(int mode, const char *group, int id, int *ok)
{
    *ok = find("vis", 1, group, 0) && ((mode == 1 && findId("user", 3, id)) || (mode == 2 && findId("webuser", 1, id)));
    for (int k = 0; *ok && k < ndb; k++)
        if (isType(&db[k], "visfor") && atoi(F(&db[k], 1)) == mode && atoll(F(&db[k], 2)) == id &&
            strcmp(F(&db[k], 3), group) == 0)
            return &db[k];
    return NULL;
}

int getSichtbarFuer(int mode, const char *group, int *isVisible, int id)
{
    int ok;
    Rec *r;
    if (load() || !isVisible)
        return 1;
    r = visFor(mode, group, id, &ok);
    if (!ok)
        return 1;
    *isVisible = r != NULL;
    return 0;
}

int setSichtbarFuer(int mode, const char *group, int isVisible, int id)
{
    int ok;
    Rec *r;
    if (load())
        return 1;
    r = visFor(mode, group, id, &ok);
    if (!ok)
        return 1;
    if (isVisible && !r) {
        if (!(r = add("visfor")))
            return 1;
        setnum(r, 1, mode);
        setnum(r, 2, id);
        set(r, 3, group);
    } else if (!isVisible)
        while (r) { /* remove duplicates too */
            del(r);
            r = visFor(mode, group, id, &ok);
        }
    return save();
}

/* ---------- persons, quiet flag ---------- */

int getQuiet(int *q) { load(); return q ? (*q = quiet, 0) : 1; }
int setQuiet(int q) { load(); quiet = q; return 0; }

int insertPerson(const char *vorname, const char *nachname)
{
    Rec *r;
    vorname = vorname ? vorname : "";
    nachname = nachname ? nachname : "";
    if (load() || (!*vorname && !*nachname))
        return 1;
    for (int k = 0; k < ndb; k++)
        if (isType(&db[k], "person") && strcmp(F(&db[k], 1), vorname) == 0 && strcmp(F(&db[k], 2), nachname) == 0)
            return quiet == 1 ? 0 : 1;
    if (!(r = add("person")))
        return 1;
    set(r, 1, vorname);
    set(r, 2, nachname);
    return save();
}

/* ---------- the rest ---------- */

int commitChanges(void) { load(); return 0; }
int rollbackChanges(void) { load(); return 0; }

/* No licence can be had here: always refused. */
int TryADSLicense(const char *vorname, const char *name, const char *number, const char *k1, const char *k2,
                  const char *k3, const char *k4)
{
    (void)vorname, (void)name, (void)number, (void)k1, (void)k2, (void)k3, (void)k4;
    load();
    return 1;
}

int getADSCredentials(uint16_t **credentials)
{
    const char *s;
    if (load() || !(s = value("credentials")))
        return 1;
    return retBstr(credentials, s);
}

int getCountPicForBegriff(int typ, const char *begriff, const char *von, const char *bis, int *count)
{
    (void)typ, (void)begriff, (void)von, (void)bis;
    load();
    return count ? (*count = 0, 0) : 1;
}

int getCountMarked(int64_t *n) { load(); return n ? (*n = 0, 0) : 1; }
int getCountTMarked(int64_t *n) { load(); return n ? (*n = 0, 0) : 1; }

/* Core.cs maps kernel32.dll's LoadLibraryEx to this export under Mono. */
void *LoadLibraryEx(const char *fileName, void *dummy, int flags)
{
    (void)dummy, (void)flags;
    load();
    return fileName ? dlopen(fileName, RTLD_NOW) : NULL;
}
