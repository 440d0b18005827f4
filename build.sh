#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests; "./build.sh test" then runs the tests under
# Mono and Xvfb, as the program runs (LANG=zh_CN.GBK, so Encoding.Default is code page 936, with
# LC_MESSAGES=C so the system's error texts stay ASCII), with the modem-line shim preloaded for
# the serial tests.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p stubs/native/bin
gcc -shared -fPIC -O2 -o stubs/native/bin/libmodemlines.so stubs/native/modemlines.c -ldl
gcc -shared -fPIC -O2 -o stubs/native/bin/libwinmm.so stubs/native/winmm.c -lpthread
dotnet build stubs/SerialDevice/SerialDevice.csproj -nologo -v q
dotnet build tests/Tests.csproj -nologo -v q
for dir in src tests; do cp stubs/native/bin/libwinmm.so $dir/bin/Debug/net48/; done
if [ "${1:-}" = test ]; then
  packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
  shim=$PWD/stubs/native/bin/libmodemlines.so
  cd tests/bin/Debug/net48
  LANG=zh_CN.GBK LC_MESSAGES=C MONO_IOMAP=all LD_PRELOAD=$shim xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" Tests.dll -noshadow -parallel none
fi
