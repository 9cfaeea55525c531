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
DFS 018_EULA2003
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
# DLD's and PRISAVIA's shipped templates, PRISAVIA's clips; the folders that CDA writes its pictures and templates to.
if [ -d out/DLD ]; then cp -r 015_JALNENOR/Templates out/DLD/; fi
if [ -d out/PRISAVIA ]; then cp -r 001_SyvaDex/Templates 001_SyvaDex/Clips out/PRISAVIA/; fi
if [ -d out/CDA ]; then mkdir -p out/CDA/{Templates,BackgroundImages}{,12,15}; fi
# 004's advertising templates, read as Publicity\TX-PUBLICIDAD-*.TXT beside Mantenimientos.exe
cp -r 004_Mantenimientos/Publicity out/DFS/
# the folders the programs write to by default without making them
for d in DFS/Config DFS/Tx_Offline DFS/BackupBD DLD/Config RGI/FtpExportLine RGI/FtpExportNoUpload; do mkdir -p "out/$d"; done
