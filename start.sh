#!/usr/bin/env bash
# Starts LMAN.exe under mono with the stand-ins of stubs/ (see README.md): stubs/bin first on
# PATH (sc, taskkill, explorer.exe, xdg-open), LMANService registered at the output folder with
# the sc create that Helper.RecordLMANServiceToSystem issues and started as its "start= auto"
# would, and the refusing licence server. Without a display it runs under xvfb-run.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out="$here/bin"
[ -f "$out/LMAN.exe" ] || dotnet build "$here/LMAN.sln"
export PATH="$here/stubs/bin:$PATH" MONO_IOMAP=all
sc delete LMANService > /dev/null 2>&1 || true
sc create LMANService Binpath= "$out\LMANService.exe" Displayname= "LMANService" start= auto
sc Description LMANService "LMANService"
sc start LMANService > /dev/null || true
for _ in $(seq 50); do [ -f "$out/LMANServer.config" ] && break; sleep 0.2; done
mono "$out/LicenceServer.exe" &
licence=$!
trap 'kill $licence 2> /dev/null' EXIT
if [ -n "$DISPLAY" ]; then mono "$out/LMAN.exe"; else xvfb-run -a mono "$out/LMAN.exe"; fi
