#!/usr/bin/env bash
# Starts the phone's stand-in (stubs/Device) with the app on it. Unless NORROTEC_API_URL is already set,
# the device first starts the stand-in API server (stubs/NorrotecApi) in the same process on 127.0.0.1
# at a free port and sets NORROTEC_API_URL=http://127.0.0.1:PORT/api for the app; the server's log
# (e.g. "SMS to <phone>: <code>") shows in this terminal.
# Usage: stubs/Device/start.sh [--deeplink URL] [--device-dir DIR]
# Then type commands, one a line (or pipe them in): screen | tap N | tap TEXT | type N TEXT |
# pick N ITEM | back | deeplink URL | photo FILE | web TEXT | quit
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$here/Stubs.Device.csproj" -nologo -v quiet -clp:ErrorsOnly >&2
exec dotnet "$here/bin/Debug/net10.0/Stubs.Device.dll" "$@"
