#!/bin/sh
# Test stand-in launcher, not part of the product: starts a virtual serial port (socat pty pair)
# and the hub stand-in (qmc_device.py) on its far end, then returns once both are ready.
#   start-device.sh [port-link] [qmc_device.py options...]     (default link /dev/ttyUSB9)
# The program's end is the link; run the program with LD_PRELOAD=<this dir>/ptyshim.so so that
# Mono's SerialPort can open it. Stop with stop-device.sh [port-link].
# A second start on the same link stops the first one. Prints "READY <link>" when ready.
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
LINK=/dev/ttyUSB9
case "$1" in /dev/*) LINK=$1; shift ;; esac
RUN=/tmp/qmc-device$(echo "$LINK" | tr / -)
SHIM=$HERE/ptyshim.so

[ -f "$SHIM" ] && [ "$SHIM" -nt "$HERE/ptyshim.c" ] || gcc -shared -fPIC -o "$SHIM" "$HERE/ptyshim.c" -ldl
"$HERE/stop-device.sh" "$LINK"
mkdir -p "$RUN"
rm -f "$RUN/device.log" "$RUN/dev"

socat pty,raw,echo=0,link="$LINK" pty,raw,echo=0,link="$RUN/dev" </dev/null >"$RUN/socat.log" 2>&1 &
echo $! >"$RUN/socat.pid"
i=0
until [ -e "$LINK" ] && [ -e "$RUN/dev" ]; do
	i=$((i + 1)); [ $i -le 100 ] || { echo "socat did not start:" >&2; cat "$RUN/socat.log" >&2; exit 1; }
	sleep 0.1
done

python3 -u "$HERE/qmc_device.py" "$RUN/dev" "$@" </dev/null >"$RUN/device.log" 2>&1 &
echo $! >"$RUN/device.pid"
i=0
until grep -q '^.* ready on ' "$RUN/device.log" 2>/dev/null; do
	i=$((i + 1))
	if [ $i -gt 100 ] || ! kill -0 "$(cat "$RUN/device.pid")" 2>/dev/null; then
		echo "device did not start:" >&2; cat "$RUN/device.log" >&2; "$HERE/stop-device.sh" "$LINK"; exit 1
	fi
	sleep 0.1
done
echo "READY $LINK (LD_PRELOAD=$SHIM, log $RUN/device.log)"
