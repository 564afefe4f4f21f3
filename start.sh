#!/bin/bash
# Starts the program against the unit stand-in: builds, builds the pty shim, starts socat and the
# stand-in on a pseudo-terminal pair, lists the program's end in Mono's registry the way Windows lists
# a COM port, runs the program with the shim preloaded, and stops socat and the stand-in when it exits.
# Extra arguments go to the stand-in (e.g. --prodcfg 0x0007).
cd "$(dirname "$0")"
dotnet build NavView.sln -nologo -v q || exit 1
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl || exit 1
run=$PWD/.run
mkdir -p "$run/registry/LocalMachine/hardware/devicemap/serialcomm"
rm -f "$run/app" "$run/unit"
socat pty,raw,echo=0,link="$run/app" pty,raw,echo=0,link="$run/unit" &
socat_pid=$!
trap 'kill $unit_pid $socat_pid 2>/dev/null' EXIT
for i in $(seq 50); do [ -e "$run/unit" ] && [ -e "$run/app" ] && break; sleep 0.1; done
mono stubs/unit/bin/Debug/net48/unit-standin.exe "$run/unit" "$@" 2>"$run/unit.log" &
unit_pid=$!
cat > "$run/registry/LocalMachine/hardware/devicemap/serialcomm/values.xml" <<XML
<values><value name="\Device\VSerial0" type="string">$run/app</value></values>
XML
export MONO_REGISTRY_PATH="$run/registry" MONO_IOMAP=all
LD_PRELOAD=$PWD/stubs/ptyshim.so mono GARVEZANavView/bin/Debug/net48/GARVEZANavView.exe
