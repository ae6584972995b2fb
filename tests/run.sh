# Runs the built program as the README starts it, one check a job.
cd "$(dirname "$0")/.."
pass=0 fail=0
ok() { if [ "$1" = "$2" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $3: $1"; fi; }
# Always called in a subshell, so that $! is the program itself.
run() { MONO_IOMAP=all exec mono bin/Debug/net48/launch_at_shellto.exe "$@" 2>/dev/null; }
# Starts the program with $2, presses OK on the box titled $1 and checks that it exits 0.
box() {
  run "$2" & p=$!
  for i in $(seq 30); do
    sleep 1
    for w in $(xdotool search --name . 2>/dev/null); do
      if [ "$(xdotool getwindowname $w)" = "$1" ]; then xdotool key --window $w Return 2>/dev/null; wait $p; ok $? 0 "$1"; return; fi
    done
  done
  kill $p; ok "no box" box "$1"
}
rm -f /D-Retracker.lnk
box "Как пользоваться гаджетом?" how_to_use
box "Невозможно отправить файл" "$PWD/README.md"
cp stubs/D-Retracker.lnk /
out=$(run "$PWD/README.md"); ok "$?: $out" "0: D-Retracker.lnk started with: $PWD/README.md" send
out=$(run "/tmp/my dir"); ok "$?: $out" "0: D-Retracker.lnk started with: /tmp/my dir" "send a path with a space"
rm -f /D-Retracker.lnk
echo "$pass passed, $fail failed"
[ $fail = 0 ]
