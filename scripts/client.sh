#!/usr/bin/env bash
# Builds (if needed) and starts the ZENDEVIA client under Mono, against the server that scripts/server.sh starts
# (server URL and the user the session is asked for: 006_Client/App.config, copied as ZENDEVIA.Client.exe.config).
# Without a display it runs in a virtual one (xvfb-run).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build 006_Client/ZENDEVIA.Client.csproj -c Debug -nologo -v q
exe=006_Client/bin/Debug/net48/ZENDEVIA.Client.exe
if [ -n "${DISPLAY:-}" ]; then
  exec mono "$exe" "$@"
else
  exec xvfb-run -a mono "$exe" "$@"
fi
