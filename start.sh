#!/usr/bin/env bash
# Builds and starts LanScanner under Mono, on $DISPLAY or else under Xvfb, with the stand-ins of
# stubs/: the camera on 127.0.0.5, the RDP host on 127.0.0.7, and the recorders of the system
# opener and of mstsc first on PATH (they append to $LANSCANNER_RECORD). As root, the program and
# the stand-ins run in a network namespace of their own, so nothing leaves this machine.
# Extra arguments are passed to the program.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build 003_DrareTor/LanScanner.csproj -nologo -v q -clp:ErrorsOnly
bin=003_DrareTor/bin/Debug/net48
range=127.0.0.1-127.0.0.10
# the shipped config: the program copies it into CONFIGS on its first start; a config kept from
# an earlier start gets the loopback range too
cp stubs/Config_LanScanner.ini "$bin/Config_LanScanner.ini"
for f in "$bin"/CONFIGS/*.ini "$bin"/CONFIGS\\*.ini; do
  [ -f "$f" ] && sed -i "s/^scanRange=.*/scanRange=$range/" "$f"
done
export MONO_IOMAP=all
export PATH="$PWD/stubs/bin:$PATH"
export LANSCANNER_RECORD="${LANSCANNER_RECORD:-/tmp/lanscanner-record.txt}"

ns=""
if [ "$(id -u)" = 0 ] && ip netns add "lanscanner-$$" 2>/dev/null; then
  ns="lanscanner-$$"
  ip netns exec "$ns" ip link set lo up
fi
in_ns() { if [ -n "$ns" ]; then ip netns exec "$ns" "$@"; else "$@"; fi; }
# for a stand-in in the background: its pid is the stand-in's own
exec_in_ns() { if [ -n "$ns" ]; then exec ip netns exec "$ns" "$@"; else exec "$@"; fi; }
pids=()
cleanup() {
  for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done
  [ -n "$ns" ] && ip netns del "$ns" 2>/dev/null || true
}
trap cleanup EXIT
trap 'exit 1' INT TERM
exec_in_ns python3 stubs/camera.py 127.0.0.5 admin admin123 & pids+=($!)
exec_in_ns python3 stubs/rdp_host.py 127.0.0.7 & pids+=($!)

if [ -n "${DISPLAY:-}" ]; then
  in_ns mono "$bin/LanScanner.exe" "$@"
else
  in_ns xvfb-run -a -s "-screen 0 1280x1024x24" mono "$bin/LanScanner.exe" "$@"
fi
