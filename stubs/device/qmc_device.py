#!/usr/bin/env python3
# Test stand-in, not the maker's hardware: plays the QMC1 hub (and the QTC controllers behind
# it) as a Modbus RTU slave at the far end of a pseudo-terminal, for running DORBETEC without a
# device. Behaviour follows /work/shared/gaps/device.md: functions 03/06/10, exception replies,
# a 65536-word register map seeded from DadrQMC.dat, identification registers, self-clearing
# reload registers, register 0000 commands and the boot-loader frames of the software update.
# Every reply is computed from the request and the register map.
import argparse, csv, os, select, sys, termios, time, tty

HERE = os.path.dirname(os.path.abspath(__file__))
DEFAULT_DAT = os.path.join(HERE, '..', '..', 'DORBETEC', 'data', 'DadrQMC.dat')

CMD_RESET, CMD_CLEAR = 0x4646, 0x3695     # register 0000 commands (the PRS itself = boot mode)


def log(msg):
    print(time.strftime('%H:%M:%S ') + msg, flush=True)


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes((crc & 0xFF, crc >> 8))


def read_dat(path):
    """Rows of DadrQMC.dat as (base address, default) pairs, in file order (= item number)."""
    rows = []
    with open(path, newline='', encoding='latin-1') as f:
        for rec in csv.reader(f):
            rec = [x.strip() for x in rec]
            if not any(rec):
                continue
            rows.append((int(rec[1], 16), int(rec[6]) & 0xFFFF))
    if len(rows) != 225:
        sys.exit('%s: %d rows, 225 expected' % (path, len(rows)))
    return rows


class Hub:
    def __init__(self, a):
        self.a = a
        self.rows = read_dat(a.dat)
        mt = a.type == 'mt'
        self.prs = (0x07DD if mt else 0x07C3) | (0x8000 if a.usb else 0)
        self.target = 0x0014 if mt else 0x0008          # version after a software update
        self.version = a.version if a.version is not None else self.target
        base = [r[0] for r in self.rows]
        self.reload = set(base[203:219])                # self-clearing: read back 0
        self.prs_regs = {0, base[171]}                   # hub PRS, read-only
        self.busy = base[221]                            # reload-busy bits, always 0
        self.version_reg = base[172]
        self.boot = False
        self.seed()

    def seed(self):
        """Defaults of DadrQMC.dat for 16 devices x 4 channels, then the identification values."""
        r = self.regs = [0] * 0x10000
        for n, (base, dflt) in enumerate(self.rows):
            for i in range(64):
                r[(base + i) & 0xFFFF] = (i % 4 + 1) if n == 86 else dflt
        b = [x[0] for x in self.rows]
        for d in range(16):
            r[b[0] + 4 * d] = 0x07B4                      # QTC PRS, standard
            r[b[0] + 4 * d + 2] = 0x0004                  # option word: 4 channels
            r[b[142] + 4 * d] = 0x0200                    # QTC version V2.00
            for c in range(4):
                r[b[103] + 4 * d + c] = r[b[104] + 4 * d + c] = 0   # status words
        r[self.version_reg] = self.version
        r[b[219]] = 0x0000                               # 24 V
        r[b[220]] = self.a.devices                       # connected devices bitmap

    def get(self, addr):
        if addr in self.prs_regs:
            return self.prs
        if addr in self.reload or addr == self.busy:
            return 0
        return self.regs[addr]

    def put(self, addr, val):
        if addr in self.prs_regs or addr in self.reload or addr == self.busy:
            log('W %04X = %04X (not stored)' % (addr, val))
            return
        self.regs[addr] = val
        log('W %04X = %04X' % (addr, val))

    # ---- Modbus RTU -------------------------------------------------------------------------
    def exc(self, fc, code):
        body = bytes((self.a.slave, fc | 0x80, code))
        return body + crc16(body)

    def modbus(self, f):
        sl, fc = f[0], f[1]
        addr = f[2] << 8 | f[3]
        if fc == 0x03:
            n = f[4] << 8 | f[5]
            if not 1 <= n <= 125:
                return self.exc(fc, 0x03)
            if addr + n > 0x10000:
                return self.exc(fc, 0x02)
            body = bytes((sl, fc, 2 * n)) + b''.join(self.get(addr + i).to_bytes(2, 'big') for i in range(n))
            return body + crc16(body)
        if fc == 0x06:
            val = f[4] << 8 | f[5]
            if addr == self.a.refuse:
                return self.exc(fc, 0x03)
            if addr == 0:
                self.command(val)
            else:
                self.put(addr, val)
            return f[:6] + crc16(f[:6])
        if fc == 0x10:
            n, bc = f[4] << 8 | f[5], f[6]
            if not 1 <= n <= 123 or bc != 2 * n:
                return self.exc(fc, 0x03)
            if addr + n > 0x10000:
                return self.exc(fc, 0x02)
            if self.a.refuse is not None and addr <= self.a.refuse < addr + n:
                return self.exc(fc, 0x03)
            for i in range(n):
                self.put(addr + i, f[7 + 2 * i] << 8 | f[8 + 2 * i])
            return f[:6] + crc16(f[:6])
        return self.exc(fc, 0x01)

    def command(self, val):
        """A single write to register 0000 is a command; the PRS keeps reading back."""
        if val == self.prs:
            self.boot, self.image, self.sum_ok = True, {}, False
            log('CMD boot mode')
        elif val == CMD_RESET:
            if self.boot and self.sum_ok:
                self.version = self.target
                self.regs[self.version_reg] = self.version
            self.boot = False
            log('CMD restart, version %04X' % self.version)
        elif val == CMD_CLEAR:
            self.seed()
            log('CMD data clear')
        else:
            log('CMD %04X ignored' % val)

    # ---- boot loader (software update) ------------------------------------------------------
    def loader(self, f):
        hdr, ll = f[0], f[1]
        status = 0x00
        if hdr == 0x00:                                  # 00 04 <PRS> 00 cs: update start
            self.image, self.sum_ok = {}, False
            if (f[2] << 8 | f[3]) != self.prs & 0x7FFF:
                status = 0xF0
            log('LOADER start %02X%02X -> %02X' % (f[2], f[3], status))
        elif hdr == 0x0F:                                # 0F LL <offset:4> <data> cs
            off = int.from_bytes(f[2:6], 'big')
            self.image[off] = f[6:1 + ll]
        else:                                            # F0 02 <sum> cs
            total = sum(sum(c) for c in self.image.values()) & 0xFF
            self.sum_ok = total == f[2]
            status = 0x00 if self.sum_ok else 0x01
            log('LOADER end: %d bytes, sum %02X/%02X -> %02X' % (
                sum(len(c) for c in self.image.values()), total, f[2], status))
        return bytes((0xFF, 0x02, status, -(0x02 + status) & 0xFF))

    # ---- framing ----------------------------------------------------------------------------
    def take(self, buf):
        """Returns (bytes used, reply or None), or (0, None) while the frame is incomplete."""
        if self.boot and buf[0] in (0x00, 0x0F, 0xF0) and len(buf) >= 2:
            n = 2 + buf[1]
            if len(buf) >= n and buf[1] >= 2 and sum(buf[1:n]) & 0xFF == 0:
                return n, self.loader(buf[:n])
        if len(buf) < 8:
            return 0, None
        fc = buf[1]
        n = 8 if fc in (0x03, 0x06) else 9 + buf[6] if fc == 0x10 else None
        if n is None:                                    # unknown function: framed by silence
            return 0, None
        if len(buf) < n:
            return 0, None
        f = buf[:n]
        if crc16(f[:-2]) != f[-2:]:
            return 1, None                               # resync one byte on
        if f[0] != self.a.slave:
            return n, None
        return n, self.modbus(f)

    def quiet(self, buf):
        """No byte for a while: answer an unknown function with exception 01, drop the rest."""
        if len(buf) >= 4 and buf[0] == self.a.slave and crc16(buf[:-2]) == buf[-2:]:
            return self.exc(buf[1], 0x01)
        return None


