#!/bin/bash
# Builds the program and its tests, creates the test network, runs the tests inside it under
# Xvfb with stubs/ first on PATH, and removes the network again. Run as root.
#   sst-pc    the tests' own PC: lo, pc0 10.77.0.1/29, pc1 10.77.0.9/29, tun Virtual7 (down)
#   sst-ess   the ESS board stand-in 10.77.0.2, MAC e8:e7:70:00:00:07, behind pc0
#   sst-host  an ordinary host 10.77.0.10, MAC 02:00:00:00:00:0a, behind pc1
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
dotnet build tests/SmoothStepperConfigApp.Tests.csproj

xvfb=""
cleanup() {
    [ -n "$xvfb" ] && kill "$xvfb" 2>/dev/null
    for ns in sst-pc sst-ess sst-host; do ip netns del "$ns" 2>/dev/null || true; done
}
trap cleanup EXIT
cleanup

ip netns add sst-pc
ip netns add sst-ess
ip netns add sst-host
ip -n sst-pc link set lo up
# veth PCDEV PCIP PEERNS PEERDEV PEERIP PEERMAC
veth() {
    ip link add "$1" netns sst-pc type veth peer name "$4" netns "$3"
    ip -n "$3" link set "$4" address "$6"
    ip -n sst-pc addr add "$2/29" dev "$1"
    ip -n "$3" addr add "$5/29" dev "$4"
    ip -n sst-pc link set "$1" up
    ip -n "$3" link set "$4" up
}
veth pc0 10.77.0.1 sst-ess ess0 10.77.0.2 e8:e7:70:00:00:07
veth pc1 10.77.0.9 sst-host host0 10.77.0.10 02:00:00:00:00:0a
ip netns exec sst-pc ip tuntap add Virtual7 mode tun

ip netns exec sst-pc Xvfb :77 -nolisten tcp >/dev/null 2>&1 &
xvfb=$!
sleep 1

export NETSH_LOG=/tmp/sst-netsh.log NETSH_STATE=/tmp/sst-netsh.state CMD_LOG=/tmp/sst-cmd.log
rm -f "$NETSH_LOG" "$NETSH_STATE" "$CMD_LOG"
ip netns exec sst-pc env PATH="$root/stubs:$PATH" DISPLAY=:77 \
    dotnet test tests/SmoothStepperConfigApp.Tests.csproj --no-build
