#!/bin/sh
# Stand-in for the commerce system's installer: copies the sample database to a working folder,
# keeping one already there, and writes the registry values that InitializeCommerce reads into
# Mono's registry, pointing at that copy.
set -e
data="$HOME/.local/share/RebuildClientFile/commerce.xml"
mkdir -p "$(dirname "$data")"
[ -f "$data" ] || cp "$(dirname "$0")/commerce.xml" "$data"
for key in machinedatabase database; do
    mkdir -p "$HOME/.mono/registry/CurrentUser/software/valnelio/commerce/$key"
    echo "<values><value name=\"COMMERCE\" type=\"string\">$data</value></values>" > "$HOME/.mono/registry/CurrentUser/software/valnelio/commerce/$key/values.xml"
done
echo "Database: $data"
