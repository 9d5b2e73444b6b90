#!/usr/bin/env bash
# Builds everything and runs all tests under Mono, on an X display (a private Xvfb when DISPLAY is
# not set) and with a throw-away settings folder. Some tests need root (a loop-mounted drive, a
# local account, the machine's registry). The last line is "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"

dotnet build -nologo -v quiet || exit 1

if [ -z "${DISPLAY:-}" ]; then
    Xvfb :97 -screen 0 1024x768x24 >/dev/null 2>&1 &
    xvfb=$!
    trap 'kill $xvfb' EXIT
    export DISPLAY=:97
    sleep 1
fi

export MONO_IOMAP=all
export XDG_CONFIG_HOME=$(mktemp -d)
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe

mono "$runner" tests/Solterix.TrayBuddy.Tests/bin/Debug/net48/Solterix.TrayBuddy.Tests.dll \
    -noshadow -parallel none "$@" | tee "$XDG_CONFIG_HOME/xunit.log"
status=${PIPESTATUS[0]}

# The runner's summary: "Total: N, Errors: N, Failed: N, Skipped: N, ...".
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$XDG_CONFIG_HOME/xunit.log" | tail -n 1)
read -r total errors failed <<< "$(echo "$summary" | tr -dc '0-9 ')"
echo "$((${total:-0} - ${failed:-0})) passed, $((${failed:-0} + ${errors:-0})) failed"
[ "$status" -eq 0 ] && [ -n "$summary" ]
