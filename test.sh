#!/usr/bin/env bash
# Builds both programs, their stand-ins and the tests, then runs the tests under Mono and Xvfb.
# Prints the closing line "N passed, N failed"; exits non-zero when a build step or a test fails.
set -uo pipefail
root=$(cd "$(dirname "$0")" && pwd)
# As root, run in a private mount namespace (see env.sh) when the machine allows it.
if [ -z "${CALDEREN_PRIVATE_NS:-}" ] && [ "$(id -u)" -eq 0 ] && unshare -m true 2>/dev/null; then
  CALDEREN_PRIVATE_NS=1 exec unshare -m bash "$0" "$@"
fi
cd "$root"
dotnet build -nologo -v q 001_CALDEREN/CALDEREN.csproj || exit 1
dotnet build -nologo -v q 003_SOLTEREL/SOLTEREL.csproj || exit 1
dotnet build -nologo -v q tests/Tests.csproj || exit 1
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out="$root/tests/bin/Debug/net48"
rm -rf "$out/c:"  # each run starts without what earlier runs wrote under C:\Temp
source "$root/env.sh" "$out"
# Temporary files (the tests' copies of the stand-in's data file) stay with this run: runs beside each other share /tmp.
export TMPDIR="$out/tmp"; mkdir -p "$TMPDIR"
# So is the home folder: Mono's file dialogs keep their last folder there (~/.mono/mwf_config), and
# with none that exists they open the Desktop folder, or stop on a message box when it is missing.
export HOME="$out/home"; rm -rf "$HOME"; mkdir -p "$HOME/Desktop"
# The stand-in of the two web services (stubs/WebServices) on 127.0.0.1, its names mapped in a hosts
# file of this run's own; its certificate is trusted under this HOME. The tests find its store and
# its process in WEB_SERVICES_*.
if [ -n "${CALDEREN_PRIVATE_NS:-}" ]; then
  cp /etc/hosts "$out/hosts" && mount --bind "$out/hosts" /etc/hosts && rm -rf "$out/web_services"
  bash "$root/stubs/WebServices/start.sh" "$out/web_services" >"$out/web_services.log" 2>&1 & disown
  export WEB_SERVICES_PID=$! WEB_SERVICES_STORE="$out/web_services/store"
  for _ in $(seq 100); do grep -q "^web services" "$out/web_services.log" && break; sleep 0.1; done
fi
cd "$out"
log=$(mktemp)
timeout -k 30 3600 xvfb-run -a -s "-screen 0 1920x1080x24" mono "$runner" Tests.dll -noshadow -parallel none "$@" 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
[ -n "${WEB_SERVICES_PID:-}" ] && kill "$WEB_SERVICES_PID" 2>/dev/null
summary=$(grep -aE "Total: [0-9]+" "$log" | tail -1); rm -f "$log"
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
[ "$rc" -eq 0 ] && [ "$((failed + errors))" -eq 0 ]
