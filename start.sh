#!/usr/bin/env bash
# Starts one of the programs under Mono with what it needs from stubs/ and data/:
#   bash start.sh calderen [-iolink|-modbus]     bash start.sh solterel [/H<hwnd>] [/L<lang>]
# Builds first when the program is not built yet. Without a display it runs inside xvfb-run.
set -uo pipefail
root=$(cd "$(dirname "$0")" && pwd)
prog="${1:-}"; shift || true
case "$prog" in
  calderen) proj="$root/001_CALDEREN/CALDEREN.csproj"; exe="$root/001_CALDEREN/bin/Debug/net48/CALDEREN.exe" ;;
  solterel) proj="$root/003_SOLTEREL/SOLTEREL.csproj"; exe="$root/003_SOLTEREL/bin/Debug/net48/SOLTEREL.exe" ;;
  *) echo "usage: bash start.sh calderen|solterel [arguments]"; exit 2 ;;
esac
[ -f "$exe" ] || dotnet build -nologo -v q "$proj" || exit 1
work="$root/run/$prog"
mkdir -p "$work"
source "$root/env.sh" "$work" keep
cd "$work"
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe" "$@"; fi
exec xvfb-run -a -s "-screen 0 1920x1080x24" mono "$exe" "$@"
