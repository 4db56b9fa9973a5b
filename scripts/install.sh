#!/bin/bash
# Installs what the build and the tests need (Debian packages) and puts the data files in place
# under CommonAppData, which is /usr/share under Mono.
set -e
cd "$(dirname "$0")/.."
PACKAGES="mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth sqlite3 libsqlite3-0"
if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $PACKAGES
fi
DATA=/usr/share
mkdir -p "$DATA/Bravavan Technologies" "$DATA/Brightfield Software" "$DATA/Brightfield Systems"
rm -f "$DATA/Bravavan Technologies/BravavanLocale.db"
sqlite3 "$DATA/Bravavan Technologies/BravavanLocale.db" < MAWDictionary/BravavanLocale.sql
cp SSHLoggerLib/LoggerProperties.xml "$DATA/Brightfield Software/"
[ -f "$DATA/Brightfield Systems/License.db" ] || sqlite3 "$DATA/Brightfield Systems/License.db" < LicenseManagerLib/License.sql
[ -f "$DATA/Brightfield Systems/SoftwareProperties.xml" ] || cp LicenseManagerLib/SoftwareProperties.xml "$DATA/Brightfield Systems/"
