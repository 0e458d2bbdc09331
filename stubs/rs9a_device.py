#!/usr/bin/env python3
"""Stand-in for the radon monitor on the serial line (no such device is on these machines).

Reads one command a line on standard input and answers one line, ended by CR LF, on standard
output; socat joins it to a pseudo-terminal:
    socat pty,raw,echo=0,link=/dev/ttyUSB0 EXEC:'python3 stubs/rs9a_device.py 1.5'
The argument is the radon level in pCi/l that it reports."""
import sys
import time

VERSION = "1.0-standin"
SERIAL_NO = "STANDIN-0001"


def main():
    level = float(sys.argv[1]) if len(sys.argv) > 1 else 1.0
    unit = 0
    started = time.monotonic()
    for line in iter(sys.stdin.readline, ""):
        cmd = line.strip()
        if cmd == "VALUE?":
            minutes = int((time.monotonic() - started) // 60)
            value = level if unit == 0 else level * 37
            status = "READY" if minutes == 0 else "NORMAL"
            reply = "STATUS %s:VALUE %.2f:UNIT %d:ROU %.2f:rTime %d" % (status, value, unit, value / 10, minutes)
        elif cmd == "VERSION?":
            reply = "VERSION " + VERSION
        elif cmd == "SERIALNO?":
            reply = "SERIAL_No " + SERIAL_NO
        elif cmd in ("UNIT 0", "UNIT 1"):
            unit = int(cmd[5])
            reply = cmd
        elif cmd == "RESET":
            started = time.monotonic()
            reply = "RESET"
        else:
            reply = "ERROR COMMAND"
        sys.stdout.write(reply + "\r\n")
        sys.stdout.flush()


if __name__ == "__main__":
    main()
