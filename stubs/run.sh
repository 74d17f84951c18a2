#!/usr/bin/env bash
# Start command (make run): does the host's part, then runs the program with the given arguments.
set -e
cd "$(dirname "$0")/.."
OUT=src/bin/Debug/net48
PORT=${PORT:-18080}
export MONO_IOMAP=all
# Incoming calls: a datagram with the caller's number to 127.0.0.1 on this port.
export CALLCONTROL_STUB_PORT=${CALLCONTROL_STUB_PORT:-15060}
# Keys that Windows always has and the program opens without a check.
mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
mkdir -p /etc/mono/registry/LocalMachine/software/microsoft/windows/currentversion/uninstall
# Send logs: a support tool outside the program allows them for 168 h from SendLogTime;
# SENDLOG=1 does its part, writing both values as the program itself writes them.
if [ -n "${SENDLOG:-}" ]; then
    csharp -e 'var k = @"HKEY_CURRENT_USER\Software\050plus\settings";
        Microsoft.Win32.Registry.SetValue(k, "SendLog", 1, Microsoft.Win32.RegistryValueKind.DWord);
        Microsoft.Win32.Registry.SetValue(k, "SendLogTime", System.DateTime.Now.ToString());'
fi
# The account server replacement, unless one is running already.
if ! (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; then
    mono stubs/AccountServer/bin/Debug/net48/AccountServer.exe $PORT >> build/AccountServer.log 2>&1 &
    sleep 1
fi
cp stubs/debug_config.txt $OUT/
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a mono $OUT/_050Plus.exe "$@"
fi
exec mono $OUT/_050Plus.exe "$@"
