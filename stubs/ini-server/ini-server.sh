#!/bin/sh
# Stand-in for the Solaris ini server (a git server that cannot be had here): a bare git
# repository on this machine, and SolarisIniMap in the working folder as its clone, which is
# where GitBridge pulls and pushes with the git that the variable GIT names.
# Usage: ini-server.sh WORKING_FOLDER [REPOSITORY]   (REPOSITORY: WORKING_FOLDER/ini-server.git)
set -e
pasta=$(cd "${1:-.}" && pwd)
repositorio=${2:-$pasta/ini-server.git}
if [ ! -d "$repositorio" ]; then
    git init -q --bare "$repositorio"
    inicio=$(mktemp -d)
    git clone -q "$repositorio" "$inicio/SolarisIniMap" 2>/dev/null
    echo "Inis e mapeamentos de cada Solaris, uma pasta por serial." > "$inicio/SolarisIniMap/LEIAME.txt"
    git -C "$inicio/SolarisIniMap" add LEIAME.txt
    git -C "$inicio/SolarisIniMap" -c user.name=Solaris -c user.email=solaris@localhost commit -q -m "Servidor de ini"
    git -C "$inicio/SolarisIniMap" push -q origin HEAD
    rm -rf "$inicio"
fi
if [ ! -d "$pasta/SolarisIniMap/.git" ]; then
    git clone -q "$repositorio" "$pasta/SolarisIniMap"
    git -C "$pasta/SolarisIniMap" config user.name "Solaris Service"
    git -C "$pasta/SolarisIniMap" config user.email "service@localhost"
fi
