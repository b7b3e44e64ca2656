#!/bin/sh
# Stand-in for the vendor's update site: serves an update description naming VERSION, the updater
# stand-in (stubs/Updater) and the program, under http://127.0.0.1:${PORT:-80}/Updater/updater-se/,
# with a plain local HTTP server. Build the solution first. Usage: stubs/update-site.sh [VERSION]
set -e
here=$(cd "$(dirname "$0")" && pwd)
version=${1:-1.0.0.1}
port=${PORT:-80}
root=${SITE_ROOT:-/tmp/dsh-update-site}
site="$root/Updater/updater-se"
mkdir -p "$site"
cp "$here/Updater/bin/Debug/net48/updater.exe" "$site/updater.exe"
cp "$here/../DeleteSkypeHistory/bin/Debug/net48/DeleteSkypeHistory.exe" "$site/DeleteSkypeHistory.exe"
cat > "$site/updater.xml" <<XML
<updater>
  <version>$version</version>
  <updaterUrl>http://vendor.example/Updater/updater-se/updater.exe</updaterUrl>
  <applicationUrl>http://vendor.example/Updater/updater-se/DeleteSkypeHistory.exe</applicationUrl>
</updater>
XML
exec python3 -m http.server "$port" --bind 127.0.0.1 --directory "$root"
