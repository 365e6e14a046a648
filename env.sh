#!/usr/bin/env bash
# Sourced by test.sh and start.sh with the program's output folder: prepares what the programs
# need from stubs/ and data/ and the environment they run in under Mono.
#  - MONO_IOMAP=all lets the programs' backslash paths under CommonApplicationData (/usr/share) resolve.
#  - Paths the code writes under C:\Temp resolve (under MONO_IOMAP) to the folder c:/Temp in the
#    working folder, which is created here.
#  - The data the programs read (001_CALDEREN/data) is installed under /usr/share.
#  - SOLTEREL writes its robot jobs to \DiskOnChip\PP_APP\ (the pendant's flash), which resolves
#    (under MONO_IOMAP) to /DiskOnChip/PP_APP, created here; the controller stand-in loads them from there.
_out="$1"
_root=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
export MONO_IOMAP=all
for _d in "" WorkPieces Reports "Download/Download IODDs/Temp" ZG_IO_LINK_HMI/DB; do mkdir -p "$_out/c:/Temp/Pelvetix_Group/$_d"; done
# Inside test.sh's private mount namespace (root only), /usr/share/Pelvetix_Group is this run's
# own folder, so that runs beside each other do not share the installed data.
if [ -n "${CALDEREN_PRIVATE_NS:-}" ]; then
  rm -rf "$_out/installed"; mkdir -p /usr/share/Pelvetix_Group "$_out/installed"
  mount --bind "$_out/installed" /usr/share/Pelvetix_Group
fi
# start.sh ("keep" as the second argument) copies only what is missing or older than the shipped
# file, so that what the program added or changed there (languages, texts) stays between starts.
_cp="cp -r"; [ "${2:-}" = keep ] && _cp="cp -r -u"
if [ -d "$_root/001_CALDEREN/data" ]; then $_cp "$_root/001_CALDEREN/data/." /usr/share/ 2>/dev/null || sudo $_cp "$_root/001_CALDEREN/data/." /usr/share/; fi
mkdir -p /DiskOnChip/PP_APP 2>/dev/null || sudo mkdir -p -m 777 /DiskOnChip/PP_APP
# IO-Link stand-ins (stubs/TMGIOLUDPIF20): the data file describing masters, ports and devices; it is
# read again when it changes. IOLINK_SIM_USB=off and IOLINK_SIM_UDP_MASTERS=N are their other settings.
export IOLINK_SIM_FILE="${IOLINK_SIM_FILE:-$_root/stubs/TMGIOLUDPIF20/iolink_sim.txt}"
# The simulated Modbus slave (stubs/ModbusSlave) and the shim that lets Mono's SerialPort open its
# pseudo-terminal like a serial adapter.
bash "$_root/stubs/ModbusSlave/build.sh" && export LD_PRELOAD="$_root/stubs/ModbusSlave/bin/libptymodem.so"
# The IOL tool kit stand-ins (stubs/IOL_ToolKit), built into /Pelvetix_Group/IOL_ToolKit, where IoLToolKit runs them.
bash "$_root/stubs/IOL_ToolKit/install.sh"
