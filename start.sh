#!/usr/bin/env bash
# Starts the device stand-in on /dev/ttyUSB0, then the viewer under Mono with the modem-line
# stand-in preloaded; closing the viewer stops the stand-in. Argument: radon level in pCi/l.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/RS9A_Viewer.csproj -nologo -v q
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/pty_modem_lines.so stubs/pty_modem_lines.c -ldl
socat pty,raw,echo=0,link=/dev/ttyUSB0 EXEC:"python3 stubs/rs9a_device.py ${1:-1.5}" &
trap "kill $!" EXIT
while [ ! -e /dev/ttyUSB0 ]; do sleep 0.1; done
LD_PRELOAD="$PWD/stubs/bin/pty_modem_lines.so" mono src/bin/Debug/net48/RS9A_Viewer.exe
