# Starts the SQL Server stand-in (sourced by test.sh and start.sh): standin_start DBFILE, standin_stop.
# The port is the one Settings.CarsConnectionString names.
STANDIN_PORT=14330
standin_start() {
  dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll --port "$STANDIN_PORT" --db "$1" \
    --schema 002_MyGarage/Database/Cars.sql > "${1%.db}.log" 2>&1 &
  STANDIN_PID=$!
  disown "$STANDIN_PID"
  for _ in $(seq 1 100); do
    (exec 3<>/dev/tcp/127.0.0.1/$STANDIN_PORT) 2>/dev/null && return 0
    kill -0 "$STANDIN_PID" 2>/dev/null || { cat "${1%.db}.log"; return 1; }
    sleep 0.2
  done
  return 1
}
standin_stop() { kill "$STANDIN_PID" 2>/dev/null || true; }
