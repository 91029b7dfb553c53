#!/bin/bash
# Starts the program under Mono. Builds it when missing, installs the data folder on first run
# (stands in for the installer) and registers stubs/xdg-open as the default browser.
# IPOD_DRIVE, when set, names the stand-in iPod folder.
set -e
root="$(cd "$(dirname "$0")" && pwd)"
exe="$root/src/bin/Debug/Vocab1.exe"
[ -f "$exe" ] || dotnet build "$root/src"

# The installer: the data folder is $XDG_CONFIG_HOME/dorroLin (Mono's ApplicationData).
data="${XDG_CONFIG_HOME:-$HOME/.config}/dorroLin"
if [ ! -d "$data" ]; then
	mkdir -p "$data"
	cp -r "$root/src/data/." "$data/"
	mkdir -p "$data/MyWords" "$data/MyNotes" "$data/WordLists" "$data/Notes/dorroLinData"
fi

# Mono's registry: HKCR\htmlfile\shell\open\command = "<stubs>/xdg-open" "%1".
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-${XDG_CONFIG_HOME:-$HOME/.config}/dorroLin-registry}"
key="$MONO_REGISTRY_PATH/ClassesRoot/htmlfile/shell/open/command"
mkdir -p "$key"
browser="$(printf '%s' "$root/stubs/xdg-open" | sed 's/&/\&amp;/g; s/</\&lt;/g; s/>/\&gt;/g')"
printf '<values>\n<value name="" type="string">&quot;%s&quot; &quot;%%1&quot;</value>\n</values>\n' "$browser" > "$key/values.xml"

export MONO_IOMAP=all
[ -z "$IPOD_DRIVE" ] || export IPOD_DRIVE

if [ -n "$DISPLAY" ]; then
	exec mono "$exe" "$@"
else
	exec xvfb-run -a mono "$exe" "$@"
fi
