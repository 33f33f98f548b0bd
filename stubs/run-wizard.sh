#!/bin/bash
# Starts the wizard (built if needed) on the installation disc as the code expects it, with the
# stand-ins of stubs/:
#   disc/                        the disc (git-ignored): the driver INF stand-in at InfFile and the
#                                application's package PTPublisher.msi (PTPAppName + ".msi");
#   disc/DiscInstaller/          the program, with the runtime stand-in References/vcredist_x86.exe;
#   stubs/path/msiexec.exe       on PATH;
#   the registration stand-in server on 127.0.0.1, its address written into RegistrationPage in
#   disc/DiscInstaller/DiscInstaller.exe.config; it stops when the wizard closes.
# The simulated machine is the folder $DISCINSTALLER_HOST (default: discinstaller-host in the temp
# folder); registrations end up in registrations.txt there.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
dotnet build src/DiscInstaller.csproj -nologo -v q
dotnet build stubs/RegistrationServer/RegistrationServer.csproj -nologo -v q

disc="$root/disc"
rm -rf "$disc"
mkdir -p "$disc/DiscInstaller/References"
cp -r src/bin/Debug/net48/. "$disc/DiscInstaller/"
cp stubs/disc/References/vcredist_x86.exe "$disc/DiscInstaller/References/"
cp stubs/disc/TorlafenSE3.inf "$disc/"
: > "$disc/PTPublisher.msi"

export DISCINSTALLER_HOST="${DISCINSTALLER_HOST:-${TMPDIR:-/tmp}/discinstaller-host}"
mkdir -p "$DISCINSTALLER_HOST"
export MONO_IOMAP=all
export PATH="$root/stubs/path:$PATH"

mono stubs/RegistrationServer/bin/Debug/net48/RegistrationServer.exe "$DISCINSTALLER_HOST/registrations.txt" > "$disc/registration-server.log" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
url=""
for _ in $(seq 100); do
    url=$(head -n 1 "$disc/registration-server.log")
    [ -n "$url" ] && break
    sleep 0.1
done
[ -n "$url" ] || { echo "the registration stand-in server did not start" >&2; exit 1; }
sed -i "/name=\"RegistrationPage\"/,/<\/value>/ s#<value>.*</value>#<value>$url</value>#" "$disc/DiscInstaller/DiscInstaller.exe.config"
echo "Simulated machine: $DISCINSTALLER_HOST   registration server: $url"
mono "$disc/DiscInstaller/DiscInstaller.exe"
