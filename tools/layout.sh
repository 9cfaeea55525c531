#!/usr/bin/env bash
# Lays the built programs out in one folder tree, out/<folder>/, under the folder names by which
# they find each other (..\RGI\, \DORROREL\DORROREL.exe, \LBS\LBS.exe, \DLD\DLD.exe, ...).
set -euo pipefail
cd "$(dirname "$0")/.."
while read -r carpeta proyecto; do
  [ -d "$proyecto/bin/Debug" ] || continue
  mkdir -p "out/$carpeta"
  cp -r "$proyecto/bin/Debug/." "out/$carpeta/"
done <<'MAPA'
DFS 025_assemblydfs
DFS 013_Mantenimientos
DFS 024_SchedulerComs
DFS 004_Mantenimientos
RGI 003_RGI
DORROREL 011_DORROREL
LBS 012_LBS
DLD 015_JALNENOR
PRISAVIA 001_SyvaDex
CDA 022_ColorAdvertisingDesigner
MAPA
# the folders the programs write to by default without making them
for d in DFS/Config DFS/Tx_Offline DFS/BackupBD DLD/Config DLD/Templates PRISAVIA/Templates PRISAVIA/Clips \
  CDA/BackgroundImages CDA/BackgroundImages12 CDA/BackgroundImages15 RGI/FtpExportLine RGI/FtpExportNoUpload; do mkdir -p "out/$d"; done
