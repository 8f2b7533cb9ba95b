#!/usr/bin/env bash
# Starts di Book under Mono. Builds it when it is not built yet, lays the stand-in host files
# beside the program (DIAdaptations.xml, the English language file and, when missing, the gallery
# database with two gallery folders), starts the stand-in printer, and runs it under Xvfb when
# there is no display.
set -e
here=$(cd "$(dirname "$0")" && pwd)
app="$here/../src/bin/Debug"
[ -f "$app/diBook.exe" ] || dotnet build "$here/../src/diBook.csproj" -nologo -v q
cp "$here/DIAdaptations.xml" "$app/"
mkdir -p "$app/Language"
cp "$here/Language/English.xml" "$app/Language/"
[ -f "$app/Gallery/GalleryPresentation.mdb" ] || python3 "$here/make_gallery_db.py" "$app/Gallery/GalleryPresentation.mdb" "$app/Gallery/Family" "$app/Gallery/Travel"
bash "$here/printer.sh" || echo "start.sh: no printer queue could be set up (needs root); the page editor needs one" >&2
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1600x1200x24" mono "$app/diBook.exe"
fi
exec mono "$app/diBook.exe"
