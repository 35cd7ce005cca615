#!/usr/bin/env bash
# Starts part NNN as a user would, e.g. ./run.sh 003. It builds the part, writes the settings into a
# scratch registry (SamplesFolder: a fresh copy of stubs/Samples; DllFolder: the program's output
# folder; License, LicensePath, LicensePwd: empty) and runs the program with Mono. For 002 it starts
# fastcgi-mono-server4 behind nginx on 127.0.0.1 (port $PORT, 8080 if unset) and prints the URL.
set -eu
cd "$(dirname "$0")"
root=$(pwd)
case "${1:-}" in
  001) project=001_Sample/AutoLearningDemo.csproj; exe=AutoLearningDemo.exe ;;
  002) project=002_DataCaptureWebService/DataCaptureWebService.csproj ;;
  003) project=003_Hello/Hello.csproj; exe=Hello.exe ;;
  005) project=005_Sample/VisualComponentsSample.csproj; exe=VisualComponentsSample.exe ;;
  006) project=006_Sample/MultiCoreProcessing.csproj; exe=MultiCoreProcessing.exe ;;
  007) project=007_Sample/InvoiceSample.csproj; exe=InvoiceSample.exe ;;
  009) project=009_Sample/ProjectViewer.csproj; exe=ProjectViewer.exe ;;
  *) echo "usage: $0 NNN, NNN one of: 001 002 003 005 006 007 009" >&2; exit 2 ;;
esac
dotnet build "$project" -nologo -v q -clp:ErrorsOnly
out="$root/$(dirname "$project")/bin/Debug/net48"
webroot="$root/002_DataCaptureWebService/src/DataCaptureWebService"
[ "$1" = 002 ] && out="$webroot/bin"
scratch=$(mktemp -d /tmp/samples-run.XXXXXX)
cp -r stubs/Samples "$scratch/Samples"
key="$scratch/registry/LocalMachine/software/torlatix/sdk/12/flexicapture engine/samples"
mkdir -p "$key"
cat > "$key/values.xml" <<XML
<values>
  <value name="DllFolder" type="string">$out</value>
  <value name="License" type="string"></value>
  <value name="LicensePath" type="string"></value>
  <value name="LicensePwd" type="string"></value>
  <value name="SamplesFolder" type="string">$scratch/Samples</value>
</values>
XML
export MONO_REGISTRY_PATH="$scratch/registry" MONO_IOMAP=all
echo "Samples folder: $scratch/Samples"
if [ "$1" != 002 ]; then
  exec mono "$out/$exe"
fi
port=${PORT:-8080}
chmod 755 "$scratch"
mkdir -p "$scratch/nginx"
cat > "$scratch/nginx.conf" <<CONF
daemon off;
pid $scratch/nginx/nginx.pid;
error_log $scratch/nginx/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $scratch/nginx/body;
  fastcgi_temp_path $scratch/nginx/fastcgi;
  proxy_temp_path $scratch/nginx/proxy;
  uwsgi_temp_path $scratch/nginx/uwsgi;
  scgi_temp_path $scratch/nginx/scgi;
  client_max_body_size 16m;
  server {
    listen 127.0.0.1:$port;
    root $webroot;
    location / {
      index Default.aspx;
      fastcgi_index Default.aspx;
      fastcgi_pass 127.0.0.1:$((port + 1));
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$webroot" /socket=tcp:127.0.0.1:$((port + 1)) /printlog=False &
server=$!
nginx -c "$scratch/nginx.conf" -p "$scratch/nginx" &
front=$!
trap 'kill $front $server 2>/dev/null' EXIT INT TERM
echo "Web app: http://127.0.0.1:$port/Default.aspx"
echo "Post an image: curl -F imageFile=@<image> http://127.0.0.1:$port/ProcessPostedImage.ashx"
wait
