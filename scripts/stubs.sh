# Sourced by test.sh and start.sh: installs what is missing, then offers start_stubs, which starts
# the stand-ins of stubs/ (SQL Server on 127.0.0.1:1433, the web as an HTTP proxy on :8080) and
# stops them when the calling script ends.
if ! command -v mono >/dev/null || ! command -v mcs >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v gcc >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth gcc >/dev/null
fi

# start_stubs DBFILE UPDATE_DIR BINDIR: wininet stand-in into BINDIR, AutoUpdate stand-in into UPDATE_DIR
start_stubs() {
    gcc -shared -fPIC -o "$3/libwininet.so" stubs/wininet.c
    mcs -nologo -out:"$2/AutoUpdate.exe" stubs/AutoUpdate.cs
    export UPDATE_DIR=$2
    python3 stubs/sqlserver.py "$1" 1433 &
    python3 stubs/web.py 8080 2>/dev/null &
    trap 'kill $(jobs -p) 2>/dev/null' EXIT
    for port in 1433 8080; do
        until python3 -c "import socket; socket.create_connection(('127.0.0.1', $port))" 2>/dev/null; do sleep 0.2; done
    done
    export http_proxy=http://127.0.0.1:8080 MONO_IOMAP=all
}
