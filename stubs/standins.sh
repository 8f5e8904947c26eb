#!/usr/bin/env bash
# Stand-ins for the printer, the Windows spooler and the ports (see standins.c): starts them and
# runs the demo, or its tests, with them. The bytes each link sends are kept in $STANDIN_OUT
# (default: out/ in the checkout): usb.bin, LPT1.bin (and LPT2, LPT3), serial.bin, lan.bin.
#   stubs/standins.sh start   builds what is not built, starts the stand-ins and the program
#   stubs/standins.sh test    builds, starts the serial stand-in and runs the tests
# Both need DISPLAY (an X server, e.g. Xvfb :99).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
export STANDIN_OUT=${STANDIN_OUT:-$root/out}
# Serial: a pty where Mono's SerialPort.GetPortNames() looks; what the program writes to it is
# appended to serial.bin.
export STANDIN_SERIAL=${STANDIN_SERIAL:-/dev/ttyUSB-standin}
lib=$root/stubs/bin
mkdir -p "$STANDIN_OUT" "$lib"
if [ ! "$lib/libwinspool.drv.so" -nt "$root/stubs/standins.c" ]; then
  gcc -shared -fPIC -O2 $(pkg-config --cflags mono-2) -o "$lib/libwinspool.drv.so" "$root/stubs/standins.c"
fi

pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
socat -u PTY,link="$STANDIN_SERIAL",raw,echo=0,ignoreeof OPEN:"$STANDIN_OUT/serial.bin",creat,append &
pids+=($!)
for _ in $(seq 50); do [ -e "$STANDIN_SERIAL" ] && break; sleep 0.1; done

# USB finds libwinspool.drv.so on the library path; Parallel's CreateFile and the serial ioctl
# answers need the library preloaded.
export LD_LIBRARY_PATH=$lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}
case "${1:-}" in
  start)
    # LAN/WLAN: a listener on 127.0.0.1:9100; the user types 127.0.0.1 as the address.
    socat -u TCP-LISTEN:9100,bind=127.0.0.1,reuseaddr,fork OPEN:"$STANDIN_OUT/lan.bin",creat,append &
    pids+=($!)
    exe=$root/src/bin/Debug/net48/priroVel.exe
    [ -f "$exe" ] || dotnet build "$root/src"
    LD_PRELOAD=$lib/libwinspool.drv.so mono "$exe"
    ;;
  test)
    LD_PRELOAD=$lib/libwinspool.drv.so dotnet test "$root/tests"
    ;;
  *)
    echo "usage: $0 start|test" >&2
    exit 2
    ;;
esac
