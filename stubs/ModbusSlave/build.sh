#!/usr/bin/env bash
# Builds the simulated Modbus RTU slave and the pty modem-line shim into stubs/ModbusSlave/bin.
d=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
mkdir -p "$d/bin"
[ "$d/bin/modbus_slave" -nt "$d/modbus_slave.c" ] || gcc -O2 -o "$d/bin/modbus_slave" "$d/modbus_slave.c" || exit 1
[ "$d/bin/libptymodem.so" -nt "$d/pty_modem_lines.c" ] || gcc -O2 -shared -fPIC -o "$d/bin/libptymodem.so" "$d/pty_modem_lines.c" -ldl
