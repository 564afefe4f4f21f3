#!/bin/bash
# Builds everything and runs the tests under Mono and Xvfb. Prints the xunit summary.
set -e
cd "$(dirname "$0")"
dotnet build NavView.sln -nologo -v q
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export LD_PRELOAD=$PWD/stubs/ptyshim.so MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow "$@"
