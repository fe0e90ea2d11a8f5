#!/usr/bin/env python3
"""Stand-in for the PCPU-8 controller: a Modbus RTU slave (address 1) on a pseudo-terminal.

Usage: modbus_slave.py PATH [REGISTER_VALUE ...]
PATH is linked to the terminal; the values fill holding registers 0, 1, ... (the rest are 0).
It keeps coils and holding registers in memory, answers function 05 (force single coil) and
03 (read holding registers), answers other functions with a Modbus exception, and prints one
line for each request it serves. Mono needs ptyshim.so (LD_PRELOAD) to open the terminal."""
import os
import select
import sys
import tty


def crc16(data):
    crc = 0xFFFF
    for byte in data:
        crc ^= byte
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])


path = sys.argv[1]
registers = [int(value) for value in sys.argv[2:]] + [0] * 64
coils = [0] * 64
master, slave = os.openpty()  # the slave side stays open here, so a closed port is no error
tty.setraw(slave)
if os.path.lexists(path):
    os.remove(path)
os.symlink(os.ttyname(slave), path)
print("modbus_slave: listening on", path, flush=True)

while True:
    frame = os.read(master, 256)
    while select.select([master], [], [], 0.02)[0]:  # a silence ends an RTU frame
        frame += os.read(master, 256)
    if len(frame) < 4 or frame[0] != 1 or crc16(frame[:-2]) != frame[-2:]:
        print("ignored:", frame.hex(" "), flush=True)
        continue
    function, start, count = frame[1], int.from_bytes(frame[2:4], "big"), int.from_bytes(frame[4:6], "big")
    if function == 5 and len(frame) == 8 and start < len(coils) and count in (0xFF00, 0):
        coils[start] = 1 if count else 0
        reply = frame[:6]
        print(f"05 coil {start} = {coils[start]}: {frame.hex(' ')}", flush=True)
    elif function == 3 and len(frame) == 8 and 0 < count <= 125 and start + count <= len(registers):
        reply = bytes([1, 3, 2 * count]) + b"".join(r.to_bytes(2, "big") for r in registers[start:start + count])
        print(f"03 registers {start}..{start + count - 1}: {frame.hex(' ')}", flush=True)
    else:
        reply = bytes([1, function | 0x80, 1 if function not in (3, 5) else 2])
        print(f"{function:02x} refused: {frame.hex(' ')}", flush=True)
    os.write(master, reply + crc16(reply))
