#!/usr/bin/env bash
# Builds (if needed) and starts the ZENDEVIA server in the foreground: it deploys its database on first start
# (PostgreSQL from scripts/services.sh) and serves the process endpoint http://127.0.0.1:5080/process
# (settings: 008_ZENDEVIAServer/App.config, copied beside the program as ZENDEVIA.Server.dll.config).
# Ctrl+C or SIGTERM stops it.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build 008_ZENDEVIAServer/ZENDEVIA.Server.csproj -c Debug -nologo -v q
exec dotnet 008_ZENDEVIAServer/bin/Debug/net10.0/ZENDEVIA.Server.dll "$@"
