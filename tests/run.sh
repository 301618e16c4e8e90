#!/bin/sh
# Tests for imgAnalisys: makes small BMP images and runs the program on them as a user does.
d=$(mktemp -d); pass=0; fail=0

# bmp FILE W H [X0 Y0 X1 Y1 R G B]...: a white 24-bit BMP with those rectangles filled (W a multiple of 4)
bmp() { python3 - "$@" <<'PY'
import struct, sys
a = sys.argv; w, h = int(a[2]), int(a[3]); v = list(map(int, a[4:]))
p = [[255] * 3 * w for y in range(h)]
for i in range(0, len(v), 7):
    x0, y0, x1, y1, r, g, b = v[i:i + 7]
    for y in range(y0, y1 + 1):
        for x in range(x0, x1 + 1): p[y][3 * x:3 * x + 3] = b, g, r
data = b''.join(bytes(row) for row in p[::-1])
open(a[1], 'wb').write(struct.pack('<2sI4xIIiiHH24x', b'BM', 54 + len(data), 54, 40, w, h, 1, 24) + data)
PY
}

# check CODE STDOUT STDERR-LINE ARGS...: runs the program and compares exit code and output
check() {
    code=$1 want=$2 line=$3; shift 3
    out=$(mono imgAnalisys.exe "$@" 2>"$d/err"); rc=$?
    if [ "$rc" = "$code" ] && [ "$out" = "$want" ] && { [ -z "$line" ] || grep -qxF -- "$line" "$d/err"; }
    then pass=$((pass + 1))
    else fail=$((fail + 1)); echo "FAIL: imgAnalisys.exe $*: exit $rc, printed '$out'"; cat "$d/err"
    fi
}

# marker pixels at the edge of the range, one pixel just outside it elsewhere
bmp "$d/m.bmp" 20 10 4 2 8 6 120 240 20 15 8 15 8 141 250 10
check 0 "$d/m.bmp 6 4" "" "$d/m.bmp"
# a cross-shaped marker: its top and bottom are not in its first and last columns
bmp "$d/c.bmp" 12 12 2 4 8 4 130 250 10 5 1 5 9 130 250 10
check 0 "$d/c.bmp 5 5" "" "$d/c.bmp"
bmp "$d/n.bmp" 4 4
check 0 "$d/n.bmp Marker not found!" "" "$d/n.bmp"
check 1 "" "usage:imgAnalisys.exe bitmapfilename"
check 1 "" "$d/none.bmp No such file or directory!!" "$d/none.bmp"

rm -r "$d"
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
