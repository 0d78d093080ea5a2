/* Helpers shared by the native stand-ins in this folder (not part of any real library):
 * the outbox, the registry lookup and copying text into a caller's buffer. */
#ifndef STANDIN_H
#define STANDIN_H

#include <stddef.h>
#include <stdint.h>

/* The helpers stay inside each library: only the entry points are exported. */
#pragma GCC visibility push(hidden)

/* Appends one line, printf-style, to outbox.log in the folder that holds the stand-in library. */
void standin_outbox(const char *fmt, ...);

/* Reads the value of key from the registry file registry/<file> beside the library.
 * Returns 1 and copies the value into out (at most size bytes) when found, 0 otherwise. */
int standin_registry(const char *file, const char *key, char *out, size_t size);

/* Copies src into dst, writing at most size bytes, terminating zero included. */
void standin_copy(char *dst, size_t size, const char *src);

/* malloc'd copy of s, or of "" when s is NULL. */
char *standin_strdup(const char *s);

/* Frees *field and puts a malloc'd copy of value there. */
void standin_replace(char **field, const char *value);

/* Appends printf-style text to the malloc'd string *buf (NULL starts a new one). */
void standin_append(char **buf, const char *fmt, ...);

/* malloc'd copy of s with & < > " written as XML entities, and its reverse. */
char *standin_xml_escape(const char *s);
char *standin_xml_unescape(const char *s, size_t len);

/* 1 when s is NULL or "". */
int standin_empty(const char *s);

#pragma GCC visibility pop

#endif
