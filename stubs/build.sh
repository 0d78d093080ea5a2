#!/usr/bin/env bash
# Builds the native stand-ins (see README.md) for the program or test assembly whose output
# folder is given: the libraries go to <output>/../Base64/, where the Unix imports look for them,
# and libCVEvExternalExtern.so is linked into <output> under the Windows-only import name
# ..\Base\CVEvExternalExtern.dll that EvEdgeDriveQuotaCppSharp uses.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
out="$(mkdir -p "$1" && cd "$1" && pwd)"
base="$out/../Base64"
mkdir -p "$base"
cc="${CC:-cc}"
for lib in CVEvExternalExtern IxdaVel QuavaVikExtern; do
    "$cc" -std=c11 -O1 -Wall -fPIC -shared -o "$base/lib$lib.so" \
        "$here/$lib.c" "$here/standin.c" -ldl -lpthread
done
ln -sf "../Base64/libCVEvExternalExtern.so" "$out/..\\Base\\CVEvExternalExtern.dll"