def main():
    p = argparse.ArgumentParser(description='QMC1 hub stand-in (Modbus RTU slave on a pty)')
    p.add_argument('pty', help='device end of the pseudo-terminal pair')
    p.add_argument('dat', nargs='?', default=DEFAULT_DAT, help='DadrQMC.dat (defaults column)')
    p.add_argument('--type', choices=('cx', 'mt'), default='cx', help='hub type (PRS 07C3 / 07DD)')
    p.add_argument('--usb', action='store_true', help='USB variant (PRS | 0x8000)')
    p.add_argument('--slave', type=int, default=1, help='slave address (default 1)')
    p.add_argument('--devices', type=lambda s: int(s, 16), default=0x0003,
                   help='connected-device bitmap, hex (default 0003)')
    p.add_argument('--version', type=lambda s: int(s, 16), default=None,
                   help='hub version word, hex (default the latest: 0008 Cx / 0014 MT)')
    p.add_argument('--refuse-write', dest='refuse', type=lambda s: int(s, 16), default=None,
                   help='register (hex) whose writes get exception 03')
    p.add_argument('-v', action='store_true', help='log every frame')
    a = p.parse_args()
    hub = Hub(a)

    fd = os.open(a.pty, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    termios.tcflush(fd, termios.TCIOFLUSH)
    log('ready on %s: slave %d, PRS %04X, version %04X, devices %04X' % (
        a.pty, a.slave, hub.prs, hub.version, a.devices))
    buf = b''
    while True:
        r, _, _ = select.select([fd], [], [], 0.03 if buf else None)
        if not r:                                        # 30 ms of silence ends a partial frame
            rep = hub.quiet(buf)
            if a.v:
                log('drop %s' % buf.hex())
            if rep:
                os.write(fd, rep)
            buf = b''
            continue
        buf += os.read(fd, 4096)
        while buf:
            used, rep = hub.take(buf)
            if not used:
                break
            if a.v and used > 1:
                log('< %s  > %s' % (buf[:used].hex(), rep.hex() if rep else '-'))
            buf = buf[used:]
            if rep:
                os.write(fd, rep)


if __name__ == '__main__':
    main()
