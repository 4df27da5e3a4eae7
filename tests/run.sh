#!/usr/bin/env bash
# Builds the program and its tests, runs every test under Mono and Xvfb,
# and ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build tests/LanScanner.Tests/LanScanner.Tests.csproj -nologo -v q -clp:ErrorsOnly || { echo "build failed"; exit 1; }
bin=tests/LanScanner.Tests/bin/Debug/net48
# the runner lies beside the program, which takes the runner's folder for its own
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$bin/"
rm -rf tests/results.xml "$bin/CONFIGS" "$bin/LOGS"
# The tests scan and probe loopback addresses only, in a network namespace of this run's own:
# nothing they send can leave the machine.
ns="lanscanner-tests-$$"
ip netns add "$ns" || { echo "a network namespace is needed (run as root)"; echo "0 passed, 1 failed"; exit 1; }
trap 'ip netns del "$ns" 2>/dev/null' EXIT
ip netns exec "$ns" ip link set lo up
# two subnets of the namespace's own for the default range, on a veth pair whose peer lies in the
# same namespace
ip netns exec "$ns" ip link add lst0 type veth peer name lst1
ip netns exec "$ns" ip addr add 10.77.0.1/29 dev lst0
ip netns exec "$ns" ip addr add 10.78.0.1/16 dev lst0
ip netns exec "$ns" ip link set lst0 up
ip netns exec "$ns" ip link set lst1 up
export PATH="$PWD/stubs/bin:$PATH"
export LANSCANNER_RECORD="$PWD/$bin/record.txt"
timeout 1500 ip netns exec "$ns" xvfb-run -a -s "-screen 0 1280x1024x24" mono "$bin/xunit.console.exe" "$bin/LanScanner.Tests.dll" -parallel none -noshadow -xml tests/results.xml
rc=$?
if [ ! -f tests/results.xml ]; then echo "0 passed, 1 failed"; exit 1; fi
passed=$(grep -o '<assembly [^>]*' tests/results.xml | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*')
failed=$(grep -o '<assembly [^>]*' tests/results.xml | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
echo "${passed:-0} passed, ${failed:-0} failed"
[ "$rc" -eq 0 ] && [ "${failed:-0}" -eq 0 ] && [ "${passed:-0}" -gt 0 ]
