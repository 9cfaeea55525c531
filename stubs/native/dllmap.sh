#!/bin/sh
# Puts the <dllmap> lines of dllmap.config (beside this script) into the .config file given
# (an assembly's <Name>.exe.config or <Name>.dll.config in its output folder): writes
# dllmap.config there when the file does not exist, adds the lines before </configuration> when
# it has none yet, and leaves it alone otherwise. Run by Native.props after each build.
mapa="$(dirname "$0")/dllmap.config"
destino="$1"
if [ ! -f "$destino" ]; then
    cp "$mapa" "$destino"
elif ! grep -q '<dllmap ' "$destino"; then
    awk 'NR == FNR { if ($0 ~ /<dllmap /) m = m $0 "\n"; next }
         /<\/configuration>/ && !hecho { printf "%s", m; hecho = 1 }
         { print }' "$mapa" "$destino" > "$destino.tmp" && mv "$destino.tmp" "$destino"
fi
