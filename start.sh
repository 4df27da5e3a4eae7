#!/usr/bin/env bash
# Builds and starts LanScanner under Mono, on $DISPLAY or else under Xvfb.
# Extra arguments are passed to the program.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build 003_DrareTor/LanScanner.csproj -nologo -v q -clp:ErrorsOnly
bin=003_DrareTor/bin/Debug/net48
# the shipped config: the program copies it into CONFIGS on its first start
cp stubs/Config_LanScanner.ini "$bin/Config_LanScanner.ini"
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  exec mono "$bin/LanScanner.exe" "$@"
else
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$bin/LanScanner.exe" "$@"
fi
