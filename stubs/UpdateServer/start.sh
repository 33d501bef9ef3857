#!/usr/bin/env bash
# Start command for AutoUpdate. Serves this folder (the stand-in update server) with
# python3 -m http.server on 127.0.0.1:18081, copies stubs/UpdateClient and the freshly built
# AutoUpdate.exe into run/autoupdate, runs it there (under Xvfb when there is no DISPLAY)
# with MONO_IOMAP=all, and stops the server when the updater ends.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
top=$(cd "$here/../.." && pwd)
bin="$top/002_AutoUpdate/bin/Release/net48"
run="$top/run/autoupdate"
dotnet build "$top/002_AutoUpdate/AutoUpdate.csproj" -c Release -nologo -v q
rm -rf "$run" && mkdir -p "$run"
cp -r "$top/stubs/UpdateClient/." "$run/" && rm -f "$run/README.md"
cp "$bin"/AutoUpdate.exe "$bin"/AutoUpdate.exe.config "$bin"/*.dll "$run/"
(cd "$here" && exec python3 -m http.server --bind 127.0.0.1 18081 >"$top/run/update-server.log" 2>&1) &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
sleep 0.5
for _ in $(seq 50); do
  kill -0 $server 2>/dev/null || { echo "the update server did not start: see run/update-server.log" >&2; exit 1; }
  (exec 3<>/dev/tcp/127.0.0.1/18081) 2>/dev/null && break
  sleep 0.1
done
cd "$run"
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono AutoUpdate.exe; else xvfb-run -a mono AutoUpdate.exe; fi
echo "AutoUpdate ended; the updated folder is $run"
