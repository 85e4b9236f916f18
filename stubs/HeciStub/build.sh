#!/bin/sh
# Builds the management-engine driver stand-in as libHeciWrapper64.so, the name Mono probes for
# HeciWrapper64.dll, and copies it into each directory given (e.g. a test or program output folder).
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o libHeciWrapper64.so heci_stub.c
for d in "$@"; do cp libHeciWrapper64.so "$d/"; done
