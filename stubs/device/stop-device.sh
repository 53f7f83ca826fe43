#!/bin/sh
# Test stand-in: stops what start-device.sh started for this link (by the recorded pids only).
#   stop-device.sh [port-link]     (default /dev/ttyUSB9)
LINK=${1:-/dev/ttyUSB9}
RUN=/tmp/qmc-device$(echo "$LINK" | tr / -)
for p in device socat; do
	[ -f "$RUN/$p.pid" ] || continue
	pid=$(cat "$RUN/$p.pid")
	i=0
	kill "$pid" 2>/dev/null && while kill -0 "$pid" 2>/dev/null && [ $i -lt 40 ]; do i=$((i + 1)); sleep 0.05; done
	rm -f "$RUN/$p.pid"
done
exit 0
