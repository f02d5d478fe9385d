#!/usr/bin/env python3
"""Stand-in for an NCI weighing scale (a device that can't be had here).

`python3 stubs/scale.py COM1` opens a pseudo-terminal and links its serial end as ./COM1,
where the WTComm control's "COM1" opens it; the link goes at exit. It answers W, Z and S
as an NCI scale does. Each line of standard input is the gross weight on the platter
(`1.25`), or `off` to stop answering (a pulled cable), or `on` to answer again.
"""
import os, pty, sys, tty
from select import select

CAPACITY = 100.0  # lb

name = sys.argv[1]
master, slave = pty.openpty()
tty.setraw(slave)
if os.path.lexists(name):
    os.unlink(name)
os.symlink(os.ttyname(slave), name)
stdin = open(0, 'rb', buffering=0)
gross, offset, online, pending = 0.0, 0.0, True, b''


def answer(command):
    global offset
    if command == b'Z':
        offset = gross
    shown = round(gross - offset, 2)
    # Status bytes: bits 4 and 5 always set; byte 1 bit 1 at zero, byte 2 bit 1 over capacity.
    status = bytes([0x30 | (shown == 0) << 1, 0x30 | (shown > CAPACITY) << 1])
    if command == b'W':
        weight = b'^' * 7 if shown > CAPACITY else b'%7.2f' % shown
        return b'\n' + weight + b'lb\r\n' + status + b'\r\x03'
    if command in (b'Z', b'S'):
        return b'\n' + status + b'\r\x03'
    return b'\n?\r\x03'


try:
    while True:
        ready = select([stdin, master], [], [])[0]
        if stdin in ready:
            line = stdin.readline()
            if not line:
                break
            word = line.decode().strip()
            if word in ('on', 'off'):
                online = word == 'on'
            elif word:
                try:
                    gross = float(word)
                except ValueError:
                    print('a weight, on or off', file=sys.stderr)
        if master in ready:
            data = os.read(master, 256)
            if online:
                pending += data
                while b'\r' in pending:
                    command, _, pending = pending.partition(b'\r')
                    os.write(master, answer(command.strip()))
finally:
    os.unlink(name)
