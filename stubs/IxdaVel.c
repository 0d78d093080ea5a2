/* Stand-in for the native library libIxdaVel, not the real one.
 * It exports only the entry points that the managed imports name (../shared/entry-points.txt)
 * and follows the stand-in rules of ../shared/STANDIN.md: objects keep what is set on them and
 * what the real library would send to a server is appended as one line to outbox.log. */
#define _GNU_SOURCE
#include "standin.h"

#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
