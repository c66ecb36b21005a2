#!/bin/bash
# Builds the program, the stand-ins and the tests, then runs the tests under Xvfb inside a mount
# namespace where every /dev/ttyS* (the machine's serial console) is covered by /dev/null.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/PtyModemLines/ptymodemlines.so stubs/PtyModemLines/ptymodemlines.c -ldl
dotnet build tests/RLC_Configurator.Tests -nologo -v q
exec unshare -m bash -c 'for t in /dev/ttyS*; do mount --bind /dev/null "$t"; done
LD_PRELOAD="$PWD/stubs/PtyModemLines/ptymodemlines.so" xvfb-run -a dotnet test tests/RLC_Configurator.Tests --no-build -nologo "$@"' test.sh "$@"
