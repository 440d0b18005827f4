#!/usr/bin/env bash
# Starts the program under Mono as on Chinese Windows, against the instrument stand-ins:
#   ./start.sh [REPLY_FOLDER N]
# With REPLY_FOLDER and N, the serial stand-in answers on /dev/ttyS<N> from REPLY_FOLDER while the
# program runs (needs root). USB_HID_DEVICES, if set, is passed on to the USB HID replacement.
# Uses the current DISPLAY, else Xvfb. Build first with ./build.sh.
set -euo pipefail
cd "$(dirname "$0")"
export LANG=zh_CN.GBK LC_MESSAGES=C MONO_IOMAP=all LD_PRELOAD=$PWD/stubs/native/bin/libmodemlines.so
if [ $# -ge 2 ]; then
  mono stubs/SerialDevice/bin/Debug/net48/SerialDevice.exe "$2" "$1" &
  trap "kill $! 2>/dev/null; rm -f /dev/ttyS$2" EXIT
  for i in $(seq 50); do [ -e "/dev/ttyS$2" ] && break; sleep 0.1; done
fi
if [ -n "${DISPLAY:-}" ]; then
  mono src/bin/Debug/net48/BriraZo.exe
else
  xvfb-run -a mono src/bin/Debug/net48/BriraZo.exe
fi
