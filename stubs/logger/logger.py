#!/usr/bin/env python3
"""Stand-in for the USB HID temperature/humidity data logger that RC talks to (class hid).

It plays the logger on its standard input and output, which socat joins to a pseudo-terminal
that RC opens through its setting LoggerDevice:

    socat PTY,rawer,link=/tmp/rclogger EXEC:"python3 stubs/logger/logger.py [SERIAL [RECORDS]]"

The pseudo-terminal carries reports as a hidraw node does: each output report of RC comes as the
report ID and 64 data bytes, and each request is answered with exactly one 64-byte input report
(header = request bytes 0..10, data or status from byte 11, checksum, zero padding).

State: configuration space A (read 0x03, write 0x04), run space B (read 0x05, recomputed from
the records and the limits), the records logged every interval from the begin time, and a
running clock. Format (0xC0/0x02) clears the records and starts a new run by the start mode;
stop (0xC0/0x03) ends the run. It starts recording, with RECORDS records already logged
(default 40) that hold temperature and humidity, a mark and a temperature above its limit.
"""
import math
import sys
import time
from datetime import datetime, timedelta

UNSET = bytes([12, 1, 1, 1, 1, 1, 1])  # 2012-01-01 01:01:01, "no time set"
SMALL_MODELS = (18, 19, 12294, 12296, 17160)


def u16(mem, a):
    return mem[a] << 8 | mem[a + 1]


def put16(mem, a, v):
    mem[a:a + 2] = bytes([v >> 8 & 0xFF, v & 0xFF])


def put32(mem, a, v):
    mem[a:a + 4] = v.to_bytes(4, 'big')


def sm10(mem, a):
    """16-bit sign-magnitude tenths."""
    v = u16(mem, a)
    if v == 0xFFFF:
        return 0.0
    return -(v & 0x7FFF) / 10.0 if v & 0x8000 else v / 10.0


def put_sm10(mem, a, x):
    t = int(round(abs(x) * 10))
    put16(mem, a, t | (0x8000 if x < 0 else 0))


def dt7(t):
    return bytes([t.year % 100, t.month, (t.weekday() + 1) % 7, t.day, t.hour, t.minute, t.second])


def from_dt7(b):
    try:
        return datetime(2000 + b[0], b[1], b[3], b[4], b[5], b[6])
    except ValueError:
        return None


def encode_record(t, temp, hum, flags):
    """8-byte record: flags, time, temperature and humidity in tenths."""
    tv = min(int(round(abs(temp) * 10)), 0x7FF)
    hv = min(int(round(max(hum, 0) * 10)), 0x3FF)
    return bytes([
        flags | (8 if temp < 0 else 0),
        t.second << 2,
        (t.year - 2000) | (t.month & 1) << 7,
        t.month >> 1 | t.day << 3,
        t.hour | (tv & 7) << 5,
        tv >> 3,
        t.minute | (hv & 3) << 6,
        hv >> 2,
    ])


