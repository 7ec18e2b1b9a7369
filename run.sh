#!/bin/bash
# Starts the program as an installed copy would run: writes what the installer would have
# written into Mono's registry (the KBS root, the MiniIDE folder), then runs DAvE3GUI.exe,
# under xvfb-run where there is no display. Build first with ./test.sh or dotnet build.
cd "$(dirname "$0")"
root=$PWD
export MONO_IOMAP=all
export MONO_REGISTRY_PATH=$root/build/registry

# regkey HIVE-FOLDER KEY [NAME VALUE]...: a key of Mono's file registry with string values.
regkey() {
	local dir="$1/$(echo "$2" | tr 'A-Z\\' 'a-z/')"
	shift 2
	mkdir -p "$dir"
	[ $# -eq 0 ] && return
	{
		echo "<values>"
		while [ $# -gt 1 ]; do
			echo "<value name=\"$1\" type=\"string\">$2</value>"
			shift 2
		done
		echo "</values>"
	} > "$dir/values.xml"
}
hklm=$MONO_REGISTRY_PATH/LocalMachine
regkey "$hklm" 'SOFTWARE\Pelrebex Technologies\DAvE Drive' ROOTNDISPATH "$root/build/kbs/" UNKNOWNICONPATH "$root/build/kbs/Images/blank.png"
regkey "$hklm" 'SOFTWARE\Pelrebex Technologies\MiniIDE' INSTALLDIR "$root/build/MiniIDE/"
regkey "$hklm" 'SOFTWARE\MemTool\4.0'
regkey "$HOME/.mono/registry/CurrentUser" 'SOFTWARE\Pelrebex Technologies\DAvE Drive'

cd build/DAvE3GUI
if [ -z "$DISPLAY" ]; then
	exec xvfb-run -a -s "-screen 0 1280x1024x24" mono DAvE3GUI.exe "$@"
fi
exec mono DAvE3GUI.exe "$@"
