#!/bin/sh
# ./run.sh test   builds AndroidResEdit and runs its tests
# ./run.sh start  builds it and starts it, with the stand-ins of stubs/
set -e
cd "$(dirname "$0")"
missing=""
for p in mono-complete xvfb fonts-wqy-microhei signapk apksigner aapt python3; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $missing
fi
export PATH="$PWD/stubs:$PATH"
pids=""
trap 'kill $pids 2>/dev/null; wait' EXIT
if [ -z "$DISPLAY" ]; then
    number=$(mktemp)
    Xvfb -displayfd 3 -screen 0 1280x1024x24 3>"$number" 2>/dev/null &
    pids="$!"
    while [ ! -s "$number" ]; do sleep 0.1; done
    export DISPLAY=":$(cat "$number")"
    rm "$number"
fi
case "$1" in
test)
    dotnet test tests/AndroidResEdit.Tests --disable-build-servers
    ;;
start)
    dotnet build src/AndroidResEdit.csproj --disable-build-servers
    python3 stubs/web.py 8118 > /dev/null &
    pids="$pids $!"
    http_proxy=http://127.0.0.1:8118 mono src/bin/Debug/net48/AndroidResEdit.exe
    ;;
*)
    echo "usage: $0 test|start" >&2
    exit 2
    ;;
esac
