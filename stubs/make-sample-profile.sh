#!/bin/sh
# Stand-in for the Skype client's data: makes the sample Skype profile that the program works on,
# <ApplicationData>/Skype/sample.owner/ with main.db (from sample-profile.sql) and config.xml.
# Under Mono ApplicationData is $XDG_CONFIG_HOME, or ~/.config when that is not set.
set -e
here=$(cd "$(dirname "$0")" && pwd)
profile="${XDG_CONFIG_HOME:-$HOME/.config}/Skype/sample.owner"
mkdir -p "$profile"
rm -f "$profile/main.db" "$profile"/*.backup
python3 -c 'import sqlite3, sys; db = sqlite3.connect(sys.argv[1]); db.executescript(open(sys.argv[2]).read()); db.close()' \
    "$profile/main.db" "$here/sample-profile.sql"
now=$(date +%s)
cat > "$profile/config.xml" <<XML
<?xml version="1.0" encoding="utf-8"?>
<config timestamp="$now">
  <RecentSyncState>$((now - 2592000));$now</RecentSyncState>
</config>
XML
echo "$profile"
