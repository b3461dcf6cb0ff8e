/* Stand-in for System.Data.SQLite's native library SQLite.Interop: only the *_interop helpers
   that the site calls, handed on to Debian's libsqlite3. */
#include <sqlite3.h>
#include <string.h>

int sqlite3_open_interop(const char *file, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{ return sqlite3_open_v2(file, db, flags, vfs); }
int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int n, sqlite3_stmt **s, const char **tail, int *ntail)
{ int rc = sqlite3_prepare_v2(db, sql, n, s, tail); *ntail = *tail ? strlen(*tail) : 0; return rc; }
int sqlite3_close_interop(sqlite3 *db) { return sqlite3_close_v2(db); }
int sqlite3_finalize_interop(sqlite3_stmt *s) { return sqlite3_finalize(s); }
int sqlite3_reset_interop(sqlite3_stmt *s) { return sqlite3_reset(s); }
int sqlite3_changes_interop(sqlite3 *db) { return sqlite3_changes(db); }
const char *sqlite3_errmsg_interop(sqlite3 *db, int *len)
{ const char *t = sqlite3_errmsg(db); *len = t ? strlen(t) : 0; return t; }
const char *sqlite3_column_text_interop(sqlite3_stmt *s, int i, int *len)
{ const char *t = (const char *)sqlite3_column_text(s, i); *len = sqlite3_column_bytes(s, i); return t; }

#define TEXT(name) const char *sqlite3_##name##_interop(sqlite3_stmt *s, int i, int *len) \
{ const char *t = sqlite3_##name(s, i); *len = t ? strlen(t) : 0; return t; }
TEXT(column_name)
TEXT(column_decltype)
TEXT(bind_parameter_name)
