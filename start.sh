#!/bin/bash
# Builds, starts the controller stand-in on /dev/ttyUSB0 and the program under the current DISPLAY,
# inside a mount namespace where every /dev/ttyS* (the machine's serial console) is covered by
# /dev/null. The stand-in stops when the program exits.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/PtyModemLines/ptymodemlines.so stubs/PtyModemLines/ptymodemlines.c -ldl
dotnet build stubs/RlcDevice -nologo -v q
dotnet build src -nologo -v q
exec unshare -m bash -c 'for t in /dev/ttyS*; do mount --bind /dev/null "$t"; done
mono stubs/RlcDevice/bin/Debug/net48/RlcDevice.exe /dev/ttyUSB0 &
device=$!
sleep 2
cd src/bin/Debug/net48
LD_PRELOAD="$OLDPWD/stubs/PtyModemLines/ptymodemlines.so" mono RLC_Configurator.exe
kill $device'
