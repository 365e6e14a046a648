#!/usr/bin/env bash
# Builds the IOL tool kit stand-ins (write_parameters.exe, updater.exe) with mcs into the folder
# where IoLToolKit runs them under Mono: ProgramFilesX86 (empty) + \Pelvetix_Group\IOL_ToolKit\.
d=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
t=/Pelvetix_Group/IOL_ToolKit
mkdir -p "$t" 2>/dev/null || sudo mkdir -p -m 777 "$t"
for p in write_parameters updater; do
  [ "$t/$p.exe" -nt "$d/$p.cs" ] || mcs -nologo -r:System.Web.Extensions -out:"$t/$p.exe" "$d/$p.cs" || exit 1
done
