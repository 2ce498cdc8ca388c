#!/usr/bin/env bash
# Starts SendMedClient with its stand-ins: the GSM modem (stubs/modem.py, on a pseudo-terminal)
# and the INPS SMS service (stubs/inps.py, settings and PINs in stubs/inps.ini).
#   bash stubs/start.sh
# Builds the program if needed, issues kpsms_ and "SMS Auth Token.cer" in its folder when missing,
# starts the modem, and runs the program under Mono on $DISPLAY (under Xvfb when there is none)
# in a private mount namespace whose /dev holds no serial port but the modem, as /dev/ttyUSB0.
# Stops the modem when the program exits. Needs root (unshare, mount).
# The program runs under the Italian culture (LANG=it_IT.UTF-8), whatever the machine's locale:
# its dates are written gg/mm/aaaa and parsed with the current culture.
# The installed PDF viewer (xpdf) stands for Acrobat Reader: it is registered in Mono's registry
# (MONO_REGISTRY_PATH, in the program's folder) under HKLM\Software\Adobe\Acrobat Reader\<version>,
# and stubs/shellopen.c hands the PDFs that the program opens to xdg-open.
set -euo pipefail
radice="$(cd "$(dirname "$0")/.." && pwd)"
stato="$radice/stubs/state"
bin="$radice/SendMedClient/bin/Debug"

if [ "${1:-}" = "--dentro" ]; then
	# In the private namespace: a /dev without the machine's serial ports, plus the modem.
	dev="$(mktemp -d)"
	mount -t tmpfs -o mode=755 sendmed-dev "$dev"
	for voce in /dev/* /dev/.[!.]*; do
		[ -e "$voce" ] || [ -L "$voce" ] || continue
		nome="${voce#/dev/}"
		case "$nome" in ttyS[0-9]*|ttyUSB*|ttyACM*) continue ;; esac
		if mountpoint -q "$voce"; then
			mkdir "$dev/$nome"
			mount --rbind "$voce" "$dev/$nome"
		else
			cp -a "$voce" "$dev/"
		fi
	done
	ln -s "$2" "$dev/ttyUSB0"
	mount --move "$dev" /dev
	cd "$bin"
	exec env -u LC_ALL LANG=it_IT.UTF-8 MONO_IOMAP=all LD_PRELOAD="$stato/ptyshim.so $stato/shellopen.so" MONO_REGISTRY_PATH="$bin/registry" mono SendMedClient.exe
fi

mkdir -p "$stato"
if [ ! -f "$bin/SendMedClient.exe" ] || [ -n "$(find "$radice"/{BaseType,DataType,SendMedClient,UtilityLib} -newer "$bin/SendMedClient.exe" -type f -not -path '*/bin/*' -not -path '*/obj/*' | head -n 1)" ]; then
	dotnet build "$radice/SendMedClient.slnx"
fi
if [ ! -f "$stato/ptyshim.so" ] || [ "$radice/stubs/ptyshim.c" -nt "$stato/ptyshim.so" ]; then
	gcc -shared -fPIC -o "$stato/ptyshim.so" "$radice/stubs/ptyshim.c" -ldl
fi
if [ ! -f "$stato/shellopen.so" ] || [ "$radice/stubs/shellopen.c" -nt "$stato/shellopen.so" ]; then
	gcc -shared -fPIC -o "$stato/shellopen.so" "$radice/stubs/shellopen.c" -ldl
fi
# Acrobat Reader's key, with the version of the PDF viewer that is installed; none without one.
acrobat="$bin/registry/LocalMachine/software/adobe/acrobat reader"
rm -rf "$acrobat"
if command -v xpdf >/dev/null; then
	mkdir -p "$acrobat/$(dpkg-query -W -f='${Version}' xpdf)"
fi
python3 "$radice/stubs/inps.py" --provision "$bin"

numero="$(python3 -c 'import sys, xml.etree.ElementTree as et
v = [e.get("value") for e in et.parse(sys.argv[1]).iter("add") if e.get("key") == "NUM_JSM_SERVER"]
print(v[0] if v else "")' "$bin/SendMedClient.exe.config")"
if [ -z "$numero" ]; then
	echo "NUM_JSM_SERVER is missing in $bin/SendMedClient.exe.config" >&2
	exit 1
fi

python3 "$radice/stubs/modem.py" --inps "$numero" >"$stato/pty" 2>>"$stato/modem.log" &
modem=$!
trap 'kill $modem 2>/dev/null || true' EXIT
for _ in $(seq 50); do
	[ -s "$stato/pty" ] && break
	sleep 0.1
done
pty="$(head -n 1 "$stato/pty")"
echo "modem stand-in on $pty (log: $stato/modem.log), INPS stand-in at $numero"

if [ -n "${DISPLAY:-}" ]; then
	unshare -m bash "$0" --dentro "$pty"
else
	xvfb-run -a unshare -m bash "$0" --dentro "$pty"
fi