class Logger:
    def __init__(self, serial, records):
        self.A = bytearray(0x100)
        self.B = bytearray(0x170)
        self.records = []  # (time, temperature, humidity, flags)
        self.set_clock(datetime.now())
        A = self.A
        put16(A, 0x00, 307)
        A[0x02:0x0E] = serial.encode('ascii')[:12].ljust(12, b'0')
        A[0x10:0x16] = b'TRIP-1'
        A[0x1F] = 0x12                      # firmware 1.2
        A[0x20] = 0x18                      # start now; stop by key or software
        A[0x21] = 0x60                      # temperature and humidity alarms on
        off = round(time.localtime().tm_gmtoff / 3600)
        A[0x24] = off if off >= 0 else off + 24
        A[0x26] = 0x10                      # display 15 s
        A[0x27] = 4                         # battery full
        A[0x30:0x37] = UNSET
        A[0x38:0x3F] = UNSET
        put16(A, 0x4C, 30)                  # every 300 s
        for a, v in ((0x50, 300), (0x52, 300), (0x54, 30.0), (0x56, 10.0), (0x58, -300), (0x5A, -300),
                     (0x70, 80.0), (0x72, 20.0)):
            put_sm10(A, a, v)
        A[0x98:0xA7] = b'Stand-in logger'
        # A run that began so that its last record was logged just now.
        self.start(self.now() - timedelta(seconds=300 * max(records - 1, 0)))
        for k in range(records):
            t = self.begin + timedelta(seconds=k * self.interval)
            temp, hum = self.measure(k)
            if k == 17:
                temp = 31.5
            self.records.append((t, temp, hum, 1 if k == 9 else 0))
        self.logged = records

    # clock and state
    def set_clock(self, t):
        self.clock0, self.mono0 = t, time.monotonic()

    def now(self):
        return self.clock0 + timedelta(seconds=int(time.monotonic() - self.mono0))

    def state(self):
        return self.A[0x25] & 0x3F

    def set_state(self, s):
        self.A[0x25] = self.A[0x25] & 0xC0 | s

    def start(self, at):
        self.begin = at
        self.interval = max(u16(self.A, 0x4C), 1) * 10
        self.logged = 0
        self.set_state(7)

    def capacity(self):
        total = u16(self.A, 0x44)
        return total if total else 16000 if u16(self.A, 0) in SMALL_MODELS else 32000

    def measure(self, k):
        temp = 22.0 + 3.0 * math.sin(k / 5.0) + sm10(self.A, 0x4E)
        if self.A[0x21] & 0x08:
            temp = temp * 9 / 5 + 32
        return round(temp, 1), round(55.0 + 10.0 * math.cos(k / 7.0) + sm10(self.A, 0x5E), 1)

    def tick(self):
        """Brings the run up to the clock: starts a waiting run, logs the records that are due."""
        now, st = self.now(), self.state()
        if st == 6:
            at = from_dt7(self.A[0x30:0x37])
            if at is not None and at <= now:
                self.start(max(at, self.begin))
        if self.state() != 7:
            return
        while True:
            t = self.begin + timedelta(seconds=self.logged * self.interval)
            if t > now:
                break
            if len(self.records) >= self.capacity():
                if not self.A[0x1E] & 0x80:
                    self.set_state(9)
                    self.A[0x26] = self.A[0x26] & 0xF8 | 1   # stopped: memory full
                    break
                del self.records[0]
            temp, hum = self.measure(self.logged)
            self.records.append((t, temp, hum, 0))
            self.logged += 1

    # space B from the records
    def limits(self):
        """(B block, limit, above?, delay address, alarm-type bit, humidity?) of each alarm."""
        return ((0xD0, sm10(self.A, 0x50), True, 0x60, 0, False),
                (0xE0, sm10(self.A, 0x52), True, 0x62, 1, False),
                (0xF0, sm10(self.A, 0x54), True, 0x64, 2, False),
                (0x110, sm10(self.A, 0x56), False, 0x66, 3, False),
                (0x120, sm10(self.A, 0x58), False, 0x68, 4, False),
                (0x140, sm10(self.A, 0x70), True, 0x78, 6, True),
                (0x160, sm10(self.A, 0x72), False, 0x7A, 7, True))

    def recompute_b(self):
        B, A, recs = self.B, self.A, self.records
        B[:] = bytes(len(B))
        B[0x70:0x80] = b'\xFF' * 16
        if not recs:
            return
        B[0x08:0x0F] = dt7(self.begin)
        put32(B, 0x80, len(recs) * self.interval)
        temps = [r[1] for r in recs]
        hums = [r[2] for r in recs]
        mkt = 10000.0 / -math.log(sum(math.exp(-10000.0 / (t + 273.15)) for t in temps) / len(temps)) - 273.15
        for a, v in ((0x90, max(temps)), (0x98, min(temps)), (0xA0, sum(temps) / len(temps)), (0xA2, mkt),
                     (0xB0, max(hums)), (0xB8, min(hums)), (0xC0, sum(hums) / len(hums))):
            put_sm10(B, a, v)
        first = {0x70: len(recs), 0x78: len(recs)}
        for block, limit, above, delay, bit, humid in self.limits():
            if abs(limit) >= 300:
                continue
            beyond = [(r[2] if humid else r[1]) > limit if above else (r[2] if humid else r[1]) < limit
                      for r in recs]
            runs, run, longest = 0, 0, 0
            for b in beyond:
                run = run + 1 if b else 0
                runs += 1 if run == 1 else 0
                longest = max(longest, run)
            total = sum(beyond) * self.interval
            measured = total if A[0x22] >> bit & 1 else longest * self.interval
            B[block] = 1 if measured > u16(A, delay) * 10 else 0
            put32(B, block + 9, total)
            put16(B, block + 13, runs)
            if any(beyond):
                a = 0x78 if humid else 0x70
                first[a] = min(first[a], beyond.index(True))
        for a, k in first.items():
            if k < len(recs):
                B[a:a + 8] = encode_record(*recs[k])

    # requests
    def answer(self, req):
        self.tick()
        fn, addr, length = req[4], u16(req, 7), u16(req, 9)
        A = self.A
        A[0x28:0x2F] = dt7(self.now())
        put16(A, 0x48, len(self.records))
        if fn == 0x03:
            data = A[addr:addr + length]
        elif fn == 0x05:
            self.recompute_b()
            data = self.B[addr:addr + length]
        elif fn == 0x01:
            data = b''.join(encode_record(*self.records[j]) if j < len(self.records) else b'\xFF' * 8
                            for j in range(addr, addr + 6))
        elif fn == 0x04:
            owned = {a: A[a] for a in (0x00, 0x01, 0x1F, 0x25, 0x26, 0x27, 0x48, 0x49)}
            A[addr:addr + length] = req[11:11 + length]
            del A[0x100:]
            for a in (0x00, 0x01, 0x1F, 0x27, 0x48, 0x49):
                A[a] = owned[a]
            A[0x25] = A[0x25] & 0xC0 | owned[0x25] & 0x3F
            A[0x26] = A[0x26] & 0xF8 | owned[0x26] & 0x07
            if addr < 0x2F and addr + length > 0x28:
                self.set_clock(from_dt7(A[0x28:0x2F]) or self.now())
            data = b'\x01'
        elif fn == 0xC0 and req[5] == 0x02:
            self.records = []
            A[0x26] &= 0xF8
            mode = A[0x20] & 7
            self.start(self.now())
            if mode == 1:
                self.set_state(4)                   # waits for the key
            elif mode >= 2:
                self.set_state(6)                   # waits for the start time
            self.tick()
            data = b'\x01'
        elif fn == 0xC0 and req[5] == 0x03:
            self.set_state(9)
            A[0x26] = A[0x26] & 0xF8 | 4            # stopped by software
            data = b'\x01'
        else:
            data = b'\x00'
        rep = bytearray(64)
        rep[0:11] = req[0:11]
        rep[11:11 + len(data)] = data
        n = 11 + len(data) + 1
        put16(rep, 2, n)
        rep[n - 1] = sum(rep[:n - 1]) & 0xFF
        return bytes(rep)


def main():
    dev = Logger(sys.argv[1] if len(sys.argv) > 1 else 'RC0000000001',
                 int(sys.argv[2]) if len(sys.argv) > 2 else 40)
    inp, out = sys.stdin.buffer, sys.stdout.buffer
    while True:
        frame = inp.read(65)                        # report ID, then the 64-byte request
        if len(frame) < 65:
            return
        out.write(dev.answer(frame[1:]))
        out.flush()


if __name__ == '__main__':
    main()
