#!/bin/sh
# Stand-in PDF printer for Mono's printing, which needs a CUPS printer even for a preview: runs a
# private CUPS server (Debian's cups-daemon) in the foreground on 127.0.0.1:PORT with one queue,
# "PDF", whose jobs are written as PDF to DIR/out/print.pdf. Clients find it through
# CUPS_SERVER=127.0.0.1:PORT.   Usage: print-server.sh DIR [PORT]
set -e
DIR=$(mkdir -p "$1" && cd "$1" && pwd); PORT=${2:-8631}
HERE=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$DIR/ppd" "$DIR/spool" "$DIR/tmp" "$DIR/cache" "$DIR/state" "$DIR/out"
chmod 777 "$DIR/out"; chmod 1777 "$DIR/tmp"
rm -f "$DIR/out/print.pdf"
printf 'Listen 127.0.0.1:%s\nLogLevel warn\nWebInterface No\nBrowsing No\n<Location />\nOrder allow,deny\nAllow all\n</Location>\n' "$PORT" > "$DIR/cupsd.conf"
printf 'ServerRoot %s\nRequestRoot %s/spool\nTempDir %s/tmp\nCacheDir %s/cache\nStateDir %s/state\nErrorLog %s/error_log\nAccessLog %s/access_log\nPageLog %s/page_log\nFileDevice Yes\n' \
  "$DIR" "$DIR" "$DIR" "$DIR" "$DIR" "$DIR" "$DIR" "$DIR" > "$DIR/cups-files.conf"
printf '<DefaultPrinter PDF>\nInfo PDF file printer\nDeviceURI file://%s/out/print.pdf\nState Idle\nAccepting Yes\n</DefaultPrinter>\n' "$DIR" > "$DIR/printers.conf"
cat > "$DIR/ppd/PDF.ppd" <<PPD
*PPD-Adobe: "4.3"
*FormatVersion: "4.3"
*FileVersion: "1.0"
*LanguageVersion: English
*LanguageEncoding: ISOLatin1
*PCFileName: "PDF.PPD"
*Manufacturer: "Stand-in"
*Product: "(PDF file)"
*ModelName: "PDF file printer"
*ShortNickName: "PDF file printer"
*NickName: "PDF file printer"
*PSVersion: "(3010.000) 0"
*LanguageLevel: "3"
*ColorDevice: True
*DefaultColorSpace: RGB
*FileSystem: False
*LandscapeOrientation: Plus90
*TTRasterizer: Type42
*cupsFilter: "application/postscript 0 $HERE/print-pdf-filter"
*OpenUI *PageSize/Media Size: PickOne
*OrderDependency: 10 AnySetup *PageSize
*DefaultPageSize: A4
*PageSize A4/A4: "<</PageSize[595 842]/ImagingBBox null>>setpagedevice"
*PageSize Letter/US Letter: "<</PageSize[612 792]/ImagingBBox null>>setpagedevice"
*CloseUI: *PageSize
*OpenUI *PageRegion: PickOne
*OrderDependency: 10 AnySetup *PageRegion
*DefaultPageRegion: A4
*PageRegion A4/A4: "<</PageSize[595 842]/ImagingBBox null>>setpagedevice"
*PageRegion Letter/US Letter: "<</PageSize[612 792]/ImagingBBox null>>setpagedevice"
*CloseUI: *PageRegion
*DefaultImageableArea: A4
*ImageableArea A4/A4: "18 36 577 806"
*ImageableArea Letter/US Letter: "18 36 594 756"
*DefaultPaperDimension: A4
*PaperDimension A4/A4: "595 842"
*PaperDimension Letter/US Letter: "612 792"
PPD
exec cupsd -f -c "$DIR/cupsd.conf" -s "$DIR/cups-files.conf"
