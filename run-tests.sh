#!/usr/bin/env bash
# Builds the whole suite and runs every test project of Suite.sln under Mono and Xvfb.
# Last line: "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
bash .ci/mariadb.sh >/dev/null || { echo "MariaDB did not start"; exit 1; }
bash .ci/impresora.sh >/dev/null || { echo "No printer (CUPS) for the listings"; exit 1; }
[ -n "$(ls stubs/native/*.c 2>/dev/null)" ] && { make -s -C stubs/native || exit 1; }
sh stubs/native/dllmap.sh --global || exit 1
dotnet build Suite.sln -nologo -v q -clp:ErrorsOnly || exit 1
bash tools/layout.sh || exit 1
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1024x768x24 >/dev/null 2>&1 & XVFB=$!
  export DISPLAY=:97; sleep 1
fi
# Mono's file dialogs open on the user's desktop, which Windows always has: a missing one stops them with a message box.
mkdir -p "$HOME/Desktop"
# Windows paths (backslashes) reach the real folders through the path stand-in (stubs/native/iomap.c).
export LD_PRELOAD="$PWD/stubs/native/bin/libiomap.so"
# The runner is copied beside each test assembly, so that Application.StartupPath is the test folder.
runner=$(dirname "$(ls "$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)")
rm -rf tests/results; mkdir -p tests/results
status=0
for proj in $(grep -o 'tests[\\/][A-Za-z0-9.]*Tests[\\/][A-Za-z0-9.]*\.csproj' Suite.sln | tr '\\' '/'); do
  name=$(basename "$proj" .csproj)
  find "$runner" -maxdepth 1 -type f -exec cp -n {} "tests/bin/$name/" \;
  # A runner that dies by a signal (exit above 128, or Mono's crash text), not by a failed test, runs once more.
  for vez in 1 2; do
    (cd "tests/bin/$name" && timeout -k 30 1200 mono xunit.console.exe "$name.dll" -noshadow -parallel none \
       -xml "../../results/$name.xml" >"../../results/$name.log" 2>&1); rc=$?
    cat "tests/results/$name.log"
    [ $vez = 1 ] && { [ $rc -gt 128 ] || grep -q "^Got a SIG" "tests/results/$name.log"; } || break
    echo "$name: the test runner died (exit $rc), not a failed test: running it once more"
  done
  [ $rc = 0 ] || { echo "$name: exit $rc"; status=1; }
done
python3 - <<'PY'
import glob, xml.etree.ElementTree as ET
p = f = 0
for x in glob.glob("tests/results/*.xml"):
    for a in ET.parse(x).getroot().iter("assembly"):
        p += int(a.get("passed", 0)); f += int(a.get("failed", 0)) + int(a.get("errors", 0))
        for t in a.iter("test"):
            if t.get("result") == "Fail": print("FAILED", t.get("name"), "|", (t.findtext(".//message") or "")[:300].replace("\n", " "))
print(f"{p} passed, {f} failed")
PY
[ -n "${XVFB:-}" ] && kill $XVFB 2>/dev/null
exit $status
