#!/usr/bin/env bash
# Starts the app in the Android host (builds first when needed). Typed lines act as the outside world; `quit` ends it.
# Settings (defaults only when unset): DRABEZA_FLURRY_API_KEY, ANDROID_DATA, DRABEZA_COURSES_URL
# (also DRABEZA_COURSES_TOKEN / DRABEZA_COURSES_PASSWORD for the course service; no default).
set -euo pipefail
cd "$(dirname "$0")"
host=stubs/AndroidHost/bin/Debug/net48/AndroidHost.exe
app=001_DRABEZAMobile/bin/Debug/net48/DRABEZAMobile.dll
stamp=stubs/AndroidHost/obj/start.stamp
if [ ! -f "$host" ] || [ ! -f "$app" ] || [ ! -f "$stamp" ] || [ -n "$(find 001_DRABEZAMobile 002_ComFlurryAndroid stubs/Android stubs/AndroidHost \
	-newer "$stamp" -type f ! -path '*/bin/*' ! -path '*/obj/*' -print -quit)" ]; then
	[ -d 001_DRABEZAMobile/node_modules ] || npm install --prefix 001_DRABEZAMobile --no-audit --no-fund >/dev/null
	out=$(dotnet build DRABEZAMobile.sln -nologo -v q 2>&1) || { echo "$out" >&2; exit 1; }
	touch "$stamp"
fi
export DRABEZA_FLURRY_API_KEY="${DRABEZA_FLURRY_API_KEY-demo-key}"
export ANDROID_DATA="${ANDROID_DATA-/tmp/drabeza-android-data}"
export DRABEZA_COURSES_URL="${DRABEZA_COURSES_URL-http://127.0.0.1:8765/SISCourses.asmx}"
exec mono "$host" "$app"
