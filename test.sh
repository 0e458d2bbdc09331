#!/usr/bin/env bash
# Builds the viewer and its tests and runs them under Mono, with the modem-line stand-in preloaded
# so that SerialPort opens the tests' pseudo-terminals. Starts Xvfb when no DISPLAY is set.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/pty_modem_lines.so stubs/pty_modem_lines.c -ldl
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :71 -screen 0 1024x768x24 -nolisten tcp >/dev/null 2>&1 &
  trap "kill $!" EXIT
  export DISPLAY=:71
  for _ in $(seq 100); do [ -e /tmp/.X11-unix/X71 ] && break; sleep 0.1; done
fi
LD_PRELOAD="$PWD/stubs/bin/pty_modem_lines.so" timeout 900 dotnet test tests/RS9A_Viewer.Tests
