#!/usr/bin/env python3
"""Stand-in for the radio (a device): serves its AT protocol on a pseudo terminal.

Usage: radio.py LINK. LINK becomes a symlink to the terminal's slave side, the port the
program opens. Each command and its reply are printed. The EEPROM holds 2048 bytes (blank,
all FF) and the settings 16 bytes (all 00); both live only while this process runs.
"""
import os
import sys
import tty

EEPROM_SIZE = 2048
PAGE_SIZE = 512
eeprom = bytearray(b"\xff" * EEPROM_SIZE)
settings = bytearray(16)


def number(text):
    text = text.strip()
    value = int(text, 16)  # int() takes the 0x prefix as well
    if value < 0:
        raise ValueError(text)
    return value


def address(text):
    value = number(text)
    if value >= EEPROM_SIZE:
        raise ValueError(text)
    return value


def byte_values(texts):
    values = [number(t) for t in texts]
    if not values or max(values) > 0xFF:
        raise ValueError(texts)
    return values


def answer(command):
    name, _, args = command.partition("=")
    if name == "AT+EEPR" and args:
        return "%02X" % eeprom[address(args)]
    if name == "AT+EEPE" and args:
        start = address(args) // PAGE_SIZE * PAGE_SIZE
        eeprom[start:start + PAGE_SIZE] = b"\xff" * PAGE_SIZE
        return "OK"
    if name == "AT+EEPW":
        parts = args.split(",")
        start, values = address(parts[0]), byte_values(parts[1:])
        if start + len(values) > EEPROM_SIZE:
            raise ValueError(args)
        eeprom[start:start + len(values)] = bytes(values)
        return "OK"
    if command == "AT+SETR":
        return settings.hex().upper()
    if name == "AT+SETW":
        values = byte_values(args.split(","))
        if len(values) > len(settings):
            raise ValueError(args)
        settings[:len(values)] = bytes(values)
        return "OK"
    if name == "AT+FREQ":
        if len(byte_values(args.split(","))) != 10:
            raise ValueError(args)
        return "OK"
    raise ValueError(command)


def main():
    link = sys.argv[1]
    master, slave = os.openpty()
    tty.setraw(slave)
    # The slave stays open here, else reads on the master fail while no program holds the port.
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print("radio on", link, "->", os.ttyname(slave), flush=True)
    buffer = b""
    while True:
        buffer += os.read(master, 1024)
        while b"\n" in buffer:
            line, buffer = buffer.split(b"\n", 1)
            command = line.decode("ascii", "replace").strip()
            if not command:
                continue
            try:
                reply = answer(command)
            except ValueError:
                reply = "ERROR"
            print(command, "->", reply, flush=True)
            os.write(master, (reply + "\r\n").encode("ascii"))


if __name__ == "__main__":
    main()
