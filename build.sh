#!/usr/bin/env bash
# Builds everything and runs the tests. Installs Mono and SQLite the first time (needs root and apt).
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! ls /usr/lib/*-linux-gnu/libsqlite3.so >/dev/null 2>&1; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete libsqlite3-dev >/dev/null
fi
[ -d 001_DRABEZAMobile/node_modules ] || npm install --prefix 001_DRABEZAMobile --no-audit --no-fund
dotnet build DRABEZAMobile.sln -nologo -v q
dotnet test tests/DRABEZAMobile.Tests --no-build -nologo "$@"
