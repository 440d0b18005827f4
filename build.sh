#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests; "./build.sh test" then runs the tests under
# Mono and Xvfb, as the program runs (LANG=zh_CN.GBK, so Encoding.Default is code page 936).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
if [ "${1:-}" = test ]; then
  packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
  cd tests/bin/Debug/net48
  LANG=zh_CN.GBK MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" Tests.dll -noshadow -parallel none
fi
