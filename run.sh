#!/usr/bin/env bash
# Builds and runs Nexus Trade Manager on Linux, under Mono and Xvfb, against the stand-in server
# in stubs/ (there is no network here).
#   bash run.sh test     installs what is missing, builds and runs the tests
#   bash run.sh start    installs what is missing, builds and opens the program
set -euo pipefail
cd "$(dirname "$0")"
modo="${1:-start}"

# Mono, the drawing library of its Windows Forms, a virtual display and SQLite, from Debian.
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || [ ! -e /usr/lib/libgdiplus.so ] || ! ldconfig -p | grep libsqlite3.so.0 >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb libgdiplus libsqlite3-0 >/dev/null
fi

porta="${NEXUS_PORTA:-8765}"
python3 stubs/server.py "$porta" &
server=$!
xvfb=""
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1400x900x24 >/dev/null 2>&1 &
  xvfb=$!
  export DISPLAY=:99
fi
trap 'kill $server $xvfb 2>/dev/null || true' EXIT
for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/"$porta") 2>/dev/null && break; sleep 0.1; done

export NEXUS_URL_UEX="http://127.0.0.1:$porta/2.0/"
export NEXUS_URL_MINING="http://127.0.0.1:$porta/mining/mining.json"
export NEXUS_URL_AGGIORNAMENTI="http://127.0.0.1:$porta/download/version.json"

case "$modo" in
  test)
    # The tests get a data folder of their own (database and news state), not the user's.
    XDG_DATA_HOME="$(mktemp -d)" dotnet test tests
    ;;
  start)
    dotnet build src -v q -nologo
    mono src/bin/Debug/net48/NexusTradeManager.exe
    ;;
  *)
    echo "usage: bash run.sh test|start" >&2
    exit 2
    ;;
esac
