#!/usr/bin/env bash
# Run inside ../shared/netns-run (loopback only) and `unshare -m`: gives the private namespace a
# second interface, a veth pair whose end v0 holds 127.0.0.2, so the launcher finds an up,
# multicast-capable, non-loopback interface for its local address (Mono reads that from /sys,
# mounted anew here for this namespace). Both ends stay in the namespace: nothing leaves the
# machine. Then runs the given command.
set -e
mount -t sysfs none /sys
ip link add v0 type veth peer name v1
ip addr add 127.0.0.2/32 dev v0
# Lets the namespace take back its own multicast from 127.0.0.2 on v0 (else dropped as martian).
echo 1 > /proc/sys/net/ipv4/conf/all/route_localnet
echo 1 > /proc/sys/net/ipv4/conf/v0/route_localnet
ip link set v0 up
ip link set v1 up
for i in $(seq 50); do [ "$(cat /sys/class/net/v0/operstate)" = up ] && break; sleep 0.1; done
exec "$@"
