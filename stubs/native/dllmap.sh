#!/bin/sh
# Puts the <dllmap> lines of dllmap.config (beside this script) into the .config file given
# (an assembly's <Name>.exe.config or <Name>.dll.config in its output folder): writes
# dllmap.config there when the file does not exist, adds the lines before </configuration> when
# it has none yet, and leaves it alone otherwise. Run by Native.props after each build.
# With --global it adds the lines to Mono's own /etc/mono/config instead: Mono drops the <dllmap>
# lines of a program's config when the program saves its settings (run-tests.sh does this).
mapa="$(dirname "$0")/dllmap.config"
destino="$1"
if [ "$destino" = "--global" ]; then
    destino=/etc/mono/config
    grep -q 'libcommL.so' "$destino" || sed -i 's#^</configuration>#'"$(grep '<dllmap ' "$mapa" | tr -d '\n')"'\n</configuration>#' "$destino"
    exit 0
fi
if [ ! -f "$destino" ]; then
    cp "$mapa" "$destino"
elif ! grep -q '<dllmap ' "$destino"; then
    awk 'NR == FNR { if ($0 ~ /<dllmap /) m = m $0 "\n"; next }
         /<\/configuration>/ && !hecho { printf "%s", m; hecho = 1 }
         { print }' "$mapa" "$destino" > "$destino.tmp" && mv "$destino.tmp" "$destino"
fi
