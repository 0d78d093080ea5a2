/* Stand-in for the native library libQuavaVikExtern, not the real one.
 * It exports only the entry points that the managed imports name (../shared/entry-points.txt)
 * and follows the stand-in rules of ../shared/STANDIN.md: the instance settings that the real
 * library reads from its registry are read from the plain text file registry/<instance>. */
#define _GNU_SOURCE
#include "standin.h"

#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
