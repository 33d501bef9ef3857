#!/usr/bin/env bash
# Starts the Solrevex client under Mono with its stand-ins. Build first (./test.sh or
# `dotnet build Solrevex.sln -c Release`). The server stand-in prints on this terminal what the
# real server would send elsewhere, e.g. the text message `verify code <phone> <code>`.
set -eu
root="$(cd "$(dirname "$0")" && pwd)"
export MONO_IOMAP=all

# Folder of the stand-ins for the Windows programs that the client runs (cmd.exe, netsh, route, ...)
WINDOWS_STANDINS="$root/stubs/WindowsPrograms"
if [ -d "$WINDOWS_STANDINS" ]; then
    export PATH="$WINDOWS_STANDINS:$PATH"
fi

# A fresh run directory holding a copy of the client
run="$root/run/client"
rm -rf "$run"
mkdir -p "$run"
cp -r "$root/001_com/bin/Release/net48/." "$run/"

# Server stand-in (TCP and UDP on 127.0.0.1:9800) and the static website (127.0.0.1:9801)
mono "$root/stubs/SolrevexServer/bin/Release/net48/SolrevexServer.exe" 9800 &
server=$!
python3 -m http.server --bind 127.0.0.1 --directory "$root/stubs/WebSite" 9801 >"$root/run/website.log" 2>&1 &
website=$!
trap 'kill $server $website 2>/dev/null || true' EXIT
for i in $(seq 100); do
    (exec 3<>/dev/tcp/127.0.0.1/9800) 2>/dev/null && break
    sleep 0.1
done
if ! kill -0 $server 2>/dev/null; then
    echo "the server stand-in did not start (is port 9800 in use?)" >&2
    exit 1
fi

cd "$run"
xvfb-run -a mono Solrevex.exe "$@"
